/*
 * Handler for device-change events; the callback passes no arguments.
 */
namespace CylaLor
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IServiceMediatorEvents_OnDeviceChangeEventHandler();
}
