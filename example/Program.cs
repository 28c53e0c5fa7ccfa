namespace Example
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using CylaLor;
    using MelbeTec;
    using Stubs;
    using UnityEngine;

    /// <summary>
    /// Fills one per-key device's state, then follows a subscription to the service's events on
    /// the stand-in lighting service.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            KeyColor[] keys = new KeyColor[] { new KeyColor { key = (KeyCode)97, uColor = 0xFF0000 }, new KeyColor { key = (KeyCode)98, uColor = 0x00FF00 } };
            foreach (KeyColor keyColor in keys)
            {
                Console.WriteLine("key {0}: colour 0x{1:X6}", keyColor.key, keyColor.uColor);
            }
            AuraDev dev = new AuraDev { IsPerkey = true, width = 2, height = 1 };
            dev.animationBitmap = new Bitmap(dev.width, dev.height);
            dev.keyLocation = new Point[] { new Point(0, 0), new Point(1, 0) };
            new Thread(() => dev.allDone.Set()).Start();
            dev.allDone.WaitOne();
            Console.WriteLine("per-key device {0}x{1}, bitmap {2}, {3} keys, all done", dev.width, dev.height, dev.animationBitmap.Size, dev.keyLocation.Length);

            // What the runtime does for a ServiceMediator's events: create the provider that the
            // event interface names, on the service object.
            LightingService service = new LightingService();
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IServiceMediatorEvents_Event), typeof(ComEventInterfaceAttribute));
            _IServiceMediatorEvents_Event events = (_IServiceMediatorEvents_Event)Activator.CreateInstance(attribute.EventProvider, service);
            _IServiceMediatorEvents_OnCapabilityChangeEventHandler onCapability = profile => Console.WriteLine("capability changed: " + profile);
            events.add_OnCapabilityChange(onCapability);
            events.add_OnDeviceChange(() => Console.WriteLine("device changed"));
            events.remove_OnCapabilityChange(profile => Console.WriteLine("never added"));
            Console.WriteLine("raise both:");
            service.RaiseCapabilityChange("profile 1");
            service.RaiseDeviceChange();
            events.remove_OnCapabilityChange(onCapability);
            Console.WriteLine("raise both, capability handler removed:");
            service.RaiseCapabilityChange("profile 2");
            service.RaiseDeviceChange();
            ((IDisposable)events).Dispose();
            Console.WriteLine("raise both, provider disposed:");
            service.RaiseCapabilityChange("profile 3");
            service.RaiseDeviceChange();
        }
    }
}
