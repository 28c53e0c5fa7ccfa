/*
 * Sink object advised on the service's connection point. The service calls its
 * _IServiceMediatorEvents methods, and it passes each call on to the handler it holds, doing
 * nothing when that handler is unset.
 */
namespace CylaLor
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IServiceMediatorEvents_SinkHelper : _IServiceMediatorEvents
    {
        /// <summary>
        /// The provider fills only one of these two fields per sink, the one for the event the sink
        /// was created for.
        /// </summary>
        public _IServiceMediatorEvents_OnCapabilityChangeEventHandler m_OnCapabilityChangeDelegate;
        public _IServiceMediatorEvents_OnDeviceChangeEventHandler m_OnDeviceChangeDelegate;
        /// <summary>
        /// Cookie written by Advise and later passed to Unadvise to detach this sink.
        /// </summary>
        public int m_dwCookie;

        internal _IServiceMediatorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCapabilityChangeDelegate = null;
            this.m_OnDeviceChangeDelegate = null;
        }

        public void OnCapabilityChange(string profile)
        {
            if (this.m_OnCapabilityChangeDelegate != null)
            {
                this.m_OnCapabilityChangeDelegate(profile);
            }
        }

        public void OnDeviceChange()
        {
            if (this.m_OnDeviceChangeDelegate != null)
            {
                this.m_OnDeviceChangeDelegate();
            }
        }
    }
}
