/*
 * Checks RFBViewerStandIn through IRFBViewer: session events reach handlers, a repeated start is
 * refused, and key sequences and refreshes are recorded. Each handler add or remove advises or
 * unadvises one sink, which AdvisedSinkCount and FindConnectionPointCount expose.
 */
namespace TaldeBex.Tests {
	public class ViewerTests {
		[global::Xunit.Fact]
		public void SessionRaisesItsEventsAndKeepsWhatItIsSent() {
			global::TaldeBex.Stubs.RFBViewerStandIn standIn = new global::TaldeBex.Stubs.RFBViewerStandIn();
			global::TaldeBex.IRFBViewer viewer = standIn;
			int started = 0;
			int terminated = 0;
			viewer.OnStartSession += () => started++;
			viewer.OnTerminateSession += () => terminated++;
			global::Xunit.Assert.True(viewer.StartSession());
			global::Xunit.Assert.Equal(1, started);
			global::Xunit.Assert.Equal(0, terminated);
			// A second start while the session runs returns false and raises nothing, so started
			// stays 1.
			global::Xunit.Assert.False(viewer.StartSession());
			global::Xunit.Assert.Equal(1, started);
			viewer.SendKeySecuence(global::TaldeBex.teKeySecuence.teCtrlEsc);
			viewer.SendKeySecuence(global::TaldeBex.teKeySecuence.teCtrlAltSup);
			viewer.Refresh();
			viewer.TerminateSession();
			global::Xunit.Assert.Equal(1, started);
			global::Xunit.Assert.Equal(1, terminated);
			global::Xunit.Assert.Equal(new[] { global::TaldeBex.teKeySecuence.teCtrlEsc, global::TaldeBex.teKeySecuence.teCtrlAltSup }, standIn.KeySecuences.ToArray());
			global::Xunit.Assert.Equal(1, standIn.RefreshCount);
		}
		[global::Xunit.Fact]
		public void RemovingHandlersDetachesOneSinkEachAndTheLastReleasesTheConnectionPoint() {
			global::TaldeBex.Stubs.RFBViewerStandIn standIn = new global::TaldeBex.Stubs.RFBViewerStandIn();
			global::TaldeBex.IRFBViewer viewer = standIn;
			int started = 0;
			global::TaldeBex._IIRFBViewerEvents_OnStartSessionEventHandler handler = () => started++;
			viewer.OnStartSession += handler;
			// The same delegate added twice advises two sinks, so one StartSession calls it twice
			// and started goes from 0 to 2.
			viewer.OnStartSession += handler;
			viewer.StartSession();
			global::Xunit.Assert.Equal(2, started);
			viewer.TerminateSession();
			viewer.OnStartSession -= handler;
			// A new lambda is a different delegate from handler, so these removes match no sink.
			// Only the removal above took a sink away, which leaves one.
			viewer.OnStartSession -= () => started++;
			viewer.OnTerminateSession -= () => started++;
			global::Xunit.Assert.Equal(1, standIn.AdvisedSinkCount);
			viewer.StartSession();
			global::Xunit.Assert.Equal(3, started);
			viewer.TerminateSession();
			// Removing the last sink leaves none, so the next start raises nothing and started
			// stays 3.
			viewer.OnStartSession -= handler;
			global::Xunit.Assert.Equal(0, standIn.AdvisedSinkCount);
			viewer.StartSession();
			global::Xunit.Assert.Equal(3, started);
			viewer.TerminateSession();
			int terminated = 0;
			viewer.OnTerminateSession += () => terminated++;
			// One lookup served the first add. The connection point was released when the sinks
			// reached zero, so this add fetched a new one.
			global::Xunit.Assert.Equal(2, standIn.FindConnectionPointCount);
			viewer.StartSession();
			viewer.TerminateSession();
			global::Xunit.Assert.Equal(1, terminated);
		}
		[global::Xunit.Fact]
		public void DisposeUnadvisesEverySink() {
			global::TaldeBex.Stubs.RFBViewerStandIn standIn = new global::TaldeBex.Stubs.RFBViewerStandIn();
			global::TaldeBex.IRFBViewer viewer = standIn;
			int raised = 0;
			viewer.OnStartSession += () => raised++;
			viewer.OnTerminateSession += () => raised++;
			// Dispose unadvises every sink, so the later start and terminate reach no handler.
			standIn.Dispose();
			global::Xunit.Assert.Equal(0, standIn.AdvisedSinkCount);
			viewer.StartSession();
			viewer.TerminateSession();
			global::Xunit.Assert.Equal(0, raised);
		}
	}
}
