// Stand-in for COM activation, which needs the Windows COM runtime: hands a managed server out as
// a COM object of a given class, as activation hands the caller the service's object. Under Mono
// each managed object is handed out once only, so each COM object is its own server.
namespace Stubs
{
    using System;
    using System.Runtime.InteropServices;

    public static class ComActivation
    {
        /// <summary>
        /// Hands the server out through the interface face as a COM object of class T.
        /// </summary>
        public static T HandOut<T>(object server, Type face)
        {
            IntPtr unknown = Marshal.GetComInterfaceForObject(server, face);
            try
            {
                return (T)Marshal.GetTypedObjectForIUnknown(unknown, typeof(T));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}
