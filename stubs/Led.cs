// Stand-in for one LED of a lighting device, which needs the hardware: it keeps the colour or HSL
// value set until its device is applied, and then shows it.
namespace Stubs
{
    using System.Runtime.CompilerServices;
    using CylaLor;

    public class Led : IAuraSdkLed
    {
        private string value = "none";

        public Led(uint id, string name)
        {
            this.Id = id;
            this.Name = name;
            this.Shown = this.value;
        }

        public uint Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// What the LED shows: the value set before its device was last applied.
        /// </summary>
        internal string Shown { get; private set; }

        public uint Color
        {
            set { this.value = string.Format("0x{0:X6}", value); }
        }

        [IndexerName("HSL")]
        public float this[float Hue, float Saturation]
        {
            set { this.value = string.Format("hsl {0} {1} {2}", Hue, Saturation, value); }
        }

        internal void Apply()
        {
            this.Shown = this.value;
        }
    }
}
