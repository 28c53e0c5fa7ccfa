/*
 * Creatable COM class for the service mediator. Each extern member is supplied by runtime COM
 * interop and forwards to the native object rather than running managed code. The add_/remove_
 * pairs at the end are event accessors. _IServiceMediatorEvents_EventProvider implements the same
 * accessors in managed code by advising one sink per handler on the service's connection point.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces takes a null-terminated list of full interface names; here it names only
    /// CylaLor._IServiceMediatorEvents, the callback interface that the sink helper implements.
    /// </summary>
    [ComSourceInterfaces("CylaLor._IServiceMediatorEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("95775DC4-77AA-4E94-8CF6-68267EEF1856"), ComImport]
    public class ServiceMediatorClass : IServiceMediator, ServiceMediator, _IServiceMediatorEvents_Event
    {
        /// <summary>
        /// Declaration order here does not follow IServiceMediator. Members are matched to the
        /// interface by name and signature, and each DispId below equals the DispId of the matching
        /// interface member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName, DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GetProfile([MarshalAs(UnmanagedType.BStr), In] string deviceId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_QueryAllDeviceCap();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_QueryAllDeviceStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern uint get_QueryHueStatus();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_QueryHueBridgesInfo([In] uint index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern uint get_QueryHueBridges();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern uint get_QuerySetHueResult([MarshalAs(UnmanagedType.BStr), In] string BridgesInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern uint get_NeedPushButton([In] uint index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern uint get_AuraExclusive_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Oled_GetCapability();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Oled_GetProfile();
        /// <summary>
        /// A two-argument method despite the set_ prefix; the BSTR profile and the int p1 are
        /// passed through as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName, DispId(60)]
        public virtual extern void set_SetScript([MarshalAs(UnmanagedType.BStr), In] string profile, [In] int p1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x3e)]
        public virtual extern uint set_XmlGameScript([In, MarshalAs(UnmanagedType.BStr)] string profile);
        /// <summary>
        /// Despite the set_ prefix, this is a method that returns a uint to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        public virtual extern uint set_AuraExclusive_Status([In] uint status);
        /// <summary>
        /// A client-side call taking three uints. It shares its name with the OnDeviceChange event
        /// accessors below and with the parameterless callback, but it is neither of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void OnDeviceChange([In] uint deviceId, uint pid, uint vid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x35)]
        public virtual extern void Oled_SetProfile([In, MarshalAs(UnmanagedType.BStr)] string profile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x36)]
        public virtual extern void Oled_RestoreLastProfile();
        /// <summary>
        /// Event accessors carry no DispId and are not IServiceMediator members; capability-change
        /// handlers receive the profile string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnCapabilityChange(_IServiceMediatorEvents_OnCapabilityChangeEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnCapabilityChange(_IServiceMediatorEvents_OnCapabilityChangeEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnDeviceChange(_IServiceMediatorEvents_OnDeviceChangeEventHandler handler);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnDeviceChange(_IServiceMediatorEvents_OnDeviceChangeEventHandler handler);
    }
}
