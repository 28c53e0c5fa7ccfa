namespace CylaLor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of _IServiceMediatorEvents; the runtime creates the provider named here to
    /// connect the handlers to the service's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IServiceMediatorEvents), typeof(_IServiceMediatorEvents_EventProvider))]
    public interface _IServiceMediatorEvents_Event
    {
        void add_OnCapabilityChange(_IServiceMediatorEvents_OnCapabilityChangeEventHandler handler);
        void remove_OnCapabilityChange(_IServiceMediatorEvents_OnCapabilityChangeEventHandler handler);
        void add_OnDeviceChange(_IServiceMediatorEvents_OnDeviceChangeEventHandler handler);
        void remove_OnDeviceChange(_IServiceMediatorEvents_OnDeviceChangeEventHandler handler);
    }
}
