// Stand-in for one lighting device, which needs the hardware: a name and its LEDs, and it is its
// own LED collection.
namespace Stubs
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using CylaLor;

    public class Device : IAuraSdkDevice, IAuraSdkLedCollection
    {
        private readonly Led[] leds;

        public Device(string name, int ledCount)
        {
            this.Name = name;
            this.leds = new Led[ledCount];
            for (int i = 0; i < ledCount; i++)
            {
                this.leds[i] = new Led((uint)i, name + " LED " + i);
            }
        }

        public string Name { get; private set; }

        public IAuraSdkLedCollection Leds
        {
            get { return this; }
        }

        public int Count
        {
            get { return this.leds.Length; }
        }

        [IndexerName("Led")]
        public IAuraSdkLed this[int index]
        {
            get { return this.leds[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.leds.GetEnumerator();
        }

        /// <summary>
        /// Each LED now shows the last value it was set to.
        /// </summary>
        internal void Apply()
        {
            foreach (Led led in this.leds)
            {
                led.Apply();
            }
        }

        /// <summary>
        /// The device's name and what each LED shows.
        /// </summary>
        internal string Status()
        {
            string status = this.Name + ":";
            foreach (Led led in this.leds)
            {
                status += " " + led.Shown;
            }
            return status;
        }
    }
}
