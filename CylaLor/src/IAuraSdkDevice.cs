/*
 * Describes one device reported by the service: a read-only name, and the device's LED collection,
 * which leads to individual IAuraSdkLed objects.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1374CC20-6CB5-4F26-B463-1AE9DFB9CD4A"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAuraSdkDevice
    {
        [DispId(2)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)][DispId(2)] get; }
        [DispId(3)]
        IAuraSdkLedCollection Leds { [return: MarshalAs(UnmanagedType.Interface)][DispId(3)] get; }
    }
}
