namespace CylaLor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: <c>new ServiceMediator()</c> creates ServiceMediatorClass through COM.
    /// </summary>
    [ComImport, Guid("76C92A6B-B131-4DF9-9D24-CCD6014EFB5F"), CoClass(typeof(ServiceMediatorClass))]
    public interface ServiceMediator : IServiceMediator, _IServiceMediatorEvents_Event
    {
    }
}
