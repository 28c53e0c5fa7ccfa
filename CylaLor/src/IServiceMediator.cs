/*
 * Dual COM interface to the service mediator, covering profile and device queries, bridge queries,
 * an exclusive-status value, Oled profile calls and script submission. Each member is bound by its
 * DispId, so a DispId has to equal the number the server uses for that member, and the gaps in the
 * numbering stay as they are. Members named get_ or set_ are ordinary methods called with
 * parentheses, not C# properties.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("76C92A6B-B131-4DF9-9D24-CCD6014EFB5F"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IServiceMediator
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), SpecialName]
        string get_GetProfile([In, MarshalAs(UnmanagedType.BStr)] string deviceId);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        string get_QueryAllDeviceStatus();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_QueryAllDeviceCap();
        [DispId(5)]
        uint get_QueryHueStatus();
        [DispId(6)]
        uint get_QuerySetHueResult([In, MarshalAs(UnmanagedType.BStr)] string BridgesInfo);
        [DispId(7)]
        uint get_QueryHueBridges();
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_QueryHueBridgesInfo([In] uint index);
        [DispId(10)]
        uint get_NeedPushButton([In] uint index);
        /// <summary>
        /// The client calls this method with three uints; it is not the parameterless
        /// OnDeviceChange callback in _IServiceMediatorEvents.
        /// </summary>
        [DispId(11)]
        void OnDeviceChange([In] uint deviceId, uint pid, uint vid);
        [DispId(15)]
        uint get_AuraExclusive_Status();
        [DispId(0x10)]
        uint set_AuraExclusive_Status([In] uint status);
        [DispId(0x33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Oled_GetCapability();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x34)]
        string Oled_GetProfile();
        [DispId(0x35)]
        void Oled_SetProfile([In, MarshalAs(UnmanagedType.BStr)] string profile);
        [DispId(0x36)]
        void Oled_RestoreLastProfile();
        /// <summary>
        /// Takes two arguments and returns nothing, though its name looks like a property setter.
        /// </summary>
        [DispId(60), SpecialName]
        void set_SetScript([In, MarshalAs(UnmanagedType.BStr)] string profile, [In] int p1);
        [DispId(0x3e)]
        uint set_XmlGameScript([In, MarshalAs(UnmanagedType.BStr)] string profile);
    }
}
