// Stand-in for the lighting service's COM server, which needs Windows and the service itself. It
// keeps what it is given and answers from that: the devices given to its constructor, scripts,
// exclusive mode, OLED profiles, Hue bridges and device-change notices; no Hue bridge is ever
// paired. Its connection point for _IServiceMediatorEvents is its own object, and two methods
// raise that interface's events on every advised sink.
namespace Stubs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;
    using CylaLor;

    public class LightingService : IConnectionPointContainer, IServiceMediator, IAuraSdkDeviceCollection
    {
        public const string OledCapability = "stand-in OLED";
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly ServiceConnectionPoint connectionPoint = new ServiceConnectionPoint();
        private readonly Device[] devices;
        private readonly List<string> notices = new List<string>();
        private List<string> bridges = new List<string>();
        private string script = string.Empty;
        private uint exclusiveStatus;
        private string oledProfile = string.Empty;
        private string lastOledProfile = string.Empty;

        public LightingService(params Device[] devices)
        {
            this.devices = devices;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IServiceMediatorEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            // The caller releases the connection point with Marshal.ReleaseComObject, so it is
            // handed out as a COM object, as the real service does.
            ppCP = (IConnectionPoint)ComActivation.HandOut<ConnectionPointObject>(this.connectionPoint, typeof(IConnectionPoint));
        }

        public void RaiseCapabilityChange(string profile)
        {
            foreach (_IServiceMediatorEvents sink in this.connectionPoint.sinks.Values)
            {
                sink.OnCapabilityChange(profile);
            }
        }

        public void RaiseDeviceChange()
        {
            foreach (_IServiceMediatorEvents sink in this.connectionPoint.sinks.Values)
            {
                sink.OnDeviceChange();
            }
        }

        /// <summary>
        /// Throws NotImplementedException, which a COM caller receives as E_NOTIMPL. A connection
        /// point container under the COM contract returns an enumerator over its connection points
        /// here.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public int Count
        {
            get { return this.devices.Length; }
        }

        [IndexerName("Device")]
        public IAuraSdkDevice this[string Name]
        {
            get { return Array.Find(this.devices, device => device.Name == Name); }
        }

        public IAuraSdkDevice get_Item(int index)
        {
            return this.devices[index];
        }

        public IEnumerator GetEnumerator()
        {
            return this.devices.GetEnumerator();
        }

        public void Apply(uint index)
        {
            this.devices[index].Apply();
        }

        public string get_QueryAllDeviceStatus()
        {
            StringBuilder status = new StringBuilder();
            foreach (Device device in this.devices)
            {
                status.AppendLine(device.Status());
            }
            foreach (string notice in this.notices)
            {
                status.AppendLine(notice);
            }
            return status.ToString();
        }

        public string get_QueryAllDeviceCap()
        {
            StringBuilder caps = new StringBuilder();
            foreach (Device device in this.devices)
            {
                caps.AppendLine(device.Name + ": " + device.Count + " LEDs");
            }
            return caps.ToString();
        }

        public void OnDeviceChange(uint deviceId, uint pid, uint vid)
        {
            this.notices.Add(string.Format("device {0} changed: pid 0x{1:X4}, vid 0x{2:X4}", deviceId, pid, vid));
        }

        public void set_SetScript(string profile, int p1)
        {
            this.script = profile;
        }

        public uint set_XmlGameScript(string profile)
        {
            this.script = profile;
            return 0;
        }

        public string get_GetProfile(string deviceId)
        {
            return this[deviceId] == null ? string.Empty : this.script;
        }

        public uint set_AuraExclusive_Status(uint status)
        {
            this.exclusiveStatus = status;
            return 0;
        }

        public uint get_AuraExclusive_Status()
        {
            return this.exclusiveStatus;
        }

        public void Oled_SetProfile(string profile)
        {
            this.lastOledProfile = this.oledProfile;
            this.oledProfile = profile;
        }

        public string Oled_GetProfile()
        {
            return this.oledProfile;
        }

        public void Oled_RestoreLastProfile()
        {
            this.oledProfile = this.lastOledProfile;
        }

        public string Oled_GetCapability()
        {
            return OledCapability;
        }

        public uint get_QuerySetHueResult(string BridgesInfo)
        {
            this.bridges = new List<string>(BridgesInfo.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            return this.get_QueryHueBridges();
        }

        public uint get_QueryHueBridges()
        {
            return (uint)this.bridges.Count;
        }

        public string get_QueryHueBridgesInfo(uint index)
        {
            return this.bridges[(int)index];
        }

        public uint get_NeedPushButton(uint index)
        {
            return index < this.bridges.Count ? 1u : 0u;
        }

        public uint get_QueryHueStatus()
        {
            return this.bridges.Count > 0 ? 1u : 0u;
        }
    }
}
