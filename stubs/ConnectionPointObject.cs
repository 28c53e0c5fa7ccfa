// Part of the stand-in for the lighting service (see LightingService): the COM class type under
// which the service hands out its connection point, so that the caller gets a COM object.
namespace Stubs
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("5D4C2A6E-8B0F-4E7A-9C3D-2F1B6A8E4C70")]
    public class ConnectionPointObject
    {
    }
}
