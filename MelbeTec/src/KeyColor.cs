/*
 * Pairs a Unity key code with a color held as a uint.
 */
using UnityEngine;

namespace MelbeTec {
    public class KeyColor {
        public KeyCode key;
        public uint uColor;
    }
}
