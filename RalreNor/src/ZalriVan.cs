/*
 * Runs a UDP discovery and login client: it joins a multicast group and sends request packets to
 * port 60001, either to the group or to one device's address, then keeps lists of the devices that
 * answer. The socket's event header-checks each incoming datagram and queues it. A thread-pool
 * worker, started during construction, drains that queue one packet at a time: it fills the two
 * device lists, drives the login handshake through the session object and raises the change, login
 * and config events on its own thread. The runtimeFlags bits tie each request to its reply; send
 * methods set them, and the worker clears them when the matching answer arrives or after two
 * seconds. Dispose cancels the worker and waits for it before it disposes the session and closes
 * the socket.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using MELDAREL.Tools;
using RalreNor;
using BelraRo;
using System.Threading;
using System.Threading.Tasks;

namespace RalreNor
{
    /// <summary>
    /// Each instance owns its socket bound to local port 60002, its session and its queue worker,
    /// and Dispose stops all three.
    /// </summary>
    public class ZalriVan : IDisposable
    {
        #region Class declarations and constants

        /// <summary>
        /// Bound to local port 60002 and joined to the group; every send goes out through it to
        /// remote port 60001.
        /// </summary>
        private UDP sckM;
        /// <summary>
        /// Holds datagrams that passed the header check; the socket's event fills it and the worker
        /// empties it, and every Enqueue, Dequeue and Clear happens under a lock on this queue.
        /// </summary>
        private Queue<byte[]> commandQueue;

        /// <summary>
        /// Header parser used only by ValidateCommand on the receiving side; the worker decodes
        /// with its own header instance, so the two threads do not share one parser.
        /// </summary>
        private ZalriVan_Protocol_Header header;
        /// <summary>
        /// One reusable outgoing message per request kind; each send method sets the fields of its
        /// object again and serializes it afresh.
        /// </summary>
        private ZalriVan_Protocol_Discover_Request discoverRequest;
        private ZalriVan_Protocol_Extended_Discover_Request extendedDiscoverRequest;
        private ZalriVan_Protocol_Identify_Request identifyRequest;
        private ZalriVan_Protocol_Login_Request loginRequest;
        /// <summary>
        /// Besides being sent, this object keeps the session id of the last SendLogin; the worker
        /// compares the login result against it and reports timeouts with it.
        /// </summary>
        private ZalriVan_Protocol_Login login;
        private ZalriVan_Protocol_Heartbeat heartbeat;
        private ZalriVan_Protocol_Config configRequest;
        private ZalriVan_Protocol_Logout logout;
        private ZalriVan_Protocol_Software_Reset softwareReset;
        private ZalriVan_Protocol_Enable_Broadcast enableBroadcast;
        private ZalriVan_Protocol_Disable_Broadcast disableBroadcast;
        private ZalriVan_Protocol_Factory_Reset factoryReset;
        /// <summary>
        /// Filled by AddDeviceToList on the worker and read, sorted or cleared by callers; changes
        /// are made under a lock on the list object itself.
        /// </summary>
        private List<MELDAREL_Device_Timed> deviceList;
        /// <summary>
        /// Counterpart of deviceList for extended discover answers, filled by AddDeviceToACSIList
        /// and locked the same way.
        /// </summary>
        private List<MELDAREL_Device_ACSI> ACSIDeviceList;
        private ZalriVan_Protocol_Session session;
        /// <summary>
        /// Bit 1 means a login request awaits its answer, bit 2 a login awaits its result, and bit
        /// 4 a config awaits its ack; senders set a bit and the worker clears it on the answer or
        /// after two seconds.
        /// </summary>
        private uint runtimeFlags;
        /// <summary>
        /// Time of the last send or answer that armed or re-armed a runtimeFlags bit; the worker's
        /// two-second timeouts are measured from it.
        /// </summary>
        private DateTime lastNetworkTimestamp;

        /// <summary>
        /// Cancelled by Dispose; its token is handed to the worker as the thread-pool state object.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Set by the worker as its very last step, after it has cleared the queue; Dispose blocks
        /// on it.
        /// </summary>
        private ManualResetEvent queueStopped = new ManualResetEvent(false);

        /// <summary>
        /// Written into each request's unicast-response byte as 1 or 0 through Convert.ToByte.
        /// </summary>
        private bool requestUnicastResponse;
        /// <summary>
        /// When true, device-directed sends go to the device's effective IP with a MAC field of six
        /// zero bytes; when false, they go to the group carrying the device's MAC.
        /// </summary>
        private bool unicastRequest;

        // Group address of the discovery protocol; the appSetting "discovery_addr" replaces it.
        private static readonly string groupAddress = ConfigurationManager.AppSettings["discovery_addr"] ?? "224.0.2.11";

        /// <summary>
        /// Raised on the worker after every discover answer, even when only the last-seen time
        /// changed, and by ClearDeviceList on the caller's thread.
        /// </summary>
        public event EventHandler? DeviceListChangedEvent;
        public event EventHandler? DeviceACSIListChangedEvent;
        /// <summary>
        /// Relayed from the session's login event with this instance as sender.
        /// </summary>
        public event EventHandler<ZalriVan_EventArgs>? SessionLoginEvent;
        /// <summary>
        /// Raised on the worker with the config ack's result; exceptions thrown by handlers are
        /// swallowed there.
        /// </summary>
        public event EventHandler<ZalriVan_EventArgs>? ConfigAckEvent;

        #endregion // Class declarations and constants

        #region Constructors & Destructor

        /// <summary>
        /// Leaves the interface choice to the socket, sends to the group and does not ask devices
        /// for unicast answers.
        /// </summary>
        public ZalriVan()
        {
            ZalriVan_internal_constructor(string.Empty, false, false);
        }

        /// <summary>
        /// A null or empty interface name skips interface selection; both flags can be changed
        /// later through SetUnicastRequest and SetUnicastResponse.
        /// </summary>
        public ZalriVan(string networkInterfaceName, bool unicastRequest, bool requestUnicastResponse)
        {
            ZalriVan_internal_constructor(networkInterfaceName, unicastRequest, requestUnicastResponse);
        }

        /// <summary>
        /// Builds all protocol objects and the session, starts the worker, then opens the socket;
        /// the DataArrival subscription comes last, so no packet can reach the queue before the
        /// queue and the lists exist.
        /// </summary>
        private void ZalriVan_internal_constructor(string networkInterfaceName, bool unicastRequest, bool requestUnicastResponse)
        {
            // Check if a socket was created before, if so, close it
            if (sckM != null)
            {
                // Closes a socket left from an earlier setup before a new one replaces it.
                sckM.Close();
            }

            // No request is pending at start, so the worker ignores login and config answers until
            // a send method arms a bit.
            runtimeFlags = 0;
            header = new ZalriVan_Protocol_Header();
            discoverRequest = new ZalriVan_Protocol_Discover_Request();
            extendedDiscoverRequest = new ZalriVan_Protocol_Extended_Discover_Request();
            identifyRequest = new ZalriVan_Protocol_Identify_Request();
            loginRequest = new ZalriVan_Protocol_Login_Request();
            login = new ZalriVan_Protocol_Login();
            heartbeat = new ZalriVan_Protocol_Heartbeat();
            configRequest = new ZalriVan_Protocol_Config();
            logout = new ZalriVan_Protocol_Logout();
            softwareReset = new ZalriVan_Protocol_Software_Reset();
            enableBroadcast = new ZalriVan_Protocol_Enable_Broadcast();
            disableBroadcast = new ZalriVan_Protocol_Disable_Broadcast();
            factoryReset = new ZalriVan_Protocol_Factory_Reset();
            session = new ZalriVan_Protocol_Session();
            // The session drives heartbeats and login reporting back into this class through these
            // two handlers.
            session.LoginEvent += Session_LoginEvent;
            session.HeartBeatEvent += Session_HeartBeatEvent;
            // The queue must exist before the worker starts, because the worker's loop reads it at
            // once.
            commandQueue = new Queue<byte[]>();
            // The token is boxed into the state object; ProcessingQueueCallback unboxes it and
            // does nothing at all if the object is not a CancellationToken.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessingQueueCallback), cts.Token);
            deviceList = new List<MELDAREL_Device_Timed>();
            ACSIDeviceList = new List<MELDAREL_Device_ACSI>();

            sckM = new UDP();
            // Default destination is the group on port 60001; answers are received on local port
            // 60002.
            sckM.RemoteHost = groupAddress;
            sckM.RemotePort = 60001;
            sckM.LocalPort = 60002;
            // Only a non-empty name selects an interface before Bind.
            if (networkInterfaceName != null && networkInterfaceName.Length > 0)
            {
                sckM.SelectNetworkInterface(networkInterfaceName);
            }
            sckM.Bind();
            // Joins the same group the requests are sent to, so multicast answers from devices
            // arrive on this socket.
            sckM.AddMulticast(IPAddress.Parse(groupAddress));
            // From here on, DataArrivalEventHandler can run on the socket's side and feed the
            // queue.
            sckM.DataArrival += DataArrivalEventHandler;
            this.requestUnicastResponse = requestUnicastResponse;
            this.unicastRequest = unicastRequest;
        }

        #endregion // Constructors & Destructor

        #region Public Functions

        /// <summary>
        /// Returns the live session object, not a copy; its Device, Id and State are what the send
        /// methods check.
        /// </summary>
        public ZalriVan_Protocol_Session GetSession()
        {
            return session;
        }

        private void Session_HeartBeatEvent(object? sender, EventArgs e)
        {
            // Sends only once a session id has been received; SendHeartBeat further requires a
            // device and the LOGGED_IN state.
            if (session != null && session.Id != 0)
            {
                SendHeartBeat();
            }
        }

        private void Session_LoginEvent(object? sender, ZalriVan_EventArgs e)
        {
            // A null sender, or no subscriber, drops the event instead of relaying it.
            if (sender != null && SessionLoginEvent != null)
            {
                SessionLoginEvent(this, e);
            }
        }
        public void Dispose()
        {
            // The queue worker uses the session and the socket: it ends before they go
            cts.Cancel();
            queueStopped.WaitOne();
            // Disposed and cleared only after the worker has stopped; SendHeartBeat,
            // SendSoftwareReset and SendConfig then find session null and skip sending.
            session.Dispose();
            session = null;

            if (sckM != null)
            {
                sckM.Close();
            }
            // Disposed last, after the worker that held its token has finished.
            cts.Dispose();
        }

        /// <summary>
        /// Multicast discover to the group; the worker decodes each answer into deviceList.
        /// </summary>
        public void SendRequest()
        {
            // Send discover request
            discoverRequest.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
            // Goes out from local port 60002 to the group's port 60001.
            sckM.SendData(discoverRequest.GetSerializedPacket(), IPAddress.Parse(groupAddress), 60001);
        }

        /// <summary>
        /// Extended discover to the group; its answers fill the ACSI list instead of the plain one.
        /// </summary>
        public void SendACSIRequest()
        {
            // Send discover request
            extendedDiscoverRequest.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
            sckM.SendData(extendedDiscoverRequest.GetSerializedPacket(), IPAddress.Parse(groupAddress), 60001);
        }

        /// <summary>
        /// Sends the extended discover to one address; with a null address it falls back to the
        /// multicast overload above.
        /// </summary>
        public void SendACSIRequest(IPAddress? unicastRequestAddress)
        {
            extendedDiscoverRequest.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
            if (unicastRequestAddress != null)
            {
                // Directed to the given address, still on port 60001.
                sckM.SendData(extendedDiscoverRequest.GetSerializedPacket(), unicastRequestAddress, 60001);
            } else
            {
                SendACSIRequest();
            }
        }

        /// <summary>
        /// Unlike SendACSIRequest, a null address here sends nothing at all.
        /// </summary>
        public void SendRequest(IPAddress? unicastRequestAddress)
        {
            if (unicastRequestAddress != null)
            {
                discoverRequest.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
                sckM.SendData(discoverRequest.GetSerializedPacket(), unicastRequestAddress, 60001);
            }
        }

        /// <summary>
        /// seconds goes into the packet's duration field and defaults to 0; a null device sends
        /// nothing.
        /// </summary>
        public void SendIdentify(MELDAREL_Device_t device, ushort seconds = 0)
        {
            // Send identify request
            if (device != null)
            {
                // With unicastRequest true, the MAC field is six zero bytes and the packet goes to
                // the device's effective IP; with it false, the device's MAC is set and the packet
                // goes to the group.
                identifyRequest.SetMacAddress((unicastRequest) ? new byte[6] : device.MACAddressInByte);
                identifyRequest.SetDuration(seconds);
                sckM.SendData(identifyRequest.GetSerializedPacket(), (unicastRequest) ? device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
            }
        }

        /// <summary>
        /// Uses the same addressing rule as SendIdentify; nothing in this class waits for or
        /// handles an answer to it.
        /// </summary>
        public void SendFactoryReset(MELDAREL_Device_t device)
        {
            // Send factory reset
            if (device != null)
            {
                factoryReset.SetMacAddress((unicastRequest) ? new byte[6] : device.MACAddressInByte);
                sckM.SendData(factoryReset.GetSerializedPacket(), (unicastRequest) ? device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
            }
        }

        /// <summary>
        /// Starts the login handshake: the session takes the device with id 0, and bit 1 arms a
        /// two-second wait for the LOGIN_REQUEST answer that the worker handles.
        /// </summary>
        public void SendLoginReq(MELDAREL_Device_t device)
        {
            // Send login request
            if (device != null)
            {
                session.Device = device;
                session.Id = 0;
                // Set before sending, so the worker does not ignore an answer that arrives at
                // once.
                runtimeFlags |= 1;
                lastNetworkTimestamp = DateTime.Now;
                
                loginRequest.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
                loginRequest.SetMacAddress((unicastRequest) ? new byte[6] : device.MACAddressInByte);
                // The destination follows unicastRequest as in SendIdentify.
                sckM.SendData(loginRequest.GetSerializedPacket(), (unicastRequest) ? device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
            }
        }

        /// <summary>
        /// Second step of the handshake, called by the worker after a LOGIN_REQUEST answer with
        /// result 0; it echoes the session id just received.
        /// </summary>
        private void SendLogin()
        {
            // Prepare login ack to use
            login.SetSessionID(session.Id);
            login.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
            login.SetMacAddress((unicastRequest) ? new byte[6] : session.Device.MACAddressInByte);
            // Bit 2 and a new timestamp restart the two-second wait, this time for LOGIN_RESULT.
            runtimeFlags |= 2;
            lastNetworkTimestamp = DateTime.Now;

            // Send login send ack response
            sckM.SendData(login.GetSerializedPacket(), (unicastRequest) ? session.Device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
        }

        private void SendHeartBeat()
        {
            // Called from the session's heartbeat event; it sends only while the session is
            // LOGGED_IN with a device and a nonzero id.
            if (session != null && session.Id != 0 && session.Device != null && session.State == (byte)ZalriVan_Protocol_Session.LoginState.LOGGED_IN)
            {
                // Send heartbeat
                heartbeat.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
                // MAC and destination follow unicastRequest, taken from the session's device.
                heartbeat.SetMacAddress((unicastRequest) ? new byte[6] : session.Device.MACAddressInByte);
                sckM.SendData(heartbeat.GetSerializedPacket(), (unicastRequest) ? session.Device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
            }
        }

        public void SendSoftwareReset()
        {
            // Needs a logged-in session with a device and a nonzero id; otherwise nothing is sent.
            if (session != null && session.Id != 0 && session.Device != null && session.State == (byte)ZalriVan_Protocol_Session.LoginState.LOGGED_IN)
            {
                // Send software reset
                softwareReset.SetMacAddress((unicastRequest) ? new byte[6] : session.Device.MACAddressInByte);
                // Here the id is swapped into network byte order before SetSessionID; on a
                // little-endian host, id 0x0102 becomes 0x0201. The casts through short select the
                // 16-bit overload of HostToNetworkOrder.
                softwareReset.SetSessionID((ushort)IPAddress.HostToNetworkOrder((short)session.Id));
                sckM.SendData(softwareReset.GetSerializedPacket(), (unicastRequest) ? session.Device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
            }
        }

        /// <summary>
        /// Always carries the device's real MAC, whatever unicastRequest says; multicast chooses
        /// the group, and otherwise the device's effective IP.
        /// </summary>
        public void SendEnableBroadcast(MELDAREL_Device_t device, bool multicast)
        {
            // Send enable broadcast
            if (device != null)
            {
                enableBroadcast.SetMacAddress(device.MACAddressInByte);
                sckM.SendData(enableBroadcast.GetSerializedPacket(), (multicast) ? IPAddress.Parse(groupAddress) : device.IPAddressEffective, 60001);
            }
        }

        /// <summary>
        /// Always sent to the group with the device's MAC; EndSession repeats it while it waits for
        /// the device's flag.
        /// </summary>
        public void SendDisableBroadcast(MELDAREL_Device_t device)
        {
            // Send disable broadcast
            if (device != null)
            {
                disableBroadcast.SetMacAddress(device.MACAddressInByte);
                sckM.SendData(disableBroadcast.GetSerializedPacket(), IPAddress.Parse(groupAddress), 60001);
            }
        }

        public void SendConfig(MELDAREL_Device_t device)
        {
            // Needs a logged-in session. The packet's id and MAC come from the session, while the
            // address parameters and, for unicast, the destination IP come from device, which may
            // be a different object holding the new settings.
            if (session != null && session.Id != 0 && session.Device != null && session.State == (byte)ZalriVan_Protocol_Session.LoginState.LOGGED_IN)
            {
                // Send Config
                configRequest.SetUnicastResponse(Convert.ToByte(requestUnicastResponse));
                configRequest.SetParams(session.Id, device.IPAddressStatic, device.SubnetMask, device.Gateway, device.NetworkFlags);
                configRequest.SetMacAddress((unicastRequest) ? new byte[6] : session.Device.MACAddressInByte);
                sckM.SendData(configRequest.GetSerializedPacket(), (unicastRequest) ? device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
                // Bit 4 is armed after sending; the worker raises ConfigAckEvent when the ack
                // arrives, or silently drops the wait after two seconds.
                runtimeFlags |= 4;
                lastNetworkTimestamp = DateTime.Now;
            }
        }

        /// <summary>
        /// async void: the caller regains control at the first delay and cannot await completion or
        /// observe exceptions from this method.
        /// </summary>
        public async void EndSession(bool broadcastReject)
        {
            // The pre-decrement allows at most 9 sends: the loop test sees 9, 8, down to 1 and
            // stops at 0, giving up to 9 × 500 ms = 4.5 seconds of delays.
            byte BroadcastRejectRetries = 10;

            // send disable broadcast retries 
            if (broadcastReject && session.Device != null)
            {
                // Stops early once bit 0x02 of the session device's NetworkFlags is set.
                while (--BroadcastRejectRetries > 0 && (session.Device.NetworkFlags & 0x02) == 0x00)
                {
                    SendDisableBroadcast(session.Device);

                    // Hold after every disable broadcast sent
                    await Task.Delay(500);
                }
            }

            // Logout is sent even when broadcastReject is false; without a session device nothing
            // is sent and the session is not ended.
            if (session.Device != null)
            {
                // Same addressing rule as SendIdentify, using the session's device.
                logout.SetMacAddress((unicastRequest) ? new byte[6] : session.Device.MACAddressInByte);
                sckM.SendData(logout.GetSerializedPacket(), (unicastRequest) ? session.Device.IPAddressEffective : IPAddress.Parse(groupAddress), 60001);
                // Ended only after the logout packet has gone out.
                session.End();
            }
        }

        public void SetUnicastResponse(bool requestUnicastResponse)
        {
            // Takes effect from the next send, since every send reads the field at the moment it
            // runs.
            this.requestUnicastResponse = requestUnicastResponse;
        }

        public void SetUnicastRequest(bool unicastRequest)
        {
            // Like SetUnicastResponse, this changes only packets built after the call.
            this.unicastRequest = unicastRequest;
        }

        #endregion // Public Functions

        #region Private Functions

        /// <summary>
        /// Called from the socket's DataArrival event with the number of bytes waiting; it reads
        /// that many bytes and hands them to the queue.
        /// </summary>
        public void DataArrivalEventHandler(ushort databytes)
        {
            Thread.Sleep(10);
            // Allocates exactly databytes bytes; a count of 0 gives an empty array, which is not
            // queued.
            byte[] rxData = new byte[databytes];
            // GetData takes the buffer by ref, so the length check reads the array as it stands
            // after the call.
            sckM.GetData(ref rxData);
            if (rxData.Length > 0)
            {
                AddReceivedCommand(rxData);
            }
        }

        /// <summary>
        /// Null, empty and header-failing packets are dropped here, on the receiving thread, so the
        /// worker only ever sees validated ones.
        /// </summary>
        private void AddReceivedCommand(byte[] command)
        {
            if (command != null && command.Length > 0)
            {
                if (ValidateCommand(command))
                {
                    lock (commandQueue)
                    {
                        commandQueue.Enqueue(command);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for null or empty input without calling the header parser.
        /// </summary>
        private bool ValidateCommand(byte[] command)
        {
            bool ret = false;
            if (command != null && command.Length > 0)
            {
                ret = header.ValidateHeader(ref command);
            }

            return ret;
        }

        /// <summary>
        /// Worker loop on a thread-pool thread. Each pass handles at most one queued packet by its
        /// command code, then checks timeouts, then sleeps 10 ms, which caps throughput at about
        /// 100 packets a second. Cancellation ends the loop, clears the queue and sets
        /// queueStopped.
        /// </summary>
        private void ProcessingQueueCallback(object? obj)
        {
            if (obj is CancellationToken cancellationToken)
            {
                // This initial buffer is replaced by the first dequeued packet.
                byte[] command = new byte[1518];
                // The parsers are made once per worker and refilled for each packet; only this
                // thread uses them.
                ZalriVan_Protocol_Header ZalriVan_PH = new ZalriVan_Protocol_Header();
                ZalriVan_Protocol_Discover_Response ZalriVan_DiscoverResponse = new ZalriVan_Protocol_Discover_Response();
                ZalriVan_Protocol_Extended_Discover_Response ZalriVan_ExDiscoverResponse = new ZalriVan_Protocol_Extended_Discover_Response();
                ZalriVan_Protocol_Login_Response ZalriVan_LoginRequest = new ZalriVan_Protocol_Login_Response();
                ZalriVan_Protocol_Login_ACK ZalriVan_LoginAck = new ZalriVan_Protocol_Login_ACK();
                ZalriVan_Protocol_Config_ACK ZalriVan_ConfigAck = new ZalriVan_Protocol_Config_ACK();
                

                while (!cancellationToken.IsCancellationRequested)
                {
                    if (commandQueue != null)
                    {
                        // The count is read outside the lock; the Dequeue itself is locked against
                        // AddReceivedCommand.
                        if (commandQueue.Count > 0)
                        {
                            lock (commandQueue)
                            {
                                command = commandQueue.Dequeue();
                            }
                            if (command != null)
                            {

                                // Populate Protocol header
                                ZalriVan_PH.SetSerializedHeader(command);
                                // This local byte holds the command code and hides the header
                                // field within this block.
                                byte header = ZalriVan_PH.GetCommandCode();

                                switch (header)
                                {
                                    // The ACK variant adds or updates the device with FindMe true,
                                    // and the plain variant with FindMe false.
                                    case (byte)ZalriVan_Protocol_CTypes.DISCOVER_REQUEST_ACK:
                                        // Refilling the shared parser overwrites the previous
                                        // packet's data before the device is copied out of it.
                                        ZalriVan_DiscoverResponse.SetSerializedPacket(command);
                                        AddDeviceToList(ZalriVan_DiscoverResponse, true);
                                        break;

                                    case (byte)ZalriVan_Protocol_CTypes.DISCOVER_REQUEST:
                                        ZalriVan_DiscoverResponse.SetSerializedPacket(command);
                                        AddDeviceToList(ZalriVan_DiscoverResponse);
                                        break;

                                    case (byte)ZalriVan_Protocol_CTypes.LOGIN_REQUEST:
                                        // Handled only while bit 1 is set, so an answer without a
                                        // pending login request is ignored; clearing the bit first
                                        // makes a repeated answer ignored as well.
                                        if ((runtimeFlags & 1) != 0)
                                        {
                                            runtimeFlags &= ~1u;
                                            ZalriVan_LoginRequest.SetSerializedPacket(command);
                                            Login_Resp_t resp = ZalriVan_LoginRequest.GetResponse();
                                            // Result 0 continues the handshake through SendLogin;
                                            // any other result ends it at once through the
                                            // session.
                                            if (resp.result == 0) 
                                            {
                                                // Store session id
                                                session.Id = resp.sessionId;
                                                SendLogin();
                                            } else
                                            {
                                                // The failure result and the answer's id go straight
                                                // to the session, and no login packet is sent.
                                                session.SetLoginResult(resp.sessionId, resp.result);
                                            }
                                        }
                                        break;

                                    case (byte)ZalriVan_Protocol_CTypes.LOGIN_RESULT:
                                        // Accepted only while bit 2 is set; the bit is cleared
                                        // first, so a repeated result packet is ignored.
                                        if ((runtimeFlags & 2) != 0)
                                        {
                                            runtimeFlags &= ~2u;
                                            lastNetworkTimestamp = DateTime.Now;
                                            ZalriVan_LoginAck.SetSerializedPacket(command);
                                            byte result = ZalriVan_LoginAck.GetResult();
                                            // An ack carrying a different session id overrides the
                                            // result; for example, if 7 was sent and the ack
                                            // carries 8, the session receives 7 with WRONGSESSION.
                                            if (login.GetSessionID() != ZalriVan_LoginAck.GetSessionID())
                                            {
                                                result = (byte)ZalriVan_Protocol_Session.LoginResult.WRONGSESSION;
                                            }
                                            // Reported with the id that was sent, not the one
                                            // received.
                                            session.SetLoginResult(login.GetSessionID(), result);
                                        }
                                        break;

                                    case (byte)ZalriVan_Protocol_CTypes.HEARTBEAT_REQUEST:
                                        // Acknowledged on every heartbeat packet, with no
                                        // runtimeFlags check.
                                        session.Heartbeat_ACK();
                                        break;

                                    case (byte)ZalriVan_Protocol_CTypes.CONFIG_ACK:
                                        // Only while bit 4 is set; the bit is cleared before the
                                        // event, so a second ack does not raise it again.
                                        if ((runtimeFlags & 4) != 0)
                                        {
                                            ZalriVan_ConfigAck.SetSerializedPacket(command);
                                            ZalriVan_ConfigAck.GetResult();
                                            runtimeFlags &= ~4u;
                                            ZalriVan_EventArgs eventArgs = new ZalriVan_EventArgs(ZalriVan_ConfigAck.GetResult());
                                            // A throwing handler must not end the worker loop, so
                                            // its exception is caught and dropped.
                                            try
                                            {
                                                if (ConfigAckEvent != null)
                                                {
                                                    ConfigAckEvent(this, eventArgs);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        break;

                                    // Extended answers go to the ACSI list, with the same FindMe
                                    // split as the plain discover cases.
                                    case (byte)ZalriVan_Protocol_CTypes.EXTENDED_DISCOVER_REQUEST_ACK:
                                        ZalriVan_ExDiscoverResponse.SetSerializedPacket(command);
                                        AddDeviceToACSIList(ZalriVan_ExDiscoverResponse, true);
                                        break;

                                    case (byte)ZalriVan_Protocol_CTypes.EXTENDED_DISCOVER_REQUEST:
                                        ZalriVan_ExDiscoverResponse.SetSerializedPacket(command);
                                        AddDeviceToACSIList(ZalriVan_ExDiscoverResponse);
                                        break;

                                    // Packets with unknown command codes are dropped.
                                    default:
                                        break;

                                }
                            }
                        }

                        // Timeouts
                        if ((runtimeFlags & 1) != 0)
                        {
                            // Only the first armed bit, in the order 1, 2, 4, is checked on each
                            // pass. A bit times out when more than two seconds have passed since
                            // lastNetworkTimestamp; for example, a request sent at 10:00:00.0 and
                            // still pending at 10:00:02.1 reports TIMEOUT.
                            if ((DateTime.Now - lastNetworkTimestamp).TotalSeconds > 2)
                            {
                                // The timeout is reported with the session id held in the login
                                // packet.
                                session.SetLoginResult(login.GetSessionID(), (byte)ZalriVan_Protocol_Session.LoginResult.TIMEOUT);
                                runtimeFlags &= ~1u;
                            }
                        } else if ((runtimeFlags & 2) != 0)
                        {
                            if ((DateTime.Now - lastNetworkTimestamp).TotalSeconds > 2)
                            {
                                // A missing login result is reported through the session exactly
                                // like a missing login answer.
                                session.SetLoginResult(login.GetSessionID(), (byte)ZalriVan_Protocol_Session.LoginResult.TIMEOUT);
                                runtimeFlags &= ~2u;
                            }
                        } else if ((runtimeFlags & 4) != 0)
                        {
                            if ((DateTime.Now - lastNetworkTimestamp).TotalSeconds > 2)
                            {
                                // A config wait simply lapses; no ConfigAckEvent is raised for it.
                                runtimeFlags &= ~4u;
                            }
                        } 
                        
                        command = null;
                        
                    }

                    // Sleeps on every pass, with or without a packet, so timeouts are checked
                    // about every 10 ms.
                    Thread.Sleep(10);
                }
                // After cancellation, packets still queued are discarded, and queueStopped lets
                // Dispose continue.
                lock (commandQueue)
                {
                    commandQueue.Clear();
                }
                queueStopped.Set();
            }
            }
        
        // A copy: the list itself changes on the queue worker as answers arrive
        public List<MELDAREL_Device_Timed> GetDeviceList()
        {
            // Locks the same list object AddDeviceToList locks, so the copy never sees a
            // replacement half done.
            lock (deviceList)
            {
                return new List<MELDAREL_Device_Timed>(deviceList);
            }
        }
        public List<MELDAREL_Device_ACSI> GetACSIDeviceList()
        {
            // Same locked copy for the ACSI list.
            lock (ACSIDeviceList)
            {
                return new List<MELDAREL_Device_ACSI>(ACSIDeviceList);
            }
        }

        /// <summary>
        /// Merges one discover answer into deviceList, keyed by the MAC string: a new MAC is
        /// appended, a changed device replaces the old entry at the same index, and an unchanged
        /// one only gets its last-seen time refreshed.
        /// </summary>
        private void AddDeviceToList(ZalriVan_Protocol_Discover_Response deviceResponse, bool findMe = false)
        {
            // Construct MELDAREL_Device with received data
            Discover_Resp_t receivedResponse = deviceResponse.GetData();
            MELDAREL_Device_Timed newDevice = new ();
            CopyDiscoverRespToMELDARELDevice(ref receivedResponse, ref newDevice);
            newDevice.FindMe = findMe;

            lock (deviceList)
            {
                // The key is the text built by BitConverter.ToString, so the same six bytes always
                // give the same key.
                MELDAREL_Device_Timed? foundDevice = deviceList.Find(x => x.MACAddress == newDevice.MACAddress);

                if (foundDevice == null)
                {
                    deviceList.Add(newDevice);
                } else
                {
                    // SameValueAs decides whether anything differs; a replacement keeps the device
                    // at its place in the list.
                    if (!foundDevice.SameValueAs(newDevice))
                    {
                        int index = deviceList.IndexOf(foundDevice);
                        deviceList.Remove(foundDevice);
                        deviceList.Insert(index, newDevice);
                    } else
                    {
                        // The stored object is updated in place here, so references held elsewhere
                        // see the new time.
                        foundDevice.lastSeen = DateTime.Now.ToString("HH:mm:ss");
                        foundDevice.lastSeenData = DateTime.Now;
                    }
                }
            }

            // Update device list event
            if (DeviceListChangedEvent != null)
            {
                // Raised after the lock is released, on the worker thread, for every answer
                // including unchanged ones.
                DeviceListChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same merge as AddDeviceToList for extended answers, using SameACSIValueAs and the ACSI
        /// list.
        /// </summary>
        private void AddDeviceToACSIList(ZalriVan_Protocol_Extended_Discover_Response deviceResponse, bool findMe = false)
        {
            // Construct MELDAREL_Device with received data
            Extended_Discover_Resp_t receivedResponse = deviceResponse.GetData();
            MELDAREL_Device_ACSI newDevice = new();
            CopyExtendedDiscoverRespToMELDARELDevice(ref receivedResponse, ref newDevice);
            newDevice.FindMe = findMe;

            lock (ACSIDeviceList)
            {
                MELDAREL_Device_ACSI? foundDevice = ACSIDeviceList.Find(x => x.MACAddress == newDevice.MACAddress);

                if (foundDevice == null)
                {
                    ACSIDeviceList.Add(newDevice);
                }
                else
                {
                    // Field comparison uses SameACSIValueAs; a replacement keeps the list index.
                    if (!foundDevice.SameACSIValueAs(newDevice))
                    {
                        int index = ACSIDeviceList.IndexOf(foundDevice);
                        ACSIDeviceList.Remove(foundDevice);
                        ACSIDeviceList.Insert(index, newDevice);
                    }
                    else
                    {
                        foundDevice.lastSeen = DateTime.Now.ToString("HH:mm:ss");
                        foundDevice.lastSeenData = DateTime.Now;
                    }
                }
            }

            // Update device list event
            if (DeviceACSIListChangedEvent != null)
            {
                // Raised outside the lock on the worker thread, for every extended answer.
                DeviceACSIListChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Converts a raw discover answer into device fields: integers arrive in network byte
        /// order, and text fields are NUL-padded byte arrays decoded with the system default
        /// encoding.
        /// </summary>
        private void CopyDiscoverRespToMELDARELDevice(ref Discover_Resp_t resp, ref MELDAREL_Device_Timed dev)
        {
            // On a little-endian host, a wire value of 0x01000000 becomes model code 1.
            dev.ModelCode = (MELDAREL_Device_Types)(UInt32)IPAddress.NetworkToHostOrder((Int32)resp.devModelCode);
            // Trim removes the NUL padding at both ends of the fixed-size field.
            dev.ModelText = System.Text.Encoding.Default.GetString(resp.devModelText).Trim('\0');
            dev.FirmwareVersion = System.Text.Encoding.Default.GetString(resp.deviceFwVerText).Trim('\0');
            dev.FirmwareDate = System.Text.Encoding.Default.GetString(resp.deviceFwDateText).Trim('\0');
            dev.FirmwareTime = System.Text.Encoding.Default.GetString(resp.deviceFwTimeText).Trim('\0');
            dev.SerialNumber = System.Text.Encoding.Default.GetString(resp.serialNumber).Trim('\0');
            dev.Location = System.Text.Encoding.Default.GetString(resp.location).Trim('\0');
            // Gives the MAC as hyphenated hex pairs; for example, bytes 00 1A 2B 3C 4D 5E become
            // "00-1A-2B-3C-4D-5E", the key the lists match on.
            dev.MACAddress = BitConverter.ToString(resp.macAddress);
            // Copies exactly 6 bytes into the device's own byte array, which the send methods
            // place into packets.
            System.Array.Copy(resp.macAddress, dev.MACAddressInByte, 6);
            dev.IPAddressEffective = IPAddress.Parse(resp.ipAddressEffective.ToString());
            dev.IPAddressStatic = IPAddress.Parse(resp.ipAddressStatic.ToString());
            dev.SubnetMask = IPAddress.Parse(resp.ipSubnetMask.ToString());
            dev.Gateway = IPAddress.Parse(resp.ipGateway.ToString());
            dev.NetworkFlags = resp.networkFlags;
            // Every fresh answer stamps the current time both as "HH:mm:ss" text and as a
            // DateTime.
            dev.lastSeen = DateTime.Now.ToString("HH:mm:ss");
            dev.lastSeenData = DateTime.Now;
            // NetworkFlags ends up in host order; for example, 0x02000000 as read becomes
            // 0x00000002 on a little-endian host, the bit EndSession tests.
            dev.NetworkFlags = (UInt32)IPAddress.NetworkToHostOrder((Int32)resp.networkFlags);
            dev.bootloaderVersion = System.Text.Encoding.Default.GetString(resp.bootloaderVerText).Trim('\0');
        }

        /// <summary>
        /// Same decoding for the embedded discover block, followed by the extended fields copied as
        /// they arrive.
        /// </summary>
        private void CopyExtendedDiscoverRespToMELDARELDevice(ref Extended_Discover_Resp_t resp, ref MELDAREL_Device_ACSI dev)
        {
            dev.ModelCode = (MELDAREL_Device_Types)(UInt32)IPAddress.NetworkToHostOrder((Int32)resp.discover.devModelCode);
            dev.ModelText = System.Text.Encoding.Default.GetString(resp.discover.devModelText).Trim('\0');
            dev.FirmwareVersion = System.Text.Encoding.Default.GetString(resp.discover.deviceFwVerText).Trim('\0');
            dev.FirmwareDate = System.Text.Encoding.Default.GetString(resp.discover.deviceFwDateText).Trim('\0');
            dev.FirmwareTime = System.Text.Encoding.Default.GetString(resp.discover.deviceFwTimeText).Trim('\0');
            dev.SerialNumber = System.Text.Encoding.Default.GetString(resp.discover.serialNumber).Trim('\0');
            dev.Location = System.Text.Encoding.Default.GetString(resp.discover.location).Trim('\0');
            dev.MACAddress = BitConverter.ToString(resp.discover.macAddress);
            System.Array.Copy(resp.discover.macAddress, dev.MACAddressInByte, 6);
            dev.IPAddressEffective = IPAddress.Parse(resp.discover.ipAddressEffective.ToString());
            dev.IPAddressStatic = IPAddress.Parse(resp.discover.ipAddressStatic.ToString());
            dev.SubnetMask = IPAddress.Parse(resp.discover.ipSubnetMask.ToString());
            dev.Gateway = IPAddress.Parse(resp.discover.ipGateway.ToString());
            dev.NetworkFlags = resp.discover.networkFlags;
            dev.lastSeen = DateTime.Now.ToString("HH:mm:ss");
            dev.lastSeenData = DateTime.Now;
            dev.NetworkFlags = (UInt32)IPAddress.NetworkToHostOrder((Int32)resp.discover.networkFlags);
            dev.bootloaderVersion = System.Text.Encoding.Default.GetString(resp.discover.bootloaderVerText).Trim('\0');
            dev.devErrorFlags = resp.devErrorFlags;
            dev.sysErrorFlags = resp.sysErrorFlags;
            dev.devUID = resp.devUID;
            dev.domainUID = resp.domainUID;
            dev.domainName = System.Text.Encoding.Default.GetString(resp.domainName).Trim('\0');
            // Cloned, so the device does not share the response's array.
            dev.sysUID = (byte[])resp.sysUID.Clone();
            dev.micCount = resp.micCount;
            // The array is sized by micCount but filled only up to the length of the response's
            // array; for example, micCount 4 with two received models leaves entries 2 and 3 at
            // the enum's default value.
            dev.micModels = new MELDAREL_Device_Types[dev.micCount];
            for (int i = 0; i < dev.micCount && i < resp.micModels.Length; i++)
            {
                dev.micModels[i] = (MELDAREL_Device_Types)resp.micModels[i];
            }
            dev.clusterID = resp.clusterID;
            dev.clusterName = System.Text.Encoding.Default.GetString(resp.clusterName).Trim('\0');
            dev.ACSINetCompatible = resp.ACSINetCompatible;
        }

        /// <summary>
        /// Writes each plain-list device's main fields to the debug output while holding the list
        /// lock.
        /// </summary>
        public void PrintDeviceList() 
        {
            lock (deviceList)
            {
                foreach (MELDAREL_Device_Timed dev in deviceList)
                {
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: ModelCode: {(MELDAREL_Device_Types)dev.ModelCode}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: ModelText: {dev.ModelText}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: FirmwareVersion: {dev.FirmwareVersion}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: FirmwareDate: {dev.FirmwareDate}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: FirmwareTime: {dev.FirmwareTime}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: SerialNumber: {dev.SerialNumber}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: Location: {dev.Location}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: MACAddress: {dev.MACAddress}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: IPAddressEffective: {dev.IPAddressEffective}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: IPAddressStatic: {dev.IPAddressStatic}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: SubnetMask: {dev.SubnetMask}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: Gateway: {dev.Gateway}");
                    Debug.WriteLine($"MELDAREL DISCOVER POP DEV: NetworkFlags: {dev.NetworkFlags}");
                }
            }
        }

        /// <summary>
        /// Sorts deviceList in place under its lock. "Description" sorts by model label; any other
        /// name must match a property of MELDAREL_Device_Timed and one of the cases below, or the
        /// list is left as it is. Lists of zero or one entry are never touched.
        /// </summary>
        public void OrderDeviceList(bool ascending, string propertyName)
        {
            if (deviceList != null)
            {
                lock (deviceList)
                {
                    if (deviceList.Count > 1)
                    {
                        if (String.Equals(propertyName, "Description"))
                        {
                            if (ascending == true)
                            {
                                // Ordinal comparison of the labels from
                                // GetDiscoverModelDescription: all codes mapped to the same label
                                // compare equal, and List.Sort, being unstable, may reorder them.
                                deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return String.Compare(GetDiscoverModelDescription(d1.ModelCode), GetDiscoverModelDescription(d2.ModelCode), StringComparison.Ordinal); });
                            }
                            else
                            {
                                deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return String.Compare(GetDiscoverModelDescription(d2.ModelCode), GetDiscoverModelDescription(d1.ModelCode), StringComparison.Ordinal); });
                            }
                        } else
                        {
                            // GetProperty is case-sensitive, so "serialnumber" finds nothing and
                            // the method returns without sorting.
                            PropertyInfo? prop = typeof(MELDAREL_Device_Timed).GetProperty(propertyName);

                            if (prop == null) 
                            {
                                return;
                            }

                            switch (prop.Name)
                            {
                                case "SerialNumber":
                                    if (ascending == false)
                                    {
                                        // These string CompareTo calls use the current culture,
                                        // unlike the ordinal comparisons used for Description,
                                        // SubnetMask and Gateway.
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.SerialNumber.CompareTo(d1.SerialNumber); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.SerialNumber.CompareTo(d2.SerialNumber); });
                                    }
                                    return;

                                case "FirmwareVersion":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.FirmwareVersion.CompareTo(d1.FirmwareVersion); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.FirmwareVersion.CompareTo(d2.FirmwareVersion); });
                                    }
                                    return;

                                case "ModelText":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.ModelText.CompareTo(d1.ModelText); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.ModelText.CompareTo(d2.ModelText); });
                                    }
                                    return;

                                case "Location":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.Location.CompareTo(d1.Location); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.Location.CompareTo(d2.Location); });
                                    }
                                    return;

                                case "MACAddress":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.MACAddress.CompareTo(d1.MACAddress); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.MACAddress.CompareTo(d2.MACAddress); });
                                    }
                                    return;

                                case "lastSeen":
                                    if (ascending == false)
                                    {
                                        // lastSeen is "HH:mm:ss" text, so this orders by time of
                                        // day only; for example, "23:59:59" sorts after "00:00:05"
                                        // whatever the dates.
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.lastSeen.CompareTo(d1.lastSeen); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.lastSeen.CompareTo(d2.lastSeen); });
                                    }
                                    return;

                                case "IPAddressEffective":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.IPAddressEffective.ToString().CompareTo(d1.IPAddressEffective.ToString()); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.IPAddressEffective.ToString().CompareTo(d2.IPAddressEffective.ToString()); });
                                    }
                                    return;

                                case "IPAddressStatic":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d2.IPAddressStatic.ToString().CompareTo(d1.IPAddressStatic.ToString()); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return d1.IPAddressStatic.ToString().CompareTo(d2.IPAddressStatic.ToString()); });
                                    }
                                    return;

                                case "SubnetMask":
                                    if (ascending == false)
                                    {
                                        // A null mask compares as the empty string, so such
                                        // devices come first when ascending and last when
                                        // descending.
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return String.Compare(d2.SubnetMask?.ToString() ?? String.Empty, d1.SubnetMask?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return String.Compare(d1.SubnetMask?.ToString() ?? String.Empty, d2.SubnetMask?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    return;

                                case "Gateway":
                                    if (ascending == false)
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return String.Compare(d2.Gateway?.ToString() ?? String.Empty, d1.Gateway?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    else
                                    {
                                        deviceList.Sort(delegate (MELDAREL_Device_Timed d1, MELDAREL_Device_Timed d2) { return String.Compare(d1.Gateway?.ToString() ?? String.Empty, d2.Gateway?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same rules as OrderDeviceList for the ACSI list, checked against MELDAREL_Device_ACSI,
        /// with domainUID as one more key.
        /// </summary>
        public void OrderDeviceACSIList(bool ascending, string propertyName)
        {
            if (ACSIDeviceList != null)
            {
                lock (ACSIDeviceList)
                {
                    if (ACSIDeviceList.Count > 1)
                    {
                        if (String.Equals(propertyName, "Description"))
                        {
                            if (ascending == true)
                            {
                                ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return String.Compare(GetDiscoverModelDescription(d1.ModelCode), GetDiscoverModelDescription(d2.ModelCode), StringComparison.Ordinal); });
                            }
                            else
                            {
                                ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return String.Compare(GetDiscoverModelDescription(d2.ModelCode), GetDiscoverModelDescription(d1.ModelCode), StringComparison.Ordinal); });
                            }
                        }
                        else
                        {
                            PropertyInfo? prop = typeof(MELDAREL_Device_ACSI).GetProperty(propertyName);

                            if (prop == null)
                            {
                                return;
                            }

                            switch (prop.Name)
                            {
                                case "SerialNumber":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.SerialNumber.CompareTo(d1.SerialNumber); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.SerialNumber.CompareTo(d2.SerialNumber); });
                                    }
                                    return;

                                case "FirmwareVersion":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.FirmwareVersion.CompareTo(d1.FirmwareVersion); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.FirmwareVersion.CompareTo(d2.FirmwareVersion); });
                                    }
                                    return;

                                case "ModelText":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.ModelText.CompareTo(d1.ModelText); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.ModelText.CompareTo(d2.ModelText); });
                                    }
                                    return;

                                case "Location":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.Location.CompareTo(d1.Location); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.Location.CompareTo(d2.Location); });
                                    }
                                    return;

                                case "MACAddress":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.MACAddress.CompareTo(d1.MACAddress); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.MACAddress.CompareTo(d2.MACAddress); });
                                    }
                                    return;

                                case "lastSeen":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.lastSeen.CompareTo(d1.lastSeen); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.lastSeen.CompareTo(d2.lastSeen); });
                                    }
                                    return;

                                case "IPAddressEffective":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.IPAddressEffective.ToString().CompareTo(d1.IPAddressEffective.ToString()); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.IPAddressEffective.ToString().CompareTo(d2.IPAddressEffective.ToString()); });
                                    }
                                    return;

                                case "IPAddressStatic":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.IPAddressStatic.ToString().CompareTo(d1.IPAddressStatic.ToString()); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.IPAddressStatic.ToString().CompareTo(d2.IPAddressStatic.ToString()); });
                                    }
                                    return;

                                case "SubnetMask":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return String.Compare(d2.SubnetMask?.ToString() ?? String.Empty, d1.SubnetMask?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return String.Compare(d1.SubnetMask?.ToString() ?? String.Empty, d2.SubnetMask?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    return;

                                case "Gateway":
                                    if (ascending == false)
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return String.Compare(d2.Gateway?.ToString() ?? String.Empty, d1.Gateway?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return String.Compare(d1.Gateway?.ToString() ?? String.Empty, d2.Gateway?.ToString() ?? String.Empty, StringComparison.Ordinal); });
                                    }
                                    return;

                                case "domainUID":
                                    if (ascending == false)
                                    {
                                        // domainUID is compared with its own CompareTo, not as
                                        // text.
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d2.domainUID.CompareTo(d1.domainUID); });
                                    }
                                    else
                                    {
                                        ACSIDeviceList.Sort(delegate (MELDAREL_Device_ACSI d1, MELDAREL_Device_ACSI d2) { return d1.domainUID.CompareTo(d2.domainUID); });
                                    }
                                    return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing, and raises no event, when the list is empty; otherwise it empties the list
        /// and raises DeviceListChangedEvent on the caller's thread.
        /// </summary>
        public void ClearDeviceList()
        {
            if (deviceList != null)
            {
                if (deviceList.Count > 0)
                {
                    // Remove all elements
                    lock (deviceList)
                    {
                        // The predicate removes every non-null entry.
                        deviceList.RemoveAll(x => x != null);
                    }

                    // Update device list event
                    if (DeviceListChangedEvent != null)
                    {
                        DeviceListChangedEvent(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Same as ClearDeviceList for the ACSI list and its event.
        /// </summary>
        public void ClearACSIDeviceList()
        {
            if (ACSIDeviceList != null)
            {
                if (ACSIDeviceList.Count > 0)
                {
                    // Remove all elements
                    lock (ACSIDeviceList)
                    {
                        ACSIDeviceList.RemoveAll(x => x != null);
                    }

                    // Update device list event
                    if (DeviceACSIListChangedEvent != null)
                    {
                        DeviceACSIListChangedEvent(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a model code to the label used by the Description sort; several codes share one
        /// label, and every other code yields "Unknown".
        /// </summary>
        private static string GetDiscoverModelDescription(MELDAREL_Device_Types modelCode)
        {
            switch (modelCode)
            {
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Controller:
                    return "NEOEvo Controller";
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Amplifier_1:
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Amplifier_2:
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_Amplifier_3:
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_8250plus:
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_4250plus:
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_4500plus:
                    return "NEOEvo Amplifier";
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEOEVO_MTS_Mic:
                    return "Control Panel";
                case MELDAREL_Device_Types.MELDAREL_DEV_TYPE_NEXOv2:
                    return "NEXO";
                default:
                    return "Unknown";
            }
        }

        #endregion // Private Functions
    }
}
