/*
 * Declares the creatable COM class for the manager. Creating it with new asks COM to instantiate
 * the object registered under its class GUID, and each extern method forwards to that object
 * instead of running managed code.
 */
namespace CylaLor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("B08343EC-3B82-4651-A0E7-D8A59CE9C66F"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AuraSdkManagerClass : IAuraSdkManager, AuraSdkManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Effect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        public virtual extern string QuerySDKVersionNumber();
    }
}
