/*
 * Gives access to a device's LEDs as a COM collection that can be counted, enumerated with
 * foreach, or indexed by integer position.
 */
namespace CylaLor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3CCEE5B0-5B0D-414B-974E-009DB6366574"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IAuraSdkLedCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM new-enumerator member, and the custom marshaler wraps what it
        /// returns as an IEnumerator; new hides the plain IEnumerable method behind this marshalled
        /// one.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        int Count { [DispId(2)] get; }
        [DispId(0), IndexerName("Led")]
        IAuraSdkLed this[[In] int index] { [DispId(0)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
