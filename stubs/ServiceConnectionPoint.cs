// Part of the stand-in for the lighting service (see LightingService): its connection point for
// _IServiceMediatorEvents, which keeps the advised sinks.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;
    using CylaLor;

    public class ServiceConnectionPoint : IConnectionPoint
    {
        internal readonly Dictionary<int, _IServiceMediatorEvents> sinks = new Dictionary<int, _IServiceMediatorEvents>();
        private int lastCookie;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_IServiceMediatorEvents)pUnkSink);
        }

        /// <summary>
        /// An unknown cookie is ignored silently here, whereas a COM connection point returns
        /// CONNECT_E_NOCONNECTION for it.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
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
