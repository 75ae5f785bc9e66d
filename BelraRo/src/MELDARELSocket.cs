using System;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.Net.NetworkInformation;
using System.Linq;

namespace BelraRo
{
    /// <summary>
    /// Clase que encapsula la comunicación UDP para el protocolo MELDAREL
    /// </summary>
    internal class MELDARELSocket
    {
        // timeout en ms aplicado a la recepción de datos
        private const int RECEIVE_TIMEOUT_ms = 500;

        private const int MAX_COMMAND_LEN = 1400;

        // Códigos de resultado que pueden retornar las funciones
        public enum ResultCode
        {
            SUCCESS = 0,    // Operación exitosa
            ERROR = -1      // Error en la operación
        }

        private Socket socket;
        private IPEndPoint remoteEndPoint;
        private IPEndPoint localEndPoint;

        // Hilo para recibir datos de forma asíncrona
        private Thread receiveThread;
        private bool isRunning;

        // Evento que se dispara cuando hay datos disponibles
        public event Action<byte[]> DataArrival;

        /// <summary>
        /// Constructor de la clase MELDARELSocket
        /// </summary>
        public MELDARELSocket()
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // The receive timeout is what lets the receive thread wake up and check isRunning;
            // without it StopReceiving could wait forever in Join.
            socket.ReceiveTimeout = RECEIVE_TIMEOUT_ms;
            remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
            localEndPoint = new IPEndPoint(IPAddress.Any, 0);
            receiveThread = null;
            isRunning = false;
        }

        /// <summary>
        /// Abre un socket en modo unicast hacia una IP y puerto específicos.
        /// </summary>
        /// <param name="ipAddress">Dirección IP del extremo al que se desea conectar</param>
        /// <param name="port">Puerto del extremo al que se desea conectar</param>
        /// <returns>SUCCESS si se crea el socket con exito; en caso contrario, ERROR.</returns>
        public ResultCode OpenUnicast(string ipAddress, int port)
        {
            return OpenUnicast(ipAddress, port, null);
        }

        /// <summary>
        /// Abre un socket en modo unicast especificando una interfaz de red
        /// </summary>
        /// <param name="ipAddress">Dirección IP del extremo</param>
        /// <param name="port">Puerto del extremo</param>
        /// <param name="interfaceName">Nombre de la interfaz de red a usar</param>
        /// <returns>ResultCode indicando éxito o error</returns>
        public ResultCode OpenUnicast(string ipAddress, int port, string interfaceName)
        {
            try
            {
                // Configurar el endpoint local
                if (!string.IsNullOrEmpty(interfaceName))
                {
                    IPAddress localIp = GetInterfaceIpAddress(interfaceName);
                    // Port 0 lets the system pick a free local port, so replies must come back to
                    // whatever port the first send used.
                    localEndPoint = new IPEndPoint(localIp, 0);
                }
                else
                {
                    localEndPoint = new IPEndPoint(IPAddress.Any, 0);
                }

                // Crear el socket si no existe
                if (socket == null)
                {
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                }

                // Configurar el endpoint remoto
                IPAddress remoteIp = IPAddress.Parse(ipAddress);
                remoteEndPoint = new IPEndPoint(remoteIp, port);

                socket.ReceiveTimeout = RECEIVE_TIMEOUT_ms;
                // A socket can be bound once; opening again without Close throws here and returns
                // ERROR, and Close is needed to get a new socket.
                socket.Bind(localEndPoint);


                // Iniciar el hilo de recepción
                StartReceiving();

                return ResultCode.SUCCESS;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error en OpenUnicast: " + ex.Message);
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Abre la conexión multicast
        /// </summary>
        /// <param name="multicastIp">IP multicast</param>
        /// <param name="localPort">Puerto local</param>
        /// <param name="remotePort">Puerto remoto</param>
        /// <returns>ResultCode indicando éxito o error</returns>
        public ResultCode OpenMulticast(string multicastIp, int localPort, int remotePort)
        {
            return OpenMulticast(multicastIp, localPort, remotePort, null);
        }

        /// <summary>
        /// Abre la conexión multicast especificando una interfaz de red
        /// </summary>
        /// <param name="multicastIp">IP multicast</param>
        /// <param name="localPort">Puerto local</param>
        /// <param name="remotePort">Puerto remoto</param>
        /// <param name="interfaceName">Nombre de la interfaz de red a usar</param>
        /// <returns>ResultCode indicando éxito o error</returns>
        public ResultCode OpenMulticast(string multicastIp, int localPort, int remotePort, string interfaceName)
        {
            try
            {
                // Configurar el endpoint local
                if (!string.IsNullOrEmpty(interfaceName))
                {
                    IPAddress localIp = GetInterfaceIpAddress(interfaceName);
                    localEndPoint = new IPEndPoint(localIp, localPort);
                }
                else
                {
                    localEndPoint = new IPEndPoint(IPAddress.Any, localPort);
                }

                // Crear el socket si no existe
                if (socket == null)
                {
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                }

                // Configurar el endpoint remoto multicast
                IPAddress multicastAddress = IPAddress.Parse(multicastIp);
                remoteEndPoint = new IPEndPoint(multicastAddress, remotePort);

                socket.ReceiveTimeout = RECEIVE_TIMEOUT_ms;
                // The socket is bound before joining the group; the membership option needs a
                // bound socket to deliver group traffic to localPort.
                socket.Bind(localEndPoint);
                // MulticastOption joins on the local address; with IPAddress.Any the system
                // chooses the interface for membership.
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
                    new MulticastOption(multicastAddress, localEndPoint.Address));

                // Iniciar el hilo de recepción
                StartReceiving();

                return ResultCode.SUCCESS;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error en OpenMulticast: " + ex.Message);
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Envía datos a través del socket.
        /// </summary>
        /// <param name="command">El comando a enviar en bytes</param>
        /// <returns>SUCCESS si el envío fue exitoso, ERROR en caso contrario</returns>
        public ResultCode Send(byte[] command)
        {
            try
            {
                // socket becomes null after Close, so sending after Close fails here and reports
                // ERROR rather than throwing to the caller.
                if (socket == null || remoteEndPoint == null)
                {
                    throw new InvalidOperationException("Debe llamar a OpenUnicast o OpenMulticast antes de enviar datos.");
                }

                socket.SendTo(command, remoteEndPoint);
                return ResultCode.SUCCESS;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al enviar datos: " + ex.Message);
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Envía un comando como string a través del socket.
        /// </summary>
        /// <param name="command">El comando a enviar como string</param>
        /// <returns>SUCCESS si el envío fue exitoso, ERROR en caso contrario</returns>
        public ResultCode Send(string command)
        {
            // UTF-8 text is sent as is, with no terminator added; a null string throws before
            // reaching the try in Send(byte[]).
            return Send(Encoding.UTF8.GetBytes(command));
        }

        /// <summary>
        /// Cierra el socket y detiene los hilos.
        /// </summary>
        /// <returns>SUCCESS si el cierre fue exitoso, ERROR en caso contrario</returns>
        public ResultCode Close()
        {
            try
            {
                StopReceiving();

                if (socket != null)
                {
                    socket.Close();
                    // Setting socket to null lets the next Open create a new socket, since a
                    // closed one cannot be reused.
                    socket = null;
                }
                return ResultCode.SUCCESS;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al cerrar el socket: " + ex.Message);
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Obtiene la lista de interfaces de red disponibles
        /// </summary>
        /// <returns>Array de strings con los nombres de las interfaces</returns>
        public string[] GetNetworkInterfaces()
        {
            List<string> interfaces = new List<string>();

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            // Each entry is "name - address", one per IPv4 address, so an
                            // interface with two addresses appears twice; GetInterfaceIpAddress
                            // expects only the name part.
                            interfaces.Add($"{networkInterface.Name} - {address.Address}");
                        }
                    }
                }
            }

            return interfaces.ToArray();
        }

        /// <summary>
        /// Inicia el hilo para recibir datos.
        /// </summary>
        private void StartReceiving()
        {
            // A second open with the thread already running keeps the existing thread rather than
            // starting another one.
            if (receiveThread == null)
            {
                isRunning = true;
                receiveThread = new Thread(ReceiveData);
                receiveThread.IsBackground = true;
                receiveThread.Start();
            }
        }

        /// <summary>
        /// Detiene el hilo de recepción de datos.
        /// </summary>
        private void StopReceiving()
        {
            if (receiveThread != null)
            {
                isRunning = false;
                // Join blocks the caller until the loop exits, at most about one receive timeout;
                // calling Close from a DataArrival handler would make the thread wait on itself.
                receiveThread.Join();
                receiveThread = null;
            }
        }

        /// <summary>
        /// Método del hilo que recibe datos de forma asíncrona.
        /// </summary>
        private void ReceiveData()
        {
            // One buffer is reused for every datagram; a reply longer than MAX_COMMAND_LEN (1400
            // bytes) makes ReceiveFrom throw, and that datagram is dropped.
            byte[] buffer = new byte[MAX_COMMAND_LEN];
            // The loop notices isRunning going false only between receives, so a stop can take up
            // to RECEIVE_TIMEOUT_ms (500 ms) while ReceiveFrom waits.
            while (isRunning)
            {
                try
                {
                    EndPoint remoteEP = remoteEndPoint;
                    // ReceiveFrom overwrites remoteEP with the sender's address; copying into a
                    // local keeps remoteEndPoint, the Send target, from being replaced by whoever
                    // replied last.
                    int receivedBytes = socket.ReceiveFrom(buffer, ref remoteEP);

                    // A handler subscribed after this check still misses only the current
                    // datagram; zero-length datagrams are dropped without notifying.
                    if (receivedBytes > 0 && DataArrival != null)
                    {
                        // A fresh array sized to the datagram is handed to handlers, so a handler
                        // can keep it while the next receive overwrites buffer.
                        byte[] receivedData = new byte[receivedBytes];
                        Array.Copy(buffer, receivedData, receivedBytes);
                        // Handlers run on the receive thread, so a slow handler delays the next
                        // receive and an exception from a handler ends the loop through the
                        // rethrow below.
                        DataArrival(receivedData); // Notifica que hay datos disponibles.
                    }
                }
                catch (SocketException ex)
                {
                    // Timeout es normal, continuamos esperando
                    if (ex.SocketErrorCode == SocketError.TimedOut)
                        continue;

                    Console.WriteLine("Excepción en el socket: " + ex.Message);
                    // A reset from an unreachable port or an oversized datagram drops that
                    // datagram only; any other socket error ends the receive thread quietly.
                    if (ex.SocketErrorCode == SocketError.ConnectionReset || ex.SocketErrorCode == SocketError.MessageSize)
                        continue;
                    break;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error en el hilo de recepción: " + ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Obtiene la dirección IP de una interfaz específica
        /// </summary>
        /// <param name="interfaceName">Nombre de la interfaz</param>
        /// <returns>Dirección IP de la interfaz</returns>
        private IPAddress GetInterfaceIpAddress(string interfaceName)
        {
            // The name must match exactly, including case, and interfaces that are down are not
            // skipped here.
            NetworkInterface networkInterface = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(iface => iface.Name == interfaceName);

            if (networkInterface == null)
            {
                throw new ArgumentException($"No se encontró un interfaz de red con el nombre '{interfaceName}'");
            }

            // Only the first IPv4 address of the interface is used; an interface that is found but
            // has only IPv6 addresses throws below.
            foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
            {
                if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.Address;
                }
            }

            throw new ArgumentException($"No se encontró una dirección IP válida para el interfaz '{interfaceName}'");
        }
    }
}
