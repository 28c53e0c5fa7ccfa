/*
 * Uses reflection to check that each coclass interface's CoClassAttribute names its class. It also
 * checks that every method the two coclasses implement has the same name and DispId as the
 * interface method it maps to.
 */
namespace Tests
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using CylaLor;
    using Xunit;

    /// <summary>
    /// No COM runtime is here, so the declarations are checked as the runtime reads them.
    /// </summary>
    public class ComDeclarationTests
    {
        [Fact]
        public void CoclassInterfacesNameTheirClassesAndExternMembersKeepTheInterfaceDispIds()
        {
            Assert.Equal(typeof(AuraSdkManagerClass), ((CoClassAttribute)Attribute.GetCustomAttribute(typeof(AuraSdkManager), typeof(CoClassAttribute))).CoClass);
            Assert.Equal(typeof(ServiceMediatorClass), ((CoClassAttribute)Attribute.GetCustomAttribute(typeof(ServiceMediator), typeof(CoClassAttribute))).CoClass);
            foreach (Type type in new Type[] { typeof(AuraSdkManagerClass), typeof(ServiceMediatorClass) })
            {
                foreach (Type face in type.GetInterfaces())
                {
                    InterfaceMapping map = type.GetInterfaceMap(face);
                    // GetInterfaceMap pairs InterfaceMethods[i] with TargetMethods[i] by index, so
                    // the comparison always runs on a method and its own implementation.
                    for (int i = 0; i < map.TargetMethods.Length; i++)
                    {
                        Assert.Equal(Describe(map.InterfaceMethods[i]), Describe(map.TargetMethods[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Gives a comparable text for a method. A missing DispId is described as "none", so a
        /// method without one matches only an interface method that also has none.
        /// </summary>
        private static string Describe(MethodInfo method)
        {
            DispIdAttribute dispId = (DispIdAttribute)Attribute.GetCustomAttribute(method, typeof(DispIdAttribute));
            return method.Name + " DispId " + (dispId == null ? "none" : dispId.Value.ToString());
        }
    }
}
