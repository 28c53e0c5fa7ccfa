/*
 * Each test builds an event provider on a service with no devices and records what its handlers
 * receive. Raise is the only probe: it clears the record and fires one capability change and then
 * one device change, so the array it returns shows which subscriptions are live, in order. The
 * class's Dispose releases the provider after each test.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using CylaLor;
    using Stubs;
    using Xunit;

    /// <summary>
    /// Drives the event provider as the runtime creates it, on the stand-in lighting service, and
    /// disposes it as the runtime does (see the README on providers left to the GC under Mono).
    /// </summary>
    public class ServiceEventTests : IDisposable
    {
        private readonly LightingService service = new LightingService();
        private readonly List<string> received = new List<string>();
        private readonly _IServiceMediatorEvents_Event events;
        private readonly _IServiceMediatorEvents_OnCapabilityChangeEventHandler onCapability;
        private readonly _IServiceMediatorEvents_OnDeviceChangeEventHandler onDevice;

        public ServiceEventTests()
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IServiceMediatorEvents_Event), typeof(ComEventInterfaceAttribute));
            this.events = (_IServiceMediatorEvents_Event)Activator.CreateInstance(attribute.EventProvider, this.service);
            this.onCapability = profile => this.received.Add("capability " + profile);
            this.onDevice = () => this.received.Add("device");
        }

        public void Dispose()
        {
            ((IDisposable)this.events).Dispose();
        }

        [Fact]
        public void EachHandlerGetsItsEventAndEventsArriveAgainAfterAllHandlersWereRemoved()
        {
            this.events.add_OnCapabilityChange(this.onCapability);
            this.events.add_OnDeviceChange(this.onDevice);
            // The capability entry comes first only because Raise fires that event first.
            Assert.Equal(new[] { "capability gaming", "device" }, this.Raise());
            this.events.remove_OnCapabilityChange(this.onCapability);
            this.events.remove_OnDeviceChange(this.onDevice);
            // With both handlers removed, no sink is left to receive either event.
            Assert.Empty(this.Raise());
            this.events.add_OnDeviceChange(this.onDevice);
            // Adding a handler again after all were removed brings its event back.
            Assert.Equal(new[] { "device" }, this.Raise());
        }

        [Fact]
        public void RemoveEndsOneSubscriptionOfThatHandlerAndLeavesTheOthers()
        {
            // Removing a handler that was never added changes nothing, as the raises below show.
            this.events.remove_OnDeviceChange(this.onDevice);
            this.events.add_OnCapabilityChange(this.onCapability);
            // The same delegate added twice gives two subscriptions, so "capability gaming"
            // appears twice for each raise.
            this.events.add_OnCapabilityChange(this.onCapability);
            this.events.add_OnDeviceChange(this.onDevice);
            // A separate lambda, even with the same body, does not equal onCapability, so nothing
            // is removed.
            this.events.remove_OnCapabilityChange(profile => this.received.Add("never added"));
            Assert.Equal(new[] { "capability gaming", "capability gaming", "device" }, this.Raise());
            // Each remove ends one of the two subscriptions, leaving one capability entry.
            this.events.remove_OnCapabilityChange(this.onCapability);
            Assert.Equal(new[] { "capability gaming", "device" }, this.Raise());
            this.events.remove_OnCapabilityChange(this.onCapability);
            Assert.Equal(new[] { "device" }, this.Raise());
        }

        [Fact]
        public void DisposeEndsEverySubscription()
        {
            this.events.add_OnCapabilityChange(this.onCapability);
            this.events.add_OnDeviceChange(this.onDevice);
            ((IDisposable)this.events).Dispose();
            // Neither handler receives anything after the provider is disposed, although neither
            // was removed.
            Assert.Empty(this.Raise());
        }

        private string[] Raise()
        {
            // Cleared first so that the returned array holds only this raise.
            this.received.Clear();
            this.service.RaiseCapabilityChange("gaming");
            this.service.RaiseDeviceChange();
            return this.received.ToArray();
        }
    }
}
