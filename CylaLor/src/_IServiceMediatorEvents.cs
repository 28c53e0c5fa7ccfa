/*
 * Callback dispinterface that the service calls into: DispId 1 delivers a profile string and
 * DispId 2 carries no data. _IServiceMediatorEvents_SinkHelper implements it.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("F3738D07-25C3-4AD0-AA42-B035CB283971"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IServiceMediatorEvents
    {
        [DispId(1)]
        void OnCapabilityChange([In, MarshalAs(UnmanagedType.BStr)] string profile);
        [DispId(2)]
        void OnDeviceChange();
    }
}
