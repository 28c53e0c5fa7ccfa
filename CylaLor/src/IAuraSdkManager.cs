/*
 * Manager interface with two dispatch members, which AuraSdkManagerClass implements under the same
 * DispIds, 1 and 4.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8A17CCAF-7074-47DE-96C0-4588EBFC1517"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAuraSdkManager
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        string QuerySDKVersionNumber();
        [DispId(4)]
        void Effect();
    }
}
