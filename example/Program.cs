/*
 * Drives one console session of RFBViewerStandIn through IRFBViewer: it attaches printing
 * handlers, starts the session, sends each argument as a key sequence, refreshes, terminates,
 * detaches the handlers, then prints what the object recorded.
 */
namespace TaldeBex.Example {
	public static class Program {
		public static void Main(string[] args) {
			global::TaldeBex.Stubs.RFBViewerStandIn standIn = new global::TaldeBex.Stubs.RFBViewerStandIn();
			global::TaldeBex.IRFBViewer viewer = standIn;
			global::TaldeBex._IIRFBViewerEvents_OnStartSessionEventHandler onStart = () => global::System.Console.WriteLine("session started");
			global::TaldeBex._IIRFBViewerEvents_OnTerminateSessionEventHandler onTerminate = () => global::System.Console.WriteLine("session ended");
			viewer.OnStartSession += onStart;
			viewer.OnTerminateSession += onTerminate;
			// The call runs before the concatenation, so "session started" prints before
			// "StartSession returned True".
			global::System.Console.WriteLine("StartSession returned " + viewer.StartSession());
			foreach (string name in args) {
				// Enum.Parse is case-sensitive. A name not in teKeySecuence throws
				// ArgumentException before the session terminates.
				viewer.SendKeySecuence(((global::TaldeBex.teKeySecuence)(global::System.Enum.Parse(typeof(global::TaldeBex.teKeySecuence), name))));
			}
			viewer.Refresh();
			viewer.TerminateSession();
			viewer.OnStartSession -= onStart;
			viewer.OnTerminateSession -= onTerminate;
			standIn.Dispose();
			global::System.Console.WriteLine("sequences sent: " + string.Join(", ", standIn.KeySecuences));
			global::System.Console.WriteLine("refreshes: " + standIn.RefreshCount);
		}
	}
}
