/*
 * Handler for capability-change events; it receives the profile string sent by the service.
 */
namespace CylaLor
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IServiceMediatorEvents_OnCapabilityChangeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string profile);
}
