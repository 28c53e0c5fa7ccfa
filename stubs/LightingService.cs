// Stand-in for the lighting service's COM server, which needs Windows and the service itself. It
// holds only what the event provider calls: a connection point for _IServiceMediatorEvents and two
// methods that raise that interface's events on every advised sink.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using CylaLor;

    public class LightingService : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Dictionary<int, _IServiceMediatorEvents> sinks = new Dictionary<int, _IServiceMediatorEvents>();
        private int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IServiceMediatorEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            // The caller releases the connection point with Marshal.ReleaseComObject, so it is
            // handed out as a COM object, as the real service does.
            IntPtr unknown = Marshal.GetComInterfaceForObject(this, typeof(IConnectionPoint));
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_IServiceMediatorEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        public void RaiseCapabilityChange(string profile)
        {
            foreach (_IServiceMediatorEvents sink in this.sinks.Values)
            {
                sink.OnCapabilityChange(profile);
            }
        }

        public void RaiseDeviceChange()
        {
            foreach (_IServiceMediatorEvents sink in this.sinks.Values)
            {
                sink.OnDeviceChange();
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
