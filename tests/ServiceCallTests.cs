/*
 * xUnit creates a new instance for each test, so each test gets a fresh service with a two-LED
 * Keyboard and a one-LED Mouse, handed out as the mediator. State such as the OLED profile, the
 * script and LED values never carries from one test to the next.
 */
namespace Tests
{
    using System;
    using CylaLor;
    using Stubs;
    using Xunit;

    /// <summary>
    /// Calls the SDK manager, the service mediator and its devices through COM objects of their
    /// coclasses, handed out by the stand-in lighting service as the example does.
    /// </summary>
    public class ServiceCallTests
    {
        private readonly LightingService service = new LightingService(new Device("Keyboard", 2), new Device("Mouse", 1));
        private readonly ServiceMediator mediator;

        public ServiceCallTests()
        {
            this.mediator = ComActivation.HandOut<ServiceMediatorClass>(this.service, typeof(IServiceMediator));
        }

        [Fact]
        public void SdkManagerAnswersItsVersionAndStartsAnEffect()
        {
            SdkManager server = new SdkManager();
            AuraSdkManager manager = ComActivation.HandOut<AuraSdkManagerClass>(server, typeof(IAuraSdkManager));
            Assert.Equal(SdkManager.Version, manager.QuerySDKVersionNumber());
            manager.Effect();
            // Read on the managed server: one Effect call through COM counts as exactly one
            // effect.
            Assert.Equal(1, server.EffectsStarted);
        }

        [Fact]
        public void MediatorRestoresTheOledProfileKeepsExclusiveModeAndShowsDeviceChanges()
        {
            this.mediator.Oled_SetProfile("clock");
            Assert.Equal("clock", this.mediator.Oled_GetProfile());
            this.mediator.Oled_RestoreLastProfile();
            // Restoring after a single set gives back the empty starting profile.
            Assert.Equal(string.Empty, this.mediator.Oled_GetProfile());
            Assert.Equal(0u, this.mediator.set_AuraExclusive_Status(1));
            Assert.Equal(1u, this.mediator.get_AuraExclusive_Status());
            this.mediator.OnDeviceChange(3, 0x1234, 0x5678);
            // EndsWith is used because the device lines come first and the notice is appended
            // last. AppendLine ends each line with Environment.NewLine.
            Assert.EndsWith("device 3 changed: pid 0x1234, vid 0x5678" + Environment.NewLine, this.mediator.get_QueryAllDeviceStatus());
        }

        [Fact]
        public void LedValuesShowOnlyAfterTheirDeviceIsApplied()
        {
            IAuraSdkDeviceCollection devices = (IAuraSdkDeviceCollection)this.mediator;
            IAuraSdkLedCollection leds = devices["Keyboard"].Leds;
            leds[0].Color = 0xFF0000;
            leds[1][120, 100] = 50;
            string unapplied = "Keyboard: none none" + Environment.NewLine + "Mouse: none" + Environment.NewLine;
            Assert.Equal(unapplied, this.mediator.get_QueryAllDeviceStatus());
            // Applying only the Mouse, at index 1, leaves the Keyboard's stored values unshown, so
            // the status text is unchanged.
            devices.Apply(1);
            Assert.Equal(unapplied, this.mediator.get_QueryAllDeviceStatus());
            devices.Apply(0);
            // Apply(0) shows both Keyboard values, while the Mouse still shows "none".
            Assert.Equal("Keyboard: 0xFF0000 hsl 120 100 50" + Environment.NewLine + "Mouse: none" + Environment.NewLine, this.mediator.get_QueryAllDeviceStatus());
        }
    }
}
