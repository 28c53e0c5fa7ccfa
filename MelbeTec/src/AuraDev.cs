/*
 * Holds one Aura device's state as public fields: LED array and size, animation and bitmap, key
 * positions, named layers, and a lock, thread and device queue.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using AsusAuraAnimation;
using CylaLor;

namespace MelbeTec {
    public class AuraDev {
        public uint devType;
        public IAuraSdkDevice device;
        public int width;
        public int height;
        public IAuraSdkLed[] lightArray;
        public uint lightArrayLength;
        /// <summary>
        /// Created unsignaled, so any wait on it blocks until Set is called.
        /// </summary>
        public ManualResetEvent allDone = new ManualResetEvent(false);
        public IAuraAnimation animation;
        public Bitmap animationBitmap;
        public Point[] keyLocation;
        public bool IsPerkey;
        public Dictionary<string, IAuraLayer> LayerTable;
        public object ApplyLock;
        public Thread ApplyThread;
        public Queue<AuraDev> ApplyQueue;
    }
}
