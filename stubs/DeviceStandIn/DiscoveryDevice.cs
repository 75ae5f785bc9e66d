// Stand-in for the discovery side of a networked audio device: the UDP responder that
// RalreNor.ZalriVan (the discover window) talks to. It listens on 127.0.0.1:60001 unless told
// otherwise and answers only to the sender of each request, never to a group.
// Packet: code u8, flags u8, target MAC[6], payload; numbers big-endian (see RalreNor/src/Protocol.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class DiscoveryDevice : IDisposable
    {
        private static readonly byte[] Mac = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01 };
        public const string Model = "NEXO";
        public const string Serial = "SI0000001";

        private readonly UdpClient udp;
        private readonly IPAddress bindAddress;
        private bool closed;
        private ushort sessionId;
        private ushort lastSessionId;
        private DateTime identifyUntil;

        public IPAddress Ip;
        public IPAddress Mask;
        public IPAddress Gateway;
        public uint NetworkFlags;

        public bool Identifying => DateTime.Now < identifyUntil;

        public DiscoveryDevice(string address = "127.0.0.1", int port = 60001)
        {
            bindAddress = IPAddress.Parse(address);
            udp = new UdpClient(new IPEndPoint(bindAddress, port));
            FactoryDefaults();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            closed = true;
            udp.Close();
        }

        private void FactoryDefaults()
        {
            Ip = bindAddress;
            Mask = IPAddress.Parse("255.0.0.0");
            Gateway = IPAddress.Any;
            NetworkFlags = 0;
            sessionId = 0;
        }

        private void Serve()
        {
            IPEndPoint from = null;
            while (!closed)
            {
                try
                {
                    byte[] rx = udp.Receive(ref from);
                    byte[] target = rx.Skip(2).Take(6).ToArray();
                    if (rx.Length >= 8 && (target.All(b => b == 0) || target.SequenceEqual(Mac)))
                    {
                        byte[] reply = Answer(rx[0], rx.Skip(8).Concat(new byte[18]).ToArray());
                        if (reply != null)
                        {
                            udp.Send(reply, reply.Length, from);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        // Returns the reply to a request, or null where the device sends none.
        private byte[] Answer(byte code, byte[] payload)
        {
            ushort id = (ushort)(payload[0] << 8 | payload[1]);
            switch (code)
            {
                case 0x01: // discover
                    return Packet(Identifying ? (byte)0x02 : (byte)0x01, DiscoverRecord());
                case 0x0E: // extended discover: the discover record and an empty ACSI part
                    return Packet(Identifying ? (byte)0x0F : (byte)0x0E, DiscoverRecord().Concat(new byte[166]).ToArray());
                case 0x03: // identify for the given seconds
                    identifyUntil = DateTime.Now.AddSeconds(id);
                    return null;
                case 0x04: // login request: a new session id
                    sessionId = 0;
                    lastSessionId = (ushort)(lastSessionId % 0xFFFF + 1);
                    return Packet(0x04, new byte[] { 0, (byte)(lastSessionId >> 8), (byte)lastSessionId });
                case 0x05: // login with the id given
                    sessionId = id == lastSessionId ? id : (ushort)0;
                    return Packet(0x06, new byte[] { (byte)(sessionId == 0 ? 1 : 0), payload[0], payload[1] });
                case 0x07: // heartbeat
                    return Packet(0x07, new byte[0]);
                case 0x08: // config: IP, mask, gateway and flags, for the logged-in session only
                    if (sessionId == 0 || id != sessionId)
                    {
                        return Packet(0x09, new byte[] { 1 });
                    }
                    Ip = new IPAddress(payload.Skip(2).Take(4).ToArray());
                    Mask = new IPAddress(payload.Skip(6).Take(4).ToArray());
                    Gateway = new IPAddress(payload.Skip(10).Take(4).ToArray());
                    NetworkFlags = BigEndian(payload, 14);
                    return Packet(0x09, new byte[] { 0 });
                case 0x0A: // logout
                    sessionId = 0;
                    return null;
                case 0x0B: // software reset of the logged-in session: a reboot
                    if (sessionId != 0 && id == sessionId)
                    {
                        sessionId = 0;
                        identifyUntil = DateTime.MinValue;
                    }
                    return null;
                case 0x0C: // enable broadcast
                    NetworkFlags &= ~2u;
                    return null;
                case 0x0D: // disable broadcast
                    NetworkFlags |= 2u;
                    return null;
                case 0x10: // factory reset
                    FactoryDefaults();
                    return null;
                default:
                    return null;
            }
        }

        private static byte[] Packet(byte code, byte[] payload)
        {
            return new byte[] { code, 0 }.Concat(Mac).Concat(payload).ToArray();
        }

        // Model code u32 (9), model[32], fw version[32], fw date[16], fw time[16], bootloader[32],
        // serial[16], location[32], MAC[6], effective IP, static IP, mask, gateway, flags u32.
        private byte[] DiscoverRecord()
        {
            List<byte> record = new List<byte> { 0, 0, 0, 9 };
            record.AddRange(Text(Model, 32));
            record.AddRange(Text("v01.04.02.00", 32));
            record.AddRange(Text("2024-01-15", 16));
            record.AddRange(Text("12:00:00", 16));
            record.AddRange(Text("v01.00.00.00", 32));
            record.AddRange(Text(Serial, 16));
            record.AddRange(Text("", 32));
            record.AddRange(Mac);
            record.AddRange(Ip.GetAddressBytes());
            record.AddRange(Ip.GetAddressBytes());
            record.AddRange(Mask.GetAddressBytes());
            record.AddRange(Gateway.GetAddressBytes());
            record.AddRange(new[] { (byte)(NetworkFlags >> 24), (byte)(NetworkFlags >> 16), (byte)(NetworkFlags >> 8), (byte)NetworkFlags });
            return record.ToArray();
        }

        private static byte[] Text(string text, int size)
        {
            byte[] field = new byte[size];
            Encoding.ASCII.GetBytes(text).CopyTo(field, 0);
            return field;
        }

        private static uint BigEndian(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }
    }
}
