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
    /// Calls the SDK manager and the service mediator on the stand-in lighting service, fills one
    /// per-key device's state from its keyboard, then follows a subscription to the service's
    /// events.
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
            LightingService service = new LightingService(new Device("Keyboard", 2), new Device("Mouse", 1));
            // The mediator is the service itself seen through COM, so the cast to
            // IAuraSdkDeviceCollection below and every get_ and set_ call reach the same
            // LightingService and its state.
            ServiceMediator mediator = ComActivation.HandOut<ServiceMediatorClass>(service, typeof(IServiceMediator));
            SdkManager managerServer = new SdkManager();
            // managerServer stays a managed reference so that EffectsStarted can be read directly
            // after the COM call to Effect; after one call it prints 1.
            AuraSdkManager manager = ComActivation.HandOut<AuraSdkManagerClass>(managerServer, typeof(IAuraSdkManager));
            Console.WriteLine("SDK version: " + manager.QuerySDKVersionNumber());
            manager.Effect();
            Console.WriteLine("effects started: " + managerServer.EffectsStarted);

            // Across COM the collections are walked by Count and indexer (Mono cannot marshal
            // their enumerators).
            IAuraSdkDeviceCollection devices = (IAuraSdkDeviceCollection)mediator;
            // The device is looked up by name. An unknown name gives null from Array.Find, and the
            // next line would then throw a NullReferenceException.
            AuraDev dev = new AuraDev { IsPerkey = true, width = 2, height = 1, device = devices["Keyboard"] };
            // Keyboard was built with 2 LEDs, so this is 2, matching the width of 2 by height of 1
            // set above.
            dev.lightArrayLength = (uint)dev.device.Leds.Count;
            dev.lightArray = new IAuraSdkLed[dev.lightArrayLength];
            for (int i = 0; i < dev.lightArray.Length; i++)
            {
                dev.lightArray[i] = dev.device.Leds[i];
            }
            dev.animationBitmap = new Bitmap(dev.width, dev.height);
            dev.keyLocation = new Point[] { new Point(0, 0), new Point(1, 0) };
            // allDone is set on another thread and waited for here, so the print below runs only
            // after that thread has signalled.
            new Thread(() => dev.allDone.Set()).Start();
            dev.allDone.WaitOne();
            Console.WriteLine("per-key device {0} {1}x{2}, bitmap {3}, {4} keys, {5} LEDs, all done", dev.device.Name, dev.width, dev.height, dev.animationBitmap.Size, dev.keyLocation.Length, dev.lightArrayLength);
            // This only stores the value; the status keeps showing "none" for both LEDs until
            // Apply(0) below copies the stored values to what is shown.
            dev.lightArray[0].Color = keys[0].uColor;
            // The HSL indexer takes hue 120 and saturation 100, with 50 as the assigned value, so
            // after Apply this LED reads "hsl 120 100 50".
            dev.lightArray[1][120, 100] = 50;
            Console.Write("status before Apply:\n" + mediator.get_QueryAllDeviceStatus());
            // Index 0 is the Keyboard, the first device given to the service. Apply(1) would apply
            // only the Mouse and leave both values above unshown.
            devices.Apply(0);
            Console.Write("status after Apply:\n" + mediator.get_QueryAllDeviceStatus());
            Console.Write("caps:\n" + mediator.get_QueryAllDeviceCap());

            // Both script setters overwrite one shared script, so the profile read below is the
            // XML game script, not this one.
            mediator.set_SetScript("<script effect=\"static\"/>", 0);
            Console.WriteLine("XML game script: " + mediator.set_XmlGameScript("<game effect=\"breathing\"/>"));
            // An unknown id gives an empty string, because the lookup by name finds no device.
            Console.WriteLine("profile of Keyboard: {0}, of an unknown id: '{1}'", mediator.get_GetProfile("Keyboard"), mediator.get_GetProfile("Unknown"));
            // Prints 0 and then 1: the setter always returns 0, and the getter gives back the
            // stored status.
            Console.WriteLine("exclusive mode set: {0}, now {1}", mediator.set_AuraExclusive_Status(1), mediator.get_AuraExclusive_Status());
            mediator.Oled_SetProfile("clock");
            Console.Write("OLED profile: " + mediator.Oled_GetProfile());
            // Restore goes back to the profile held before the last set, which here is the empty
            // starting value, so the quotes below show nothing.
            mediator.Oled_RestoreLastProfile();
            Console.WriteLine(", restored: '{0}', capability: {1}", mediator.Oled_GetProfile(), mediator.Oled_GetCapability());
            // The text splits on '\n' into two bridges and the call returns their count, 2. With
            // those two stored, bridge 0 needs a push button and the Hue status is 1.
            Console.WriteLine("Hue bridges set: " + mediator.get_QuerySetHueResult("hall bridge\nstudy bridge"));
            Console.WriteLine("Hue bridges: {0}, first: {1}, needs push button: {2}, Hue status: {3}", mediator.get_QueryHueBridges(), mediator.get_QueryHueBridgesInfo(0), mediator.get_NeedPushButton(0), mediator.get_QueryHueStatus());
            // This only records a notice and raises no event, so no handler runs; the notice
            // appears as an extra line after the device lines in the status below.
            mediator.OnDeviceChange(1, 0x1234, 0x5678);
            Console.Write("status after a device change:\n" + mediator.get_QueryAllDeviceStatus());

            // What the runtime does for a ServiceMediator's events: create the provider that the
            // event interface names, on the service object.
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IServiceMediatorEvents_Event), typeof(ComEventInterfaceAttribute));
            // The provider is created on the managed service object, not on the COM mediator. The
            // handlers added to it are reached by the service's Raise methods.
            _IServiceMediatorEvents_Event events = (_IServiceMediatorEvents_Event)Activator.CreateInstance(attribute.EventProvider, service);
            _IServiceMediatorEvents_OnCapabilityChangeEventHandler onCapability = profile => Console.WriteLine("capability changed: " + profile);
            events.add_OnCapabilityChange(onCapability);
            events.add_OnDeviceChange(() => Console.WriteLine("device changed"));
            // A new lambda is a different delegate from onCapability, so this removes nothing and
            // the added handler still runs on the next raise.
            events.remove_OnCapabilityChange(profile => Console.WriteLine("never added"));
            Console.WriteLine("raise both:");
            service.RaiseCapabilityChange("profile 1");
            service.RaiseDeviceChange();
            events.remove_OnCapabilityChange(onCapability);
            Console.WriteLine("raise both, capability handler removed:");
            // Only "device changed" prints for this pair of raises.
            service.RaiseCapabilityChange("profile 2");
            service.RaiseDeviceChange();
            ((IDisposable)events).Dispose();
            Console.WriteLine("raise both, provider disposed:");
            // Neither raise prints anything now. The device handler was never removed, but
            // disposing the provider ended its subscription as well.
            service.RaiseCapabilityChange("profile 3");
            service.RaiseDeviceChange();
        }
    }
}
