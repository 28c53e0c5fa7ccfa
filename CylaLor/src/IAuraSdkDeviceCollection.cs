/*
 * Exposes the set of devices as a COM collection that can be counted, enumerated with foreach, or
 * indexed either by device name or by integer position.
 */
namespace CylaLor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1BD052B6-6719-4395-A663-0155E5DC33FB"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAuraSdkDeviceCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator member, and the custom marshaler turns the
        /// COM enumerator it returns into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        int Count { [DispId(2)] get; }
        [DispId(0), IndexerName("Device")]
        IAuraSdkDevice this[[MarshalAs(UnmanagedType.BStr), In] string Name] { [DispId(0)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Lookup by position is a plain method at DispId 3, separate from the name-keyed indexer
        /// at DispId 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), SpecialName]
        IAuraSdkDevice get_Item([In] int index);
        [DispId(4)]
        void Apply([In] uint index);
    }
}
