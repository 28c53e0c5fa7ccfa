namespace CylaLor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: <c>new AuraSdkManager()</c> creates AuraSdkManagerClass through COM.
    /// </summary>
    [ComImport, Guid("8A17CCAF-7074-47DE-96C0-4588EBFC1517"), CoClass(typeof(AuraSdkManagerClass))]
    public interface AuraSdkManager : IAuraSdkManager
    {
    }
}
