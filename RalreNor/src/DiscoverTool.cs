using System;
using System.Linq;
using System.Net;
using System.Threading;
using RalreNor;

namespace MELDAREL.Tools
{
    /// <summary>
    /// The discovery calls of the discover window, carried out through RalreNor.ZalriVan.
    /// Devices are addressed by their MAC text as listed; the ports given by the window are not
    /// used, since RalreNor.ZalriVan speaks on its own fixed ports.
    /// </summary>
    public class ZalriVan : IDisposable
    {
        public struct sMELDAREL_DEVICE
        {
            public string ip, mac, model, serial, fwVer;
        }

        private readonly RalreNor.ZalriVan discovery = new RalreNor.ZalriVan();
        private IPAddress unicastIp;
        private DateTime lastRequest;

        public ZalriVan(int port, int localPort)
        {
        }

        public void ConfigUnicast(string ip, int port)
        {
            unicastIp = IPAddress.Parse(ip);
        }

        // Sends a discover request and waits for the answers, which GetFoundDevices then lists.
        public void Discover(bool unicastSend, bool unicastResponse)
        {
            discovery.SetUnicastRequest(unicastSend);
            discovery.SetUnicastResponse(unicastResponse);
            lastRequest = DateTime.Now;
            if (unicastSend)
            {
                discovery.SendRequest(unicastIp);
            }
            else
            {
                discovery.SendRequest();
            }
            Thread.Sleep(300);
        }

        // The devices that answered the last discover request.
        public sMELDAREL_DEVICE[] GetFoundDevices()
        {
            return discovery.GetDeviceList().ToArray().Where(d => d.lastSeenData >= lastRequest).Select(d => new sMELDAREL_DEVICE
            {
                ip = d.IPAddressEffective.ToString(),
                mac = d.MACAddress,
                model = d.ModelText,
                serial = d.SerialNumber,
                fwVer = d.FirmwareVersion,
            }).ToArray();
        }

        public void Identify(int seconds, string mac, bool unicast)
        {
            discovery.SetUnicastRequest(unicast);
            discovery.SendIdentify(Find(mac), (ushort)seconds);
        }

        public void HardReset(string mac, bool unicast)
        {
            discovery.SetUnicastRequest(unicast);
            discovery.SendFactoryReset(Find(mac));
        }

        // Logs in to the device, sends it the new static IP and logs out.
        public void SetIP(string mac, string newIp, bool unicast)
        {
            MELDAREL_Device_Timed device = Find(mac);
            byte result = 1;
            AutoResetEvent answered = new AutoResetEvent(false);
            EventHandler<ZalriVan_EventArgs> onAnswer = (sender, e) => { result = e.Result; answered.Set(); };
            discovery.SessionLoginEvent += onAnswer;
            discovery.ConfigAckEvent += onAnswer;
            discovery.SetUnicastRequest(unicast);
            discovery.SendLoginReq(device);
            if (device != null && answered.WaitOne(3000) && result == 0)
            {
                discovery.SendConfig(new MELDAREL_Device_t { IPAddressStatic = IPAddress.Parse(newIp), SubnetMask = device.SubnetMask, Gateway = device.Gateway, NetworkFlags = device.NetworkFlags, IPAddressEffective = device.IPAddressEffective });
                answered.WaitOne(3000);
                discovery.EndSession(false);
            }
            discovery.SessionLoginEvent -= onAnswer;
            discovery.ConfigAckEvent -= onAnswer;
        }

        public void Dispose()
        {
            discovery.Dispose();
        }

        private MELDAREL_Device_Timed Find(string mac)
        {
            return discovery.GetDeviceList().ToArray().FirstOrDefault(d => d.MACAddress == mac);
        }
    }
}
