/*
 * Wraps one UDP socket. Bind opens it on LocalPort at every local address and starts a background
 * thread that receives datagrams, keeps the latest one and raises DataArrival with its length;
 * GetData then copies those bytes out. SelectNetworkInterface sets the address used for multicast
 * membership, so it must come before AddMulticast, which also needs Bind to have created the
 * socket. Close clears the socket field, which ends the receive loop.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace MELDAREL.Tools
{
    /// <summary>
    /// UDP socket in the style of a Winsock control: bind, join a group, send to any address, and
    /// a DataArrival event per datagram whose bytes are then read with GetData.
    /// </summary>
    public class UDP
    {
        private Socket socket;
        /// <summary>
        /// Interface address for multicast joins; it stays Any until SelectNetworkInterface picks
        /// one.
        /// </summary>
        private IPAddress localAddress = IPAddress.Any;
        private byte[] data = new byte[0];

        public event Action<ushort> DataArrival;

        public string RemoteHost { get; set; }
        public int RemotePort { get; set; }
        public int LocalPort { get; set; }

        public void SelectNetworkInterface(string name)
        {
            // First throws InvalidOperationException if no interface has this name or the
            // interface has no IPv4 unicast address.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().First(n => n.Name == name);
            localAddress = nic.GetIPProperties().UnicastAddresses.First(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Address;
        }

        public void Bind()
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Any, LocalPort));
            new Thread(Receive) { IsBackground = true }.Start();
        }

        // Only a multicast address is joined; any other group address is sent to as a plain host.
        public void AddMulticast(IPAddress group)
        {
            if ((group.GetAddressBytes()[0] & 0xF0) == 0xE0)
            {
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group, localAddress));
            }
        }

        public void GetData(ref byte[] data)
        {
            // Copies the smaller of the two lengths: a 10-byte datagram fills a 4-byte array
            // completely, and into a 16-byte array it leaves bytes 10..15 unchanged.
            Array.Copy(this.data, data, Math.Min(this.data.Length, data.Length));
        }

        public void SendData(byte[] data, IPAddress address, int port)
        {
            socket.SendTo(data, new IPEndPoint(address, port));
        }

        public void Close()
        {
            // The field is cleared before closing, so the receive loop sees null once ReceiveFrom
            // fails on the closed socket.
            Socket s = socket;
            socket = null;
            s?.Close();
        }

        private void Receive()
        {
            byte[] buffer = new byte[1518];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (socket != null)
            {
                try
                {
                    int count = socket.ReceiveFrom(buffer, ref from);
                    // Each datagram gets a new array of exactly its length, so GetData only ever
                    // sees the latest datagram's bytes.
                    data = buffer.Take(count).ToArray();
                }
                catch (Exception)
                {
                    // A failed receive raises no event; the loop then tests the socket again,
                    // which ends the loop after Close.
                    continue;
                }
                // Raised on the background receive thread; the length fits in ushort because the
                // buffer holds at most 1518 bytes.
                DataArrival?.Invoke((ushort)data.Length);
            }
        }
    }
}
