/*
 * Runs a UDP command link to a device and decodes the device's binary event log. Connect opens the
 * socket, starts a background send loop and subscribes OnDataArrival. SendCommand serializes a
 * command, files it into one of four queues by type and priority, and signals sendEvent. The send
 * loop then sends at most one datagram per pass: queued SET commands first, then high-priority
 * GETs, idle pings, FILE commands and low-priority GETs. Replies arriving on the socket refresh
 * the link state and drop acknowledged SET and FILE commands by command number. A finished
 * log-file read is parsed into LogEntry records with translated text, which can be exported as
 * plain text; the code tables can be exported as Markdown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static BelraRo.callavia_device;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        string sph = "<password>";

        // Bloqueo para serializar las conexiones
        private Object connectLock = new Object();

        // Timers internos de control
        DateTime lastCommandTx = DateTime.MinValue;
        /// <summary>
        /// Stamped on every datagram that deserializes; the send loop compares it with
        /// LINK_TIMEOUT_ms to clear gotLink. Connect resets it to tick zero so a new session starts
        /// without a link.
        /// </summary>
        DateTime lastCommandRx = DateTime.MinValue;

        // Último comando de Ping
        DateTime lastSentPing = DateTime.MinValue;
        DateTime connectionOpen = DateTime.MinValue;
        /// <summary>
        /// Only read and written through LastGetLogCommand; nothing in this class updates it.
        /// </summary>
        DateTime lastGetLogCommand = DateTime.MinValue;

        // Función para exportar los últimos 5000 errores a un fichero
        // Devuelve la cantidad de entradas exportadas
        public int ExportDeviceLogs(string filePath, string versionApp, LogEntry[]? logEntries)
        {
            // Declaración de variables
            string[] headerStrings = new string[11];
            // Accumulates the header lines and then every exported entry; the whole text is
            // written to disk in one call at the end.
            string fileLines = "";
            int linesCount = 0;

            // The try covers only the header. If reading Config throws, the header array is
            // emptied and the log entries are still written without it.
            try
            {
                string dumpHeader;
                string dumpHeaderSeparator;

                string fileDumpTime = DateTime.Now.ToString();

                // Prepara los texto para la cabecera
                dumpHeader = "***** LOG (dump " + fileDumpTime + " from " + versionApp + ") *****\n";
                dumpHeaderSeparator = "";
                // Produces Length - 3 stars. For a 40-character header (including its trailing
                // '\n'), i runs 1..37 and the separator is 37 stars plus a newline, two shorter
                // than the visible header text.
                for (int i = 1; i < (dumpHeader.Length - 2); i++)
                {
                    dumpHeaderSeparator += "*";
                }
                dumpHeaderSeparator += "\n";

                // Device details are taken from the Config property, which returns a copy, so
                // building the header does not touch the stored configuration.
                if (connected)
                {
                    string ipAddress;
                    string macAddr;
                    string deviceModel;
                    string firmwareVersionString;
                    string bootloaderVersionString;
                    string serialNumberString;
                    string locationString;

                    // Lee la info del dispositivo
                    ipAddress = Config.network.ipAddr;
                    macAddr = Config.network.macAddr;
                    deviceModel = Config.device.model;
                    firmwareVersionString = Config.device.fwVersion;
                    bootloaderVersionString = Config.device.blVersion;
                    serialNumberString = Config.device.serialNumber;
                    locationString = Config.device.location;

                    // The connected branch fills slots 0..8 of the 11-slot array; slots 9 and 10
                    // stay null and add nothing when the header lines are concatenated below.
                    headerStrings[0] = dumpHeader;
                    headerStrings[1] = "* IP Address: " + ipAddress + "\n";
                    headerStrings[2] = "* MAC Addr: " + macAddr + "\n";
                    headerStrings[3] = "* Model: " + deviceModel + "\n";
                    headerStrings[4] = "* FW Version: " + firmwareVersionString + "\n";
                    headerStrings[5] = "* BL Version: " + bootloaderVersionString + "\n";
                    headerStrings[6] = "* Serial Number: " + serialNumberString + "\n";
                    headerStrings[7] = "* Location: " + locationString + "\n";
                    headerStrings[8] = dumpHeaderSeparator;
                }
                else
                {
                    // Offline mode swaps in a three-line header: title, notice and separator.
                    headerStrings = new string[3];
                    headerStrings[0] = dumpHeader;
                    headerStrings[1] = "* No device info (offline mode)\n";
                    headerStrings[2] = dumpHeaderSeparator;
                }
            }
            catch
            {
                headerStrings = new string[0];
            }

            foreach (string header in headerStrings)
            {
                fileLines += header;
            }

            // Entries are written from the last array element to the first, each numbered by its
            // 1-based position. With 3 entries the lines are #003 (logEntries[2]), #002 and #001;
            // the "000" format pads to three digits but does not truncate, so entry 1234 prints as
            // #1234. A null array gives a header-only file.
            if (logEntries != null)
            {
                // Añade las entradas de log
                for (int i = logEntries.Length; i >= 1; i--)
                {
                    fileLines += "#" + i.ToString("000");
                    fileLines += " -> ";
                    fileLines += logEntries[i - 1].DateTime.ToString();
                    fileLines += " -> ";
                    fileLines += logEntries[i - 1].EntryText;
                    fileLines += Environment.NewLine;
                    linesCount++;

                    // Stops once MAX_LOG_WRITE_TO_FILE_SIZE lines are written. Because the walk
                    // starts at the end of the array, it is the lowest-indexed entries that get
                    // left out.
                    if (linesCount >= MAX_LOG_WRITE_TO_FILE_SIZE)
                        break;  // break if file kind go over limit
                }
            }

            // Overwrites any existing file. This call is outside the try, so an I/O failure here
            // reaches the caller.
            File.WriteAllText(filePath, fileLines);

            // Counts exported entries only; header lines are not included.
            return linesCount;
        }

        /// <summary>
        /// Subscribed to fileTransfer.fileTransferResult in the constructor. A firmware-disk write
        /// reports its result code through FirmwareUpdateDoneEvent. A log-disk read parses the
        /// downloaded file and raises ReadLogFileDoneEvent, with a null array on failure. Any other
        /// disk and transfer-type pair is ignored.
        /// </summary>
        void FileTransferResultEventCallback(FileTransferResult transferResult)
        {
            if ((transferResult.disk == DestinationDisk.FW_UPDATE) && (transferResult.type == TransferType.FILE_WRITE))
            {
                if (FirmwareUpdateDoneEvent != null)
                {
                    FirmwareUpdateDoneEvent(transferResult.res);
                }
            }
            else if ((transferResult.disk == DestinationDisk.DEVICE_LOG) && (transferResult.type == TransferType.FILE_READ))
            {
                if (ResultCode.SUCCESS == transferResult.res)
                {
                    // Parsed with no try, so a read error in DeserializeLogEntries propagates out
                    // of this callback into the file-transfer code.
                    LogEntry[]? logFileEntries = DeserializeLogEntries(transferResult.localFilePath);
                    this.ReadLogFileDoneEvent?.Invoke(logFileEntries, ResultCode.SUCCESS);
                }
                else
                {
                    this.ReadLogFileDoneEvent?.Invoke(null, transferResult.res);
                }
            }
        }

        /// <summary>
        /// Maps a raw log code to text in SelectedLanguage. Accepted ranges are 1..36 for events,
        /// 1001..1052 for simple errors, 10001..10006 for indexed errors, and 0xFFFF as the
        /// invalid-entry marker; anything else is reported as unrecognized.
        /// </summary>
        internal static string GetLogEntryText(ushort entryCode, ushort entryIndex)
        {
            string result = string.Empty;

            if ((entryCode > 0) && (entryCode < 37))
            {
                // Uses plain indexers, so a code or language missing from EventDictionary throws
                // KeyNotFoundException. The error ranges use TryGetValue and fall back to text
                // instead.
                result = EventDictionary[(NexoEventCodesEnum)entryCode][SelectedLanguage];
                // Any event text that contains the boot event's text is framed with "=====", which
                // marks device restarts within the log.
                if (result.Contains(EventDictionary[NexoEventCodesEnum.EVENT_DEVICE_BOOT][SelectedLanguage]))
                {
                    result = "===== " + result + " =====";
                }
            }
            else if ((entryCode > 1000) && entryCode < 1053)
            {
                Dictionary<string, string>? entry;
                string? translation;

                if (ErrorDictionary.TryGetValue((NexoErrorCodesEnum)entryCode, out entry) &&
                    entry.TryGetValue(SelectedLanguage, out translation))
                {
                    result = translation;
                }
                else
                {
                    result = "Unrecognized log entry";
                }
            }
            else if ((entryCode > 10000) && entryCode < 10007)
            {
                Dictionary<string, string>? entry;
                string? translation;

                if (ErrorDictionary.TryGetValue((NexoErrorCodesEnum)entryCode, out entry) &&
                    entry.TryGetValue(SelectedLanguage, out translation))
                {
                    result = translation;
                }
                else
                {
                    result = "Unrecognized log entry";
                }

                // Every capital X in the text is replaced by the index as at least two digits:
                // index 7 gives "07", 64 gives "64" and 123 gives "123". Index 0 leaves the X in
                // place.
                if (entryIndex > 0)
                {
                    result = result.Replace("X", entryIndex.ToString("00"));
                }
            }
            else if (entryCode == 0xFFFF)
            {
                result = "Invalid Entry";
            }
            else
            {
                result = "Unrecognized log entry";
            }

            return result;
        }

        /// <summary>
        /// Each record is LOG_ENTRY_SIZE bytes. The count is the file length divided by that size,
        /// rounded down, so a trailing partial record is never read; a 100-byte file with 16-byte
        /// records yields 6 entries. The loop reads 16 bytes per record.
        /// </summary>
        public static LogEntry[] DeserializeLogEntries(string filePath)
        {
            // Calculamos cuántas entradas hay
            int numEntries = (int)(new FileInfo(filePath).Length / LogEntry.LOG_ENTRY_SIZE);

            // Reservamos el array de entradas
            var logEntries = new LogEntry[numEntries];

            // FileMode.Open throws if the file is missing. BinaryReader reads the ushort fields
            // little-endian.
            using (BinaryReader reader = new BinaryReader(File.Open(filePath, FileMode.Open)))
            {
                for (int i = 0; i < numEntries; i++)
                {
                    ushort crc = reader.ReadUInt16(); // por ahora, lo ignoramos
                    ushort alignment = reader.ReadUInt16(); // alineación

                    // DateTimeFlash (6 bytes)
                    var dateTimeFlash = new DateTimeFlash();
                    dateTimeFlash.Year = reader.ReadByte();
                    dateTimeFlash.Month = reader.ReadByte();
                    dateTimeFlash.Day = reader.ReadByte();
                    dateTimeFlash.Hour = reader.ReadByte();
                    dateTimeFlash.Minute = reader.ReadByte();
                    dateTimeFlash.Second = reader.ReadByte();

                    // The byte is cast without any range check, so values outside LogEntryTypes
                    // are kept as they are.
                    LogEntryTypes entryTypeEnum = (LogEntryTypes)reader.ReadByte();
                    byte padding = reader.ReadByte();
                    ushort entryCode = reader.ReadUInt16();
                    ushort entryIndex = reader.ReadUInt16();

                    // Text is resolved at parse time, so later changes to SelectedLanguage do not
                    // change entries already built.
                    string entryTxt = GetLogEntryText(entryCode, entryIndex);

                    // Caso especial error desaparecido (se añade sulfijo de resuelto)
                    if ((int)entryTypeEnum == (int)LogEntryTypes.LOG_ENTRY_TYPE_ERROR_OFF)
                    {
                        entryTxt += " (solved)";
                    }

                    // The date comes from DateTimeFlash.ToDateTime, built from the six single-byte
                    // fields read above.
                    logEntries[i] = new LogEntry()
                    {
                        DateTime = dateTimeFlash.ToDateTime(),
                        EntryType = entryTypeEnum,
                        EntryCode = entryCode,
                        EntryIndex = entryIndex,
                        EntryText = entryTxt
                    };
                }
            }

            return logEntries;
        }

        /// <summary>
        /// Reports only whether the file exists. It does not open or read it, so an existing file
        /// returns SUCCESS whatever its content.
        /// </summary>
        public static ResultCode DecodeLogFile(string filePath)
        {
            // Comprueba si el fichero existe
            if (!File.Exists(filePath))
            {
                return ResultCode.ERROR_NOEXIST;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Escapes pipes so they do not split Markdown table cells, and turns CR and LF into spaces
        /// so each row stays on one line: "a|b\nc" becomes "a\|b c". Null and empty input give an
        /// empty string.
        /// </summary>
        private static string _exportMdCell(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            return text.Replace("|", "\\|").Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>
        /// Writes one table row per code, with English before Spanish to match the header the
        /// caller writes. A language missing from a row's dictionary becomes an empty cell.
        /// </summary>
        private static void _exportMdDictionaryTable(StreamWriter writer, IEnumerable<KeyValuePair<ushort, Dictionary<string, string>>> rows)
        {
            foreach (KeyValuePair<ushort, Dictionary<string, string>> row in rows)
            {
                string es = row.Value.ContainsKey("es") ? row.Value["es"] : string.Empty;
                string en = row.Value.ContainsKey("en") ? row.Value["en"] : string.Empty;
                writer.WriteLine(string.Format("| {0} | {1} | {2} |", row.Key, _exportMdCell(en), _exportMdCell(es)));
            }
        }

        /// <summary>
        /// Writes three Markdown tables sorted by numeric code: every event, then the simple-error
        /// range 1001..1052, then the indexed-error range 10001..10006. These are the same ranges
        /// GetLogEntryText accepts. Error codes outside them do not appear in the file.
        /// </summary>
        public static ResultCode ExportLogDefinitions(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return ResultCode.ERROR_PARAM;
            }

            try
            {
                // Events are cast to ushort and sorted but not filtered, unlike the two error
                // lists.
                IOrderedEnumerable<KeyValuePair<ushort, Dictionary<string, string>>> events = EventDictionary
                    .Select(kvp => new KeyValuePair<ushort, Dictionary<string, string>>((ushort)kvp.Key, kvp.Value))
                    .OrderBy(r => r.Key);

                IOrderedEnumerable<KeyValuePair<ushort, Dictionary<string, string>>> simpleErrors = ErrorDictionary
                    .Select(kvp => new KeyValuePair<ushort, Dictionary<string, string>>((ushort)kvp.Key, kvp.Value))
                    .Where(r => r.Key > 1000 && r.Key < 1053)
                    .OrderBy(r => r.Key);

                IOrderedEnumerable<KeyValuePair<ushort, Dictionary<string, string>>> indexedErrors = ErrorDictionary
                    .Select(kvp => new KeyValuePair<ushort, Dictionary<string, string>>((ushort)kvp.Key, kvp.Value))
                    .Where(r => r.Key > 10000 && r.Key < 10007)
                    .OrderBy(r => r.Key);

                // append: false below replaces any existing file. The UTF-8 byte-order mark is
                // emitted so the accented Spanish headings decode correctly in editors that do not
                // assume UTF-8.
                UTF8Encoding utf8WithBom = new UTF8Encoding(encoderShouldEmitUTF8Identifier: true);
                using (StreamWriter writer = new StreamWriter(filePath, append: false, encoding: utf8WithBom))
                {
                    writer.WriteLine("# Listado de entradas de log NEXO");
                    writer.WriteLine();
                    writer.WriteLine("Generado desde `nexo_log.cs` (DLL TelteTor). Códigos numéricos alineados con `log_codes.h` del firmware.");
                    writer.WriteLine();

                    writer.WriteLine("## Eventos");
                    writer.WriteLine();
                    writer.WriteLine("| Código | Descripción (EN) | Descripción (ES) |");
                    writer.WriteLine("|--------|------------------|------------------|");
                    _exportMdDictionaryTable(writer, events);
                    writer.WriteLine();

                    writer.WriteLine("## Fallos (códigos simples)");
                    writer.WriteLine();
                    writer.WriteLine("| Código | Descripción (EN) | Descripción (ES) |");
                    writer.WriteLine("|--------|------------------|------------------|");
                    _exportMdDictionaryTable(writer, simpleErrors);
                    writer.WriteLine();

                    writer.WriteLine("## Fallos indexados");
                    writer.WriteLine();
                    writer.WriteLine("En runtime, **X** es el índice del dispositivo (1..64).");
                    writer.WriteLine();
                    writer.WriteLine("| Código | Descripción (EN) | Descripción (ES) |");
                    writer.WriteLine("|--------|------------------|------------------|");
                    _exportMdDictionaryTable(writer, indexedErrors);
                }

                return ResultCode.SUCCESS;
            }
            catch (System.Exception)
            {
                // Any exception, including one raised partway through writing, collapses into a
                // plain ERROR with no detail passed to the caller.
                return ResultCode.ERROR;
            }
        }

        public static string Version
        {
            get 
            {
                // Falls back to the "<unknown>" text when the assembly carries no version.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "<unknown>";
            }            
        }

        public bool ConnectionOpen
        {
            get 
            {
                return connected;
            }
        }

        public bool Linked
        {
            get
            {
                return gotLink;
            }
        }

        public bool OnDate
        {
            get 
            {
                // A disconnected device is never reported as up to date, whatever dataVersion
                // still holds from the last session.
                if (false == connected) return false;
                return dataVersion.OnDate;
            }
            
        }

        public bool CheckItemOnDate(CallaviaDataVersions dataVersionId)
        {
            return dataVersion.CheckOnDate(dataVersionId);
        }

        public CallaviaConfig_t Config
        {
            get 
            { 
                // The copy gets its own PrioNet mask arrays, so editing them leaves the stored
                // config as it is.
                CallaviaConfig_t copy = config;
                copy.prionet = PrioNetConfigSerializer.FromBytes(PrioNetConfigSerializer.ToBytes(config.prionet), 0);
                return copy; 
            }
        }

        public NexoRuntime_t Runtime
        {
            get 
            {
                return runtime; 
            }
            private set
            {
            }

        }

        public evo_system_config EvoSystem
        {
            get 
            { 
                return system; 
            }

            private set
            {
            }
        }

        // Propiedad para obtener la información del test de arranque 
        public TestsResults_t TestsResults
        {
            get
            {
                return testsResults;
            }
            private set
            {

            }
        }

        // Propiedad para obtener la info del proceso de update del firmware
        public FirmwareUpdateStatus_t FirmwareUpdateStatus
        {
            // Reports progress only while a transfer is sending to the firmware disk. Log reads
            // and idle transfers return a zeroed status with an empty path.
            get
            {
                FirmwareUpdateStatus_t result;
                result = new FirmwareUpdateStatus_t();

                if ((TransferStatus.SENDING == fileTransfer.Status) &&
                    (DestinationDisk.FW_UPDATE == fileTransfer.DestinationDisk)){

                    result.active = true;
                    result.progress = fileTransfer.TransferProgress;
                    result.filepath = fileTransfer.LocalFilePath;
                }
                else
                {
                    result.active = false;
                    result.progress = 0;
                    result.filepath = string.Empty;
                }

                return result;
            }
            private set
            {

            }
        }

        // Getter for lastGetLogCommand
        public DateTime LastGetLogCommand 
        { 
            get { return lastGetLogCommand; } 
            set { lastGetLogCommand = value; }
        }

        // Definición del evento OnDate
        public event EventHandler OnDateEvent;

        public event Action<CallaviaDataVersions> OnDateDataVersionEvent;

        // Definición del evento RuntimeStatusFlagsChanged
        public event EventHandler RuntimeStatusFlagsChangedEvent;

        // Definición del evento FirmwareUpdateDone
        public event Action<ResultCode> FirmwareUpdateDoneEvent;

        // Definición del evento ReadLogFileDone
        public event Action<LogEntry[], ResultCode> ReadLogFileDoneEvent;

        // Definición del evento RTCBaseTimeReceived
        public event Action<DateTime> DateTimeReceivedEvent;
        
        // Definición del evento RuntimeInfoRefresh
        public event EventHandler clusterRuntimeInfoRefreshEvent;

        // Definición del evento vumetersRefresh
        public event EventHandler vumetersRefreshEvent;

        // Definición del evento TalkMonitorRefresh
        public event Action<TalkMonitorRuntimeInfo_t> talkMonitorRefreshEvent;

        public event EventHandler AcsiDiscoveredRuntimeUpdatedEvent;

        /// <summary>
        /// Both locks and the ready signal are for zone audio monitor status requests; none of them
        /// is touched in the code shown here.
        /// </summary>
        private readonly object zoneAudioMonitorStatusRequestLock = new object();
        private readonly object zoneAudioMonitorStatusLock = new object();
        private readonly ManualResetEventSlim zoneAudioMonitorStatusReady = new ManualResetEventSlim(false);

        // Constructor: crea el socket, las colas de comandos y el gestor de ficheros
        public callavia_device()
        {
            // Only allocates state; no socket is opened until Connect.
            socket = new MELDARELSocket();
            setCommandsQueue = new command_queue();
            getCommandsQueue = new command_queue();
            fileSenderQueue = new command_queue();
            getLowPriorityQueue = new command_queue();
            sendEvent = new ManualResetEvent(false);
            connected = false;
            gotLink = false;
            lastCommandNum = 0;
            sendCancellation = new CancellationTokenSource();
            dataVersion = new DataVersionControl_t();
            config = new CallaviaConfig_t();
            runtime = new NexoRuntime_t();
            fileTransfer = new callavia_file_transfer();
            // The transfer object sends its protocol commands through the SendCommand(petition)
            // overload, so they go through the same queues as every other command.
            fileTransfer.fileCommandEvent += SendCommand;
            fileTransfer.fileTransferResult += FileTransferResultEventCallback;
            // Sync for the NEOEVO_SYSTEM data version starts disabled.
            dataVersion.SetSyncEnabled(CallaviaDataVersions.NEOEVO_SYSTEM, false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. With disposing true it closes an open
        /// session, which stops the send task, then closes the socket and sets it to null so a
        /// later Connect creates a new one. The finalizer passes false and releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (connected)
                {
                    Close();
                }

                if (socket != null)
                {
                    socket.Close();
                    socket = null;
                }
            }

            disposed = true;
        }

        ~callavia_device()
        {
            Dispose(false);
        }

        public ResultCode Connect(string ipAddress)
        {
            return Connect(ipAddress, null, DEFAULT_UDP_PORT);
        }

        public ResultCode Connect(string ipAddress, string interfaceName)
        {
            return Connect(ipAddress, interfaceName, DEFAULT_UDP_PORT);
        }

        /// <summary>
        /// Closes any open session, then opens the socket, unicast to ipAddress:udpPort, and starts
        /// the send loop. Success means only that the socket opened; gotLink stays false until the
        /// first valid reply arrives.
        /// </summary>
        public ResultCode Connect(string ipAddress, string interfaceName, ushort udpPort)
        {
            lock (connectLock)
            {
                // Cierra la conexión anterior si la hubiera
                if (connected)
                {
                    Close();
                }

                // Recreates the socket that Dispose set to null, so a disposed instance can still
                // connect again.
                if (socket == null)
                {
                    socket = new MELDARELSocket();
                }

                // A null interfaceName selects the OpenUnicast overload that takes no interface.
                var openResult = (interfaceName != null)
                    ? socket.OpenUnicast(ipAddress, udpPort, interfaceName)
                    : socket.OpenUnicast(ipAddress, udpPort);

                if (openResult == MELDARELSocket.ResultCode.SUCCESS)
                {
                    // connected is set before StartTxRx, so the send loop's connected check lets
                    // its first pass transmit.
                    connectionOpen = DateTime.Now;
                    connected = true;
                    gotLink = false;
                    lastCommandRx = new DateTime(0);
                    StartTxRx();
                    return ResultCode.SUCCESS;
                }

                // On failure the link flags are cleared and no send task is started.
                connected = false;
                gotLink = false;
                lastCommandRx = new DateTime(0);
                return ResultCode.ERROR;
            }
        }

        /// <summary>
        /// Stops the send loop and detaches the arrival handler before closing the socket, so no
        /// send runs against a closed socket. The null-conditional covers a socket already released
        /// by Dispose.
        /// </summary>
        public void Close()
        {
            StopTxRx();
            socket?.Close();
            connected = false;
            gotLink = false;
        }

        /// <summary>
        /// Used for commands raised by the file transfer. highPrio is passed as false, which has no
        /// effect on FILE commands.
        /// </summary>
        private void SendCommand(SendCommandPetition petition)
        {
            SendCommand(petition.commandType, petition.commandCode, petition.payload, false);
        }

        private bool SendCommand(CallaviaCommandTypes cmdType, CallaviaCommands cmdCode, bool highPrio = false)
        {
            return SendCommand(cmdType, cmdCode, null, highPrio);
        }

        /// <summary>
        /// Returns true only when the command was accepted by its queue. When not connected nothing
        /// is queued, and lastCommandNum does not advance.
        /// </summary>
        private bool SendCommand(CallaviaCommandTypes cmdType, CallaviaCommands cmdCode, byte[]? payload, bool highPrio = false)
        {
            bool result = false;

            if (!connected)
            {
                return result;
            }

            // Número de comando entre 1 y 254
            lastCommandNum = (lastCommandNum >= 254) ? (byte)1 : (byte)(lastCommandNum + 1);

            // cmdNum is what OnDataArrival uses to match an ACK to the queued entry. The counter
            // wraps from 254 to 1, so 0 and 255 are never sent: 253, 254, 1, 2 and so on.
            callavia_command command = new callavia_command()
            {
                cmdNum = lastCommandNum,
                cmdType = cmdType,
                cmdCode = (ushort)cmdCode,
                optionFlags = 0,
                payloadSize = (ushort)(payload != null ? payload.Length : 0),
                payload = payload
            };

            try
            {
                // The high-priority GET test must come before the plain GET branch, which would
                // otherwise take every GET. After a successful Add, sendEvent wakes the send loop
                // before its 50 ms wait ends.
                if ((cmdType == CallaviaCommandTypes.CMD_TYPE_GET) && highPrio)
                {
                    if (getCommandsQueue.Add(command.Serialize(), command.cmdNum))
                    {
                        sendEvent.Set();
                        result = true;
                    }
                }
                else if (cmdType == CallaviaCommandTypes.CMD_TYPE_SET)
                {
                    if (setCommandsQueue.Add(command.Serialize(), command.cmdNum))
                    {
                        sendEvent.Set();
                        result = true;
                    }
                }
                else if (cmdType == CallaviaCommandTypes.CMD_TYPE_FILE)
                {
                    if (fileSenderQueue.Add(command.Serialize(), command.cmdNum))
                    {
                        sendEvent.Set();
                        result = true;
                    }
                }
                else if (cmdType == CallaviaCommandTypes.CMD_TYPE_GET)
                {
                    // Low-priority GETs go in with an extra false argument, unlike the other three
                    // queues.
                    if (getLowPriorityQueue.Add(command.Serialize(), command.cmdNum, false))
                    {
                        sendEvent.Set();
                        result = true;
                    }
                }
                else
                {
                    Console.WriteLine("Error en SendCommand: tipo de comando desconocido");
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al enviar el comando: " + ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Shares lastCommandNum with SendCommand. The ping does not go through any queue; the send
        /// loop sends the bytes straight away.
        /// </summary>
        private byte[] BuildNewPingCommand()
        {
            lastCommandNum = (lastCommandNum >= 254) ? (byte)1 : (byte)(lastCommandNum + 1);

            callavia_command command = new callavia_command()
            {
                cmdNum = lastCommandNum,
                cmdType = CallaviaCommandTypes.CMD_TYPE_GET,
                cmdCode = (ushort)CallaviaCommands.CMD_GET_PING,
                optionFlags = 0,
                payloadSize = 0,
                payload = null
            };

            return command.Serialize();
        }

        /// <summary>
        /// The loop is given the current token, which StopTxRx replaces after each stop, so a new
        /// session never starts with a cancelled token.
        /// </summary>
        private void StartTxRx()
        {
            sendTask = Task.Run(() => SendCommandsThread(sendCancellation.Token));

            if (socket != null)
            {
                socket.DataArrival += OnDataArrival;
            }
        }

        /// <summary>
        /// Cancel alone would leave the loop blocked in WaitOne for up to 50 ms, so sendEvent is
        /// set to wake it. Wait then blocks until the loop has left its current sleep. The handler
        /// is removed so a later StartTxRx does not attach it twice.
        /// </summary>
        private void StopTxRx()
        {
            sendCancellation.Cancel();
            sendEvent.Set();
            sendTask?.Wait();
            sendCancellation.Dispose();
            sendCancellation = new CancellationTokenSource();

            if (socket != null)
            {
                socket.DataArrival -= OnDataArrival;
            }
        }

        // Hilo de envío: prioriza SET, GET prioritarios, ping, ficheros y GET de baja prioridad
        private void SendCommandsThread(CancellationToken cancellationToken)
        {
            int retries;
            byte[]? commandBytes = null;

            while (!cancellationToken.IsCancellationRequested)
            {
                // Waits for a SendCommand signal or 50 ms, whichever comes first, then rearms the
                // event for the next pass.
                sendEvent.WaitOne(50);
                sendEvent.Reset();

                int extraDelay = 0;

                try
                {
                    // A SET head that has reached MAX_TX_RETRIES is dropped unsent, and the pass
                    // falls through to the lower-priority sources.
                    if (setCommandsQueue.TryPeek(out commandBytes, out retries) && retries >= MAX_TX_RETRIES)
                    {
                        setCommandsQueue.RemoveLast();
                        commandBytes = null;
                    }

                    if (commandBytes == null && getCommandsQueue.TryPeek(out commandBytes))
                    {
                        getCommandsQueue.RemoveLast();
                    }

                    if (commandBytes == null)
                    {
                        // The choice between PING_INTERVAL_LINK_ms and PING_INTERVAL_NOLINK_ms
                        // depends on whether the link is currently up.
                        int pingInterval = gotLink ? PING_INTERVAL_LINK_ms : PING_INTERVAL_NOLINK_ms;
                        if ((DateTime.Now - lastSentPing).TotalMilliseconds >= pingInterval)
                        {
                            commandBytes = BuildNewPingCommand();
                            lastSentPing = DateTime.Now;
                        }
                    }

                    // When the FILE head reaches MAX_TX_RETRIES_FOR_FILE_TRANSFER it is dropped
                    // and the transfer is told of a timeout. The 75 ms extra delay applies in both
                    // cases, so file commands are sent more slowly than the others.
                    if (commandBytes == null && fileSenderQueue.TryPeek(out commandBytes, out retries))
                    {
                        if (retries >= MAX_TX_RETRIES_FOR_FILE_TRANSFER)
                        {
                            Console.WriteLine("Número maximo de reintentos de envio de comando FILE alcanzado");
                            fileSenderQueue.RemoveLast();
                            fileTransfer.NotifyTrasferTimeout();
                            commandBytes = null;
                        }
                        extraDelay = 75;
                    }

                    if (commandBytes == null && getLowPriorityQueue.TryPeek(out commandBytes, out retries))
                    {
                        getLowPriorityQueue.RemoveLast();
                    }

                    // Checked again here because Close can clear connected while a pass is
                    // running.
                    if (connected && commandBytes != null)
                    {
                        socket.Send(commandBytes);
                        lastCommandTx = DateTime.Now;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error al enviar comando: " + ex.Message);
                }
                finally
                {
                    // Se pierde el enlace si no se recibe nada en 3 segundos
                    if (gotLink && (DateTime.Now - lastCommandRx).TotalMilliseconds >= LINK_TIMEOUT_ms)
                    {
                        // Set back to true only by OnDataArrival, so the link stays down until a
                        // valid datagram arrives.
                        gotLink = false;
                    }
                }

                // The pause between passes is TX_COMMAND_INTEVAL_ms, plus 75 ms after a FILE pass.
                // Cancellation is seen only at the top of the loop, after this sleep.
                Thread.Sleep(TX_COMMAND_INTEVAL_ms + extraDelay);
            }
        }

        /// <summary>
        /// Datagrams that fail to deserialize are dropped and leave the link state alone. Any valid
        /// datagram, of any type, refreshes lastCommandRx and sets gotLink.
        /// </summary>
        private void OnDataArrival(byte[] data)
        {
            callavia_command received = new callavia_command();

            if (received.Deserialize(data))
            {
                lastCommandRx = DateTime.Now;
                gotLink = true;

                if (received.cmdType == CallaviaCommandTypes.CMD_TYPE_ACK)
                {
                    // An ACK's payload holds the header of the command it acknowledges. Both the
                    // declared size and the actual payload length must cover a full header before
                    // it is parsed.
                    if ((received.payloadSize >= callavia_command.HEADER_SIZE) && (received.payload?.Length >= callavia_command.HEADER_SIZE))
                    {
                        callavia_command acked = new callavia_command(received.payload);

                        if (acked.cmdType == CallaviaCommandTypes.CMD_TYPE_SET)
                        {
                            // Removes the queued SET by cmdNum, which ends its resends in the send
                            // loop. ACKs for GET commands remove nothing, because GETs already
                            // left their queue when sent.
                            setCommandsQueue.Remove(acked.cmdNum);
                        }
                        else if (acked.cmdType == CallaviaCommandTypes.CMD_TYPE_FILE)
                        {
                            fileSenderQueue.Remove(acked.cmdNum);
                            // A data ACK of at least 18 bytes passes bytes 14..17 to the file
                            // transfer, read in the machine's byte order by BitConverter.
                            if ((acked.cmdCode == (ushort)CallaviaCommands.CMD_FILE_DATA) && (received.payloadSize >= 18))
                            {
                                fileTransfer.ReceivedDataAck(BitConverter.ToUInt32(received.payload, 14));
                            }
                        }
                    }
                }
                else if (received.cmdType == CallaviaCommandTypes.CMD_TYPE_GET)
                {
                    ProcessGetCommand(ref received);
                }
                else if (received.cmdType == CallaviaCommandTypes.CMD_TYPE_FILE)
                {
                    fileTransfer.ReceivedFileCommand((CallaviaCommands)received.cmdCode, received.payload, received.payloadSize);
                }
            }
        }
    }
}
