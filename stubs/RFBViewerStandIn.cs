// Stand-in for the RFB viewer ActiveX control. The real control is a Windows COM server (a renderer
// and remote-desktop client) that can't be had here, so this plain class takes its place: it keeps
// the key sequences and refreshes it is sent, connects to no host and draws nothing, and raises the
// session's events on the sinks advised on its connection point.
namespace TaldeBex.Stubs {
	public sealed class RFBViewerStandIn : global::TaldeBex.IRFBViewer, global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer, global::System.IDisposable {
		private readonly global::TaldeBex._IIRFBViewerEvents_Event m_EventProvider;
		private readonly ConnectionPoint m_ConnectionPoint = new ConnectionPoint();
		private bool m_SessionRunning;
		public readonly global::System.Collections.Generic.List<global::TaldeBex.teKeySecuence> KeySecuences = new global::System.Collections.Generic.List<global::TaldeBex.teKeySecuence>();
		public int RefreshCount;
		public int FindConnectionPointCount;
		public RFBViewerStandIn() {
			// The event provider is made as the runtime makes it for a COM object's events.
			global::System.Runtime.InteropServices.ComEventInterfaceAttribute eventInterface;
			eventInterface = ((global::System.Runtime.InteropServices.ComEventInterfaceAttribute)(global::System.Attribute.GetCustomAttribute(typeof(global::TaldeBex._IIRFBViewerEvents_Event), typeof(global::System.Runtime.InteropServices.ComEventInterfaceAttribute))));
			this.m_EventProvider = ((global::TaldeBex._IIRFBViewerEvents_Event)(global::System.Activator.CreateInstance(eventInterface.EventProvider, this)));
		}
		public int AdvisedSinkCount {
			get {
				return this.m_ConnectionPoint.Sinks.Count;
			}
		}
		public event global::TaldeBex._IIRFBViewerEvents_OnTerminateSessionEventHandler OnTerminateSession {
			add {
				this.m_EventProvider.OnTerminateSession += value;
			}
			remove {
				this.m_EventProvider.OnTerminateSession -= value;
			}
		}
		public event global::TaldeBex._IIRFBViewerEvents_OnStartSessionEventHandler OnStartSession {
			add {
				this.m_EventProvider.OnStartSession += value;
			}
			remove {
				this.m_EventProvider.OnStartSession -= value;
			}
		}
		public bool StartSession() {
			if (this.m_SessionRunning) {
				return false;
			}
			this.m_SessionRunning = true;
			foreach (global::TaldeBex._IIRFBViewerEvents sink in new global::System.Collections.Generic.List<global::TaldeBex._IIRFBViewerEvents>(this.m_ConnectionPoint.Sinks.Values)) {
				sink.OnStartSession();
			}
			return true;
		}
		public void TerminateSession() {
			if (!this.m_SessionRunning) {
				return;
			}
			this.m_SessionRunning = false;
			foreach (global::TaldeBex._IIRFBViewerEvents sink in new global::System.Collections.Generic.List<global::TaldeBex._IIRFBViewerEvents>(this.m_ConnectionPoint.Sinks.Values)) {
				sink.OnTerminateSession();
			}
		}
		public void SendKeySecuence(global::TaldeBex.teKeySecuence keySecuence) {
			this.KeySecuences.Add(keySecuence);
		}
		public void Refresh() {
			this.RefreshCount = (this.RefreshCount + 1);
		}
		public void FindConnectionPoint(ref global::System.Guid riid, out global::System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP) {
			if ((riid != typeof(global::TaldeBex._IIRFBViewerEvents).GUID)) {
				// CONNECT_E_NOCONNECTION: the control has no connection point for that interface.
				throw new global::System.Runtime.InteropServices.COMException(null, unchecked((int)(0x80040200)));
			}
			this.FindConnectionPointCount = (this.FindConnectionPointCount + 1);
			// Handed out as a COM object, as the real control does, since the provider releases it with
			// Marshal.ReleaseComObject. A released wrapper can't be used again, so each call makes a new one.
			global::System.IntPtr unknown = global::System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_ConnectionPoint);
			ppCP = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)(global::System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, global::System.Type.GetType("System.__ComObject"))));
			global::System.Runtime.InteropServices.Marshal.Release(unknown);
		}
		public void EnumConnectionPoints(out global::System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints ppEnum) {
			throw new global::System.NotImplementedException();
		}
		public void Dispose() {
			((global::System.IDisposable)(this.m_EventProvider)).Dispose();
		}
		private sealed class ConnectionPoint : global::System.Runtime.InteropServices.ComTypes.IConnectionPoint {
			public readonly global::System.Collections.Generic.SortedDictionary<int, global::TaldeBex._IIRFBViewerEvents> Sinks = new global::System.Collections.Generic.SortedDictionary<int, global::TaldeBex._IIRFBViewerEvents>();
			private int m_LastCookie;
			public void Advise(object pUnkSink, out int pdwCookie) {
				this.m_LastCookie = (this.m_LastCookie + 1);
				this.Sinks.Add(this.m_LastCookie, ((global::TaldeBex._IIRFBViewerEvents)(pUnkSink)));
				pdwCookie = this.m_LastCookie;
			}
			public void Unadvise(int dwCookie) {
				this.Sinks.Remove(dwCookie);
			}
			public void GetConnectionInterface(out global::System.Guid pIID) {
				throw new global::System.NotImplementedException();
			}
			public void GetConnectionPointContainer(out global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ppCPC) {
				throw new global::System.NotImplementedException();
			}
			public void EnumConnections(out global::System.Runtime.InteropServices.ComTypes.IEnumConnections ppEnum) {
				throw new global::System.NotImplementedException();
			}
		}
	}
}
