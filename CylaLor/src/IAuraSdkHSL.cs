/*
 * Write-only colour interface: hue, saturation and lightness each have a setter but no getter, so
 * values written here cannot be read back through it.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("77AA3079-4E94-41EC-996F-267EA9D45156"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAuraSdkHSL
    {
        [DispId(1)]
        uint Hue { [param: In] [DispId(1)] set; }
        [DispId(2)]
        uint Saturation { [param: In] [DispId(2)] set; }
        [DispId(3)]
        uint Lightness { [param: In] [DispId(3)] set; }
    }
}
