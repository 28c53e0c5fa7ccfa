/*
 * One LED, with a read-only id and name and write-only colour members.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3CD53079-A3A5-41EC-996F-85E4A9D45156"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAuraSdkLed
    {
        [DispId(1)]
        uint Id { [DispId(1)] get; }
        [DispId(2)]
        string Name { [DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        uint Color { [param: In] [DispId(3)] set; }
        /// <summary>
        /// Indexed setter: callers write led[hue, saturation] = value, and all three floats go to
        /// DispId 4 in one call.
        /// </summary>
        [DispId(4), IndexerName("HSL")]
        float this[[In] float Hue, [In] float Saturation] { [param: In] [DispId(4)] set; }
    }
}
