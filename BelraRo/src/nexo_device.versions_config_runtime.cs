/*
 * Holds shared lookup data and value types for callavia_device: a list of module names, English
 * and Spanish texts keyed by event and error code, a tracker that compares data-version numbers
 * reported by the device with locally held ones, and containers for configuration and runtime
 * state. The tracker takes device versions through PushDevDataVersions and local versions through
 * PushDLLDataVersion. A push that returns true, and every SetSyncEnabled call, reruns
 * UpdateOnDateStatus, which recomputes one on-date flag across sixteen slots and records a
 * one-shot event when that flag turns true. CheckOnDateEventOccurred reads and clears that event.
 * The dictionaries and errorDataVersion are static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Text.Json.Serialization;
using BelraRo;
using static System.Net.Mime.MediaTypeNames;

namespace BelraRo
{
    public partial class callavia_device : IDisposable
    {
        /* Modules returned de send_message parser or module_data_available()*/
        public static readonly string[] MODULES =
        new string[]{
            "Device",
            "Network",
            "Audio",
            "ACSInet",
            "Ptp",
            "GPIO cfg",
            "ACSI bus",
            "Serial port",
            "ACSINet HUB",
            "Power",
            "Eq",
            "PrioNet"};

        /// <summary>
        /// This is a static mutable list shared by every callavia_device instance and every thread;
        /// access to it is not synchronised here.
        /// </summary>
        public static List<CallaviaDataVersions> errorDataVersion = new List<CallaviaDataVersions>();
        /// <summary>
        /// Maps each listed event code to its display text, keyed by language: every entry has
        /// exactly an "en" and an "es" text. Reading a code that is not listed with the indexer
        /// throws KeyNotFoundException, so use TryGetValue where the code comes from the device.
        /// The readonly modifier only stops the field being reassigned; the dictionary contents can
        /// still be changed.
        /// </summary>
        internal static readonly Dictionary<NexoEventCodesEnum, Dictionary<string, string>> EventDictionary = new Dictionary<NexoEventCodesEnum, Dictionary<string, string>>
    {
        #region EventDictionary

       {NexoEventCodesEnum.EVENT_DEVICE_BOOT, new Dictionary<string, string>() { { "en", "Device boot" },{ "es", "Arranque del dispositivo" } } },
       {NexoEventCodesEnum.EVENT_ERRORS_RESET, new Dictionary<string, string>() { { "en", "Device errors have been reset" },{ "es", "Reseteo de los errores del equipo" } } },
       { NexoEventCodesEnum.EVENT_LOG_CLEARED, new Dictionary<string, string>() { { "en", "Log has been cleared" }, { "es", "Borrado del log" } } },
       { NexoEventCodesEnum.EVENT_FIRMWARE_UPDATED, new Dictionary<string, string>() { { "en", "Firmware has been updated" }, { "es", "Firmware actualizado" } } },
       { NexoEventCodesEnum.EVENT_DEV_FACTORY_RESET, new Dictionary<string, string>() { { "en", "Factory reset has been done" }, { "es", "Factory reset" } } },
       { NexoEventCodesEnum.EVENT_FLASH_FAT_FORMAT_DONE, new Dictionary<string, string>() { { "en", "Internal flash memory has been formatted to FAT" }, { "es", "Formateada la memoria flash" } } },
       { NexoEventCodesEnum.EVENT_BOOT_HARD_RESET, new Dictionary<string, string>() { { "en", "Boot-Factory reset has been done" }, { "es", "Factory reset realizado al arranque del equipo" } } },
       { NexoEventCodesEnum.FREE_NOT_USED_1, new Dictionary<string, string>() { { "en", "Not used" }, { "es", "Sin uso" } } },
       { NexoEventCodesEnum.EVENT_FLASH_MEM_INIT_WARNING, new Dictionary<string, string>() { { "en", "Flash memory initialization warning" }, { "es", "Warning de arranque de la memoria flash" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Wakeup, new Dictionary<string, string>() { { "en", "Device boot (reason: Low-leakage wakeup reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio por baja fuga)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Lvd, new Dictionary<string, string>() { { "en", "Device boot (reason: Low-voltage detect reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio por detección de baja tensión)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Loc, new Dictionary<string, string>() { { "en", "Device boot (reason: Loss of clock reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio por pérdida del reloj)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Lol, new Dictionary<string, string>() { { "en", "Device boot (reason: Loss of lock reset)" }, { "es", "Arranque del dispositivo (razón: reinicio por pérdida de sincronización)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Wdog, new Dictionary<string, string>() { { "en", "Device boot (reason: Watchdog reset)" }, { "es", "Arranque del dispositivo (razón: Watchdog reset)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Pin, new Dictionary<string, string>() { { "en", "Device boot (reason: External pin reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio del pin externo)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Por, new Dictionary<string, string>() { { "en", "Device boot (reason: Power on reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio al encender)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Jtag, new Dictionary<string, string>() { { "en", "Device boot (reason: JTAG generated reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio generado por JTAG)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Lockup, new Dictionary<string, string>() { { "en", "Device boot (reason: Core lock up reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio por bloqueo del core)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Sw, new Dictionary<string, string>() { { "en", "Device boot (reason: Software reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio del software)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Mdmap, new Dictionary<string, string>() { { "en", "Device boot (reason: MDM-AP device reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio del dispositivo MDM-AP)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_Temp_sensor, new Dictionary<string, string>() { { "en", "Device boot (reason: Temperature sensor reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio del sensor de temperatura)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_CSU, new Dictionary<string, string>() { { "en", "Device boot (reason: csu_reset_b input)" }, { "es", "Arranque del dispositivo (motivo: reinicio por entrada csu_reset_b)" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_BOOT_IPP_USER, new Dictionary<string, string>() { { "en", "Device boot (reason: ipp_user_reset_b qualified reset)" }, { "es", "Arranque del dispositivo (motivo: reinicio por ipp_user_reset_b)" } } },
       { NexoEventCodesEnum.EVENT_USER_LOGOUT, new Dictionary<string, string>() { { "en", "User logout" }, { "es", "Usuario des-logueado" } } },
       { NexoEventCodesEnum.EVENT_USER_LOGGED_AS_L2, new Dictionary<string, string>() { { "en", "User L2 logged" }, { "es", "Usuario logueado con L2" } } },
       { NexoEventCodesEnum.EVENT_USER_LOGGED_AS_L3, new Dictionary<string, string>() { { "en", "User L3 logged" }, { "es", "Usuario logueado con L3" } } },
       { NexoEventCodesEnum.EVENT_USER_LOGGED_AS_L4, new Dictionary<string, string>() { { "en", "User L4 logged" }, { "es", "Usuario logueado con L4" } } },
       { NexoEventCodesEnum.EVENT_USER_LOGGED_AS_L5, new Dictionary<string, string>() { { "en", "User L5 logged" }, { "es", "Usuario logueado con L5" } } },
       { NexoEventCodesEnum.EVENT_ACSI_POWER_TRY_REARM, new Dictionary<string, string>() { { "en", "Try to rearm ACSI Power" }, { "es", "Intento de rearme de la alimentación del bus ACSI" } } },
       { NexoEventCodesEnum.EVENT_SYSTEM_UNLINK, new Dictionary<string, string>() { { "en", "Device has been unlink from its former system" }, { "es", "Desvinculado el equipo del sistema al que pertenecía" } } },
       { NexoEventCodesEnum.EVENT_DEVICE_CONFIG_IMPORTED, new Dictionary<string, string>() { { "en", "Device configuration has been imported" }, { "es", "Se ha importado la configuración del dispositivo" } } },
       { NexoEventCodesEnum.EVENT_DATE_SET_BY_USER, new Dictionary<string, string>() { { "en", "System's date has been set by user" }, { "es", "Se ha establecido de forma manual la fecha del equipo" } } },
            { NexoEventCodesEnum.EVENT_TIME_SET_BY_USER, new Dictionary<string, string>() { { "en", "System's time has been set by user" }, { "es", "Se ha establecido de forma manual la hora del equipo" } } },
       { NexoEventCodesEnum.EVENT_DATETIME_LOST, new Dictionary<string, string>() { { "en", "System's date-time has been lost" }, { "es", "Pérdida de la fecha y hora del equipo" } } },
       { NexoEventCodesEnum.EVENT_NETWORK_CONFIG_CHANGED, new Dictionary<string, string>() { { "en", "Device's network configuration changed" }, { "es", "Cambio en la configuración de red del equipo" } } },
       { NexoEventCodesEnum.EVENT_INVALID_DATETIME, new Dictionary<string, string>() { { "en", "Invalid date/time" }, { "es", "Fecha/hora inválida" } } }
        #endregion

        };

        /// <summary>
        /// Same layout as EventDictionary, for error codes: every entry carries an "en" and an "es"
        /// text. The texts for the codes ending in _X contain a literal 'X' as written, and nothing
        /// in this file replaces it. An unlisted code read with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<NexoErrorCodesEnum, Dictionary<string, string>> ErrorDictionary = new Dictionary<NexoErrorCodesEnum, Dictionary<string, string>>
{
        {NexoErrorCodesEnum.ERROR_WATCHDOG_RESET, new Dictionary<string, string>() { { "en", "Unexpected watchdog reset occurred" }, { "es", "Reinicio por watchdog" } } },
        { NexoErrorCodesEnum.ERROR_EXPANSOR, new Dictionary<string, string>() { { "en", "Expander chip error on main board" }, { "es", "Error de comunicación con el expansor de la placa base" } } },
        { NexoErrorCodesEnum.ERROR_ADAU, new Dictionary<string, string>() { { "en", "Error on ADAU-DSP" }, { "es", "Error ADAU placa base" } } },
        { NexoErrorCodesEnum.ERROR_PHY_ETHERNET, new Dictionary<string, string>() { { "en", "Error on ethernet-phy module" }, { "es", "Error módulo phy ethernet" } } },
        { NexoErrorCodesEnum.ERROR_EXTERNAL_ADC, new Dictionary<string, string>() { { "en", "Error on external ADC converter" }, { "es", "Error en el conversor ADC externo" } } },
        { NexoErrorCodesEnum.ERROR_EXTERNAL_DAC, new Dictionary<string, string>() { { "en", "Error on external DAC converter" }, { "es", "Error en el conversor DAC externo" } } },
        { NexoErrorCodesEnum.ERROR_ETH_READING_MAC, new Dictionary<string, string>() { { "en", "MAC reading error" }, { "es", "Error al leer la MAC" } } },
        { NexoErrorCodesEnum.ERROR_DEV_CONFIG_LOST, new Dictionary<string, string>() { { "en", "Device configuration lost (unable to recover)" }, { "es", "Error al recuperar la configuración del dispositivo" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_CONFIG_LOST, new Dictionary<string, string>() { { "en", "ACSI configuration lost (unable to recover)" }, { "es", "Error al recuperar la configuración ACSI" } } },
        { NexoErrorCodesEnum.ERROR_ETH_CONFIG_LOST, new Dictionary<string, string>() { { "en", "Ethernet configuration lost (unable to recover)" }, { "es", "Error al recuperar la configuración Ethernet" } } },
        { NexoErrorCodesEnum.ERROR_SAFE_MODE_ACTIVE, new Dictionary<string, string>() { { "en", "Safe-mode active" }, { "es", "Modo safe-mode activo" } } },
        { NexoErrorCodesEnum.ERROR_SD_CARD, new Dictionary<string, string>() { { "en", "Error on SD card" }, { "es", "Error tarjeta SD" } } },
        { NexoErrorCodesEnum.ERROR_FLASH_MEMORY, new Dictionary<string, string>() { { "en", "Error on internal flash spi-memory" }, { "es", "Error memoria flash" } } },
        { NexoErrorCodesEnum.ERROR_FLASH_CONF_DATA_CORRUPT, new Dictionary<string, string>() { { "en", "Internal flash spi-memory data corrupt" }, { "es", "Error corrupción datos almacenados en flash" } } },
        { NexoErrorCodesEnum.ERROR_USB_HOST_PORT, new Dictionary<string, string>() { { "en", "Error on USB host port" }, { "es", "Error puerto host USB" } } },
        { NexoErrorCodesEnum.ERROR_USB_HOST_INVALID, new Dictionary<string, string>() { { "en", "Invalid USB host format" }, { "es", "Error formato puerto host USB" } } },
        { NexoErrorCodesEnum.ERROR_DATETIME_INVALID, new Dictionary<string, string>() { { "en", "Error date-time not valid" }, { "es", "Error fecha-hora inválida" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_SINGLE_1_POWER, new Dictionary<string, string>() { { "en", "ACSI bus power fault (port 1)" }, { "es", "Fallo alimentación bus ACSI (puerto 1)" } } },
        { NexoErrorCodesEnum.ERROR_DEV_CONFIG_WRITTING, new Dictionary<string, string>() { { "en", "Error occurred when writing device configuration" }, { "es", "Error al escribir la configuración de dispositivo" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_CONFIG_WRITTING, new Dictionary<string, string>() { { "en", "Error occurred when writing ACSI configuration" }, { "es", "Error al escribir la configuración ACSI" } } },
        { NexoErrorCodesEnum.ERROR_ETH_CONFIG_WRITTING, new Dictionary<string, string>() { { "en", "Error occurred when writing Ethernet configuration" }, { "es", "Error al escribir la configuración Ethernet" } } },
        { NexoErrorCodesEnum.ERROR_SYSTEM_LINK, new Dictionary<string, string>() { { "en", "Error system link" }, { "es", "Error de conexión del sistema" } } },
        { NexoErrorCodesEnum.ERROR_ACSINET_RX_AUDIO_LINK, new Dictionary<string, string>() { { "en", "ACSINet RX audio link error" }, { "es", "Error enlace audio recibido desde ACSINet" } } },
        { NexoErrorCodesEnum.ERROR_EN54_POWER, new Dictionary<string, string>() { { "en", "Error EN54 power supply" }, { "es", "Error de alimentación EN54" } } },
        { NexoErrorCodesEnum.ERROR_LINK_ACSINET_RECEIVER, new Dictionary<string, string>() { { "en", "ACSINet Receiver link error" }, { "es", "Error de enlace con el receptor ACSINet" } } },
        { NexoErrorCodesEnum.ERROR_USER_BUTTONS, new Dictionary<string, string>() { { "en", "Error in one of the buttons" }, { "es", "Error en alguno de los botones" } } },
        { NexoErrorCodesEnum.ERROR_DATETIME_LOST, new Dictionary<string, string>() { { "en", "Error of loss of date and time of the device" }, { "es", "Error de pérdida de la fecha y hora del equipo" } } },
        { NexoErrorCodesEnum.ERROR_I2C_RTC, new Dictionary<string, string>() { { "en", "Error in the I2C communication from the external RTC" }, { "es", "Error en la comunicación I2C desde el RTC externo" } } },
        { NexoErrorCodesEnum.ERROR_I2C_uRTC, new Dictionary<string, string>() { { "en", "Error in I2C communication from internal RTC" }, { "es", "Error en la comunicación I2C desde el RTC interno" } } },
        { NexoErrorCodesEnum.ERROR_INVALID_DATETIME, new Dictionary<string, string>() { { "en", "Error invalid date/time" }, { "es", "Error fecha/hora inválida" } } },
        { NexoErrorCodesEnum.ERROR_LINK_ACSINET_HUB, new Dictionary<string, string>() { { "en", "ACSINet Cluster link error" }, { "es", "Error de enlace Cluster ACSINet" } } },
        { NexoErrorCodesEnum.ERROR_ETH_OVERFLOW, new Dictionary<string, string>() { { "en", "Ethernet traffic overflow error" }, { "es", "Error de sobrecarga de tráfico ethernet" } } },
        { NexoErrorCodesEnum.ERROR_COLLISION_ACSINET_HUB, new Dictionary<string, string>() { { "en", "ACSINet Cluster HUB ID collision error" }, { "es", "Error de colisión de ID entre HUBs del Cluster ACSINet" } } },
        { NexoErrorCodesEnum.ERROR_PRIONET_LINK_ERROR, new Dictionary<string, string>() { { "en", "PrioNet link error" }, { "es", "Error de enlace PrioNet" } } },
        { NexoErrorCodesEnum.ERROR_PTP_LINK_ERROR, new Dictionary<string, string>() { { "en", "PTP link error" }, { "es", "Error de enlace PTP" } } },
        { NexoErrorCodesEnum.ERROR_RUNTIME_ETHERNET, new Dictionary<string, string>() { { "en", "Software ethernet error" }, { "es", "Error en el software de ethernet" } } },
        { NexoErrorCodesEnum.ERROR_ENET_RUNTIME_RX, new Dictionary<string, string>() { { "en", "Ethernet reception error" }, { "es", "Error en la recepción ethernet" } } },
        { NexoErrorCodesEnum.ERROR_HUB_LICENSE_NOT_FOUND, new Dictionary<string, string>() { { "en", "NEXO-HUB license not found error" }, { "es", "Error licencia NEXO-HUB no encontrada" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_LINK_X, new Dictionary<string, string>() { { "en", "Link error with ACSI device 'X'" }, { "es", "Error enlace con dispositivo ACSI 'X'" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_LOCAL_X, new Dictionary<string, string>() { { "en", "Noise on communication with ACSI device 'X'" }, { "es", "Error ruido en comunicaciones con dispositivo ACSI 'X'" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_EMIC_X, new Dictionary<string, string>() { { "en", "EMIC error on ACSI device 'X'" }, { "es", "Error micrófono EMG en dispositivo ACSI 'X'" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_DEV_ACSINET_CLUSTER_SENDER_X, new Dictionary<string, string>() { { "en", "ACSI device error in Cluster Sender 'X'" }, { "es", "Error en dispositivo ACSI del Cluster Sender 'X'" } } },
        { NexoErrorCodesEnum.ERROR_PWR_ACSINET_CLUSTER_SENDER_X, new Dictionary<string, string>() { { "en", "Power fault in Cluster Sender 'X'" }, { "es", "Fallo de alimentación en Cluster Sender 'X'" } } },
        { NexoErrorCodesEnum.ERROR_SYSLINK_ACSINET_CLUSTER_RECEIVER_X, new Dictionary<string, string>() { { "en", "ACSINet Cluster link error with system 'X'" }, { "es", "Error de enlace del Cluster ACSINet con el sistema 'X'" } } },
        { NexoErrorCodesEnum.ERROR_PWR_LOCAL_POE, new Dictionary<string, string>() { { "en", "PoE power input fault" }, { "es", "Fallo de alimentación PoE" } } },
        { NexoErrorCodesEnum.ERROR_PWR_LOCAL_JACK, new Dictionary<string, string>() { { "en", "Main power input fault" }, { "es", "Fallo de alimentación entrada principal" } } },
        { NexoErrorCodesEnum.ERROR_PWR_LOCAL_CHARGER, new Dictionary<string, string>() { { "en", "Emergency power input fault" }, { "es", "Fallo de alimentación entrada de emergencia" } } },
        { NexoErrorCodesEnum.ERROR_EPS_MAINS, new Dictionary<string, string>() { { "en", "EPS main power fault" }, { "es", "Fallo EPS alimentación principal" } } },
        { NexoErrorCodesEnum.ERROR_EPS_CHARGER, new Dictionary<string, string>() { { "en", "EPS charger power fault" }, { "es", "Fallo EPS alimentación cargador" } } },
        { NexoErrorCodesEnum.ERROR_EPS_BATT, new Dictionary<string, string>() { { "en", "EPS battery power fault" }, { "es", "Fallo EPS alimentación batería" } } },
        { NexoErrorCodesEnum.ERROR_EPS_MAINS_LINK, new Dictionary<string, string>() { { "en", "EPS mains link fault" }, { "es", "Fallo de enlace EPS Red principal" } } },
        { NexoErrorCodesEnum.ERROR_EPS_CHARGER_LINK, new Dictionary<string, string>() { { "en", "EPS charger link fault" }, { "es", "Fallo de enlace EPS Cargador" } } },
        { NexoErrorCodesEnum.ERROR_EPS_BATT_LINK, new Dictionary<string, string>() { { "en", "EPS battery link fault" }, { "es", "Fallo de enlace EPS Batería" } } },
        { NexoErrorCodesEnum.ERROR_NEOEVO_SYS_CONFIG_LOST, new Dictionary<string, string>() { { "en", "Error of loss of system configuration" }, { "es", "Error de pérdida configuración de sistema" } } },
        { NexoErrorCodesEnum.ERROR_NEOEVO_SYS_CONFIG_WRITTING, new Dictionary<string, string>() { { "en", "Error occurred when writing system configuration" }, { "es", "Error al escribir la configuración de sistema" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_PORT_2A_POWER, new Dictionary<string, string>() { { "en", "ACSI bus power fault (port 2A)" }, { "es", "Fallo alimentación bus ACSI (puerto 2A)" } } },
        { NexoErrorCodesEnum.ERROR_ACSI_PORT_2B_POWER, new Dictionary<string, string>() { { "en", "ACSI bus power fault (port 2B)" }, { "es", "Fallo alimentación bus ACSI (puerto 2B)" } } },
        { NexoErrorCodesEnum.ERROR_LINK_ACSIv1_GATEWAY, new Dictionary<string, string>() { { "en", "ACSIv1 gateway link error" }, { "es", "Error de enlace de la pasarella ACSIv1" } } }

};


        #region DataVersionControl
        /// <summary>
        /// Tracks sixteen data-version slots, indexed by casting a CallaviaDataVersions value. For
        /// each slot it holds the version reported by the device (DEV), the version held locally
        /// (DLL) and whether that slot is checked at all. It also keeps one combined on-date flag
        /// plus a one-shot event for the moment that flag turns true. Because this is a struct, a
        /// copy shares the three arrays with the original but gets its own copies of the two status
        /// booleans.
        /// </summary>
        private struct DataVersionControl_t
        {
            /// <summary>
            /// Size of all three arrays. CallaviaDataVersions values are cast straight to indices, so
            /// ids must stay below this.
            /// </summary>
            private const int LEN = 16;

            /// <summary>
            /// A slot whose flag is false always counts as on date in CheckOnDate. The array is
            /// public, so writing it directly does not recompute onDateStatus; SetSyncEnabled does.
            /// </summary>
            public bool[] SyncEnabled;
            /// <summary>
            /// Local versions per slot. The value is -1 until PushDLLDataVersion stores a byte,
            /// which puts it in 0..255.
            /// </summary>
            public int[] DLL;
            /// <summary>
            /// Device-reported versions per slot. The value is -1 until the first
            /// PushDevDataVersions call; after that it is always 0..255. Any value of 0 or below
            /// counts as on date.
            /// </summary>
            public int[] DEV;

            /// <summary>
            /// Cached result of the last UpdateOnDateStatus run. It starts false, even though a
            /// fresh instance would compute true because every DEV slot is -1, and it stays false
            /// until something triggers a recompute.
            /// </summary>
            private bool onDateStatus;
            /// <summary>
            /// Set only when onDateStatus goes from false to true. It is cleared by
            /// CheckOnDateEventOccurred, or by the next update.
            /// </summary>
            private bool onDateEventOccurred;

            /// <summary>
            /// Returns the cached flag without recomputing it, so the value reflects state as of
            /// the last UpdateOnDateStatus run.
            /// </summary>
            public bool OnDate { get => onDateStatus; }

            /// <summary>
            /// A parameterless struct constructor only runs on an explicit new.
            /// default(DataVersionControl_t) leaves all three arrays null, and every push or check
            /// on such a value then throws NullReferenceException.
            /// </summary>
            public DataVersionControl_t()
            {
                this.onDateStatus = false;
                this.onDateEventOccurred = false;

                // Every slot starts with sync checking enabled.
                this.SyncEnabled = Enumerable.Repeat(true, LEN).ToArray();
                // -1 marks a version that has not been received yet. Pushed values come from bytes
                // and can never be -1, so the first device push always reports a change.
                this.DLL = Enumerable.Repeat(-1, LEN).ToArray();
                this.DEV = Enumerable.Repeat(-1, LEN).ToArray();
                this.onDateStatus = false;
            }

            /* Returns true if the onDate event has occurred andhas not been read before
             * It clears the onDateEventOccurred so returns true only once per event
             */
            public bool CheckOnDateEventOccurred()
            {
                // Read-and-clear: a second call without a new transition returns false.
                if (this.onDateEventOccurred)
                {
                    this.onDateEventOccurred = false;
                    // The event flag is only set while onDateStatus is true, and it is cleared
                    // whenever onDateStatus becomes false, so this returns true.
                    return this.onDateStatus;
                }
                // No transition is pending.
                return false;
            }

            /* Actualiza DEV versiones de datos (DATA_VERSIONS 156), recibidas del dispositivo.
             
             No actualiza valores DEV que no cambian respecto a anteriores input
             */
            public bool PushDevDataVersions(byte[] dataVerArray)
            {
                // Null or empty input leaves DEV untouched and reports no change, so no status
                // update runs.
                if (dataVerArray == null) return false;
                if (dataVerArray.Length == 0) return false;

                // Uses the whole array starting at offset 0. Bytes beyond the first sixteen are
                // ignored by the overload.
                return PushDevDataVersions(dataVerArray, 0, dataVerArray.Length);
            }

            // Same as above but from a list or array (dataVerArray)
            //
            public bool PushDevDataVersions(byte[] dataVerArray, int offset, int dvCount)
            {
                // Becomes true as soon as any DEV slot receives a different value.
                bool lastChanged = false;

                if (dataVerArray == null) return false;
                if (dataVerArray.Length == 0) return false;
                // Rejects a range that runs past the array. For example, length 10, offset 4 and
                // count 8 need index 11, so 12 > 10 returns false before anything is written.
                if (dataVerArray.Length < (offset + dvCount)) return false;

                // Loops over all sixteen slots, not just dvCount of them, so a short payload also
                // overwrites the slots it does not cover.
                for (int i = 0; i < LEN; i++)
                {
                    // For example, with offset 2 and dvCount 3, slot 0 takes byte 2, slot 1 byte 3
                    // and slot 2 byte 4, and slots 3 to 15 are set to 0, which CheckOnDate treats
                    // as on date. Each byte widens to 0..255.
                    int newDevVer = i < dvCount ? dataVerArray[i + offset] : 0;

                    // Only slots that differ are written. Pushing the same payload twice therefore
                    // returns false the second time and does not rerun UpdateOnDateStatus.
                    if (this.DEV[i] != newDevVer)
                    {
                        this.DEV[i] = newDevVer;
                        lastChanged = true;
                    }
                }
                // Recomputes the combined flag only when some device version actually changed.
                if (lastChanged) UpdateOnDateStatus();
                return lastChanged;
            }

            // Modifica el estado de sincronismo (si corresponde) según la variable 'id' (segun el indice).
            public bool PushDLLDataVersion(CallaviaDataVersions id, byte value)
            {
                // The enum value is used directly as the array index. Ids outside 0..15 are
                // ignored and the method returns false.
                int indice = (int)id;
                bool lastChanged = false;

                if (indice >= 0 && indice < LEN)
                {
                    // The value is stored even when it matches what the slot already held.
                    this.DLL[indice] = value;
                    // The result means "DLL now equals DEV for this slot", not "DLL changed". For
                    // example, with DEV[2] = 5, pushing 5 returns true and reruns
                    // UpdateOnDateStatus, while pushing 6 stores 6, returns false and triggers no
                    // recompute.
                    lastChanged = DLL[indice] == DEV[indice];
                }
                if (lastChanged) UpdateOnDateStatus();
                return lastChanged;
            }
            /// <summary>
            /// Returns false, rather than throwing, for ids outside 0..15.
            /// </summary>
            public bool CheckSyncEnabled(CallaviaDataVersions dataVersionId)
            {
                if ((int)dataVersionId < 0 || (int)dataVersionId >= LEN) return false;
                return this.SyncEnabled[(int)dataVersionId];
            }
            // Activa o desactiva la comprobación de sincronismo de un elemento.
            //
            public void SetSyncEnabled(CallaviaDataVersions dataVersionId, bool enabled)
            {
                // Has no range check, so an id outside 0..15 throws IndexOutOfRangeException from
                // the array access.
                this.SyncEnabled[(int)dataVersionId] = enabled;
                // Recomputes even if the flag did not change. Disabling the only mismatching slot
                // turns onDateStatus true and records the one-shot event.
                UpdateOnDateStatus();
            }
            /// <summary>
            /// Decides whether one slot counts as on date. Ids outside 0..15 return false;
            /// UpdateOnDateStatus itself only passes 0..15.
            /// </summary>
            public bool CheckOnDate(CallaviaDataVersions dataVersionId)
            {
                if ((int)dataVersionId < 0 || (int)dataVersionId >= LEN) return false;

                // A slot with sync checking off is treated as on date whatever its versions are.
                if (!SyncEnabled[(int)dataVersionId]) return true;
                // A device version of 0, or -1 when nothing has been received yet, counts as on
                // date. The same applies to slots zero-filled by a short payload.
                if (DEV[(int)dataVersionId] <= 0) return true;

                // Otherwise the versions must match exactly. For example, DLL -1 against DEV 3 is
                // not on date until PushDLLDataVersion stores 3.
                return DLL[(int)dataVersionId] == DEV[(int)dataVersionId];
            }
            /// <summary>
            /// Folds all sixteen slots into onDateStatus and decides whether a new on-date event
            /// occurred. It runs from the push methods, from SetSyncEnabled, and can be called
            /// directly.
            /// </summary>
            public void UpdateOnDateStatus()
            {
                // Starts optimistic and is cleared by the first slot that is not on date.
                bool newOnDateStatus = true;
                bool lastOnDateStatus = this.onDateStatus;

                // Stops at the first failing slot, since one mismatch is enough to make the result
                // false.
                for (int i = 0; i < LEN; i++)
                {
                    if (!CheckOnDate((CallaviaDataVersions)i))
                    {
                        newOnDateStatus = false;
                        break;
                    }
                }

                // Replaces the cached flag; lastOnDateStatus still holds the previous value for
                // the transition test below.
                this.onDateStatus = newOnDateStatus;

                // The event is raised only on a false-to-true transition. If the status was
                // already true, the flag is set to false, so an event not yet read with
                // CheckOnDateEventOccurred does not survive another update. When the status is
                // false, the event is always cleared.
                if (this.onDateStatus) this.onDateEventOccurred = (lastOnDateStatus == false);
                else onDateEventOccurred = false;
            }
        }
        #endregion

        #region SYSTEM NEXO CONFIG
        /// <summary>
        /// Gathers one field per configuration area. The field names follow the MODULES entries
        /// (device, network, audio, acsinet, ptp, gpioCfg, acsiBus, serialPort, hub, power, eq,
        /// prionet), plus virtualMic and dspAdv, which have no MODULES name.
        /// </summary>
        public struct CallaviaConfig_t
        {
            public DeviceInfo_t device;
            public NetworkConfig_t network;
            public AudioConfig_t audio;
            public AcsinetConfig_t acsinet;
            public PtpConfig_t ptp;
            public GpioPortConfig_t gpioCfg;
            public AcsiLocalBusConfig_t acsiBus;
            public SerialPortConfig_t serialPort;
            public AcsinetHubConfig_t hub;
            public EqConfig_t eq;
            public VirtualMicConfig_t virtualMic;
            public DspAdvConfig_t dspAdv;
            public NexoPowerConfig power;
            public PrioNetConfig prionet;

            /// <summary>
            /// The explicit constructor is needed so each member runs its own constructor;
            /// default(CallaviaConfig_t) leaves every member at its default value.
            /// </summary>
            public CallaviaConfig_t()
            {
                this.device = new DeviceInfo_t();
                this.network = new NetworkConfig_t();
                this.audio = new AudioConfig_t();
                this.acsinet = new AcsinetConfig_t();
                this.ptp = new PtpConfig_t();
                this.gpioCfg = new GpioPortConfig_t();
                this.acsiBus = new AcsiLocalBusConfig_t();
                this.serialPort = new SerialPortConfig_t();
                this.hub = new AcsinetHubConfig_t();
                this.eq = new EqConfig_t();
                this.virtualMic = new VirtualMicConfig_t();
                this.dspAdv = new DspAdvConfig_t();
                this.power = new NexoPowerConfig();
                this.prionet = new PrioNetConfig();
            }
        }
        #endregion

        #region SYSTEM NEXO RUNTIME
        /// <summary>
        /// Groups live state read from a device: status flags, meters, discovered ACSI devices,
        /// power measures, traffic and cluster information. audioRuntime, eqRuntime and
        /// dspAdvRuntime reuse the configuration types AudioConfig_t, EqConfig_t and
        /// DspAdvConfig_t, so live values share the same shape as the configured ones in
        /// CallaviaConfig_t.
        /// </summary>
        public struct NexoRuntime_t
        {
            public DeviceRuntimeStatus_t statusFlags;
            public AesRuntimeInfo_t aesInfo;
            public AesLiteRuntimeInfo_t aesLiteInfo;
            public DomainInfo_t domainInfo;
            public AudioVumeters_t audioVumeters;
            public GpioPortStatus_t gpioStatus;
            public LiveErrorStatus_t liveErrors;
            public AcsiRuntimeInfo_t acsiDiscovered;
            public PowerMeasures_t powerMeasures;
            public AudioConfig_t audioRuntime;
            public EthernetTrafficInfo_t ethernetInfo;
            public ClusterRuntimeInfo_t clusterInfo;
            public EqConfig_t eqRuntime;
            public DspAdvConfig_t dspAdvRuntime;
            public ClusterIpAddrInfo_t clusterIpAddrInfo;

            /// <summary>
            /// As with CallaviaConfig_t, only an explicit new runs the member constructors.
            /// </summary>
            public NexoRuntime_t()
            {
                this.statusFlags = new DeviceRuntimeStatus_t();
                this.aesInfo =  new AesRuntimeInfo_t();
                this.aesLiteInfo = new AesLiteRuntimeInfo_t();
                this.domainInfo = new DomainInfo_t();
                this.audioVumeters = new AudioVumeters_t();
                this.gpioStatus = new GpioPortStatus_t();
                this.liveErrors = new LiveErrorStatus_t();
                this.acsiDiscovered = new AcsiRuntimeInfo_t();
                this.powerMeasures = new PowerMeasures_t();
                this.audioRuntime = new AudioConfig_t();
                this.ethernetInfo = new EthernetTrafficInfo_t();
                this.clusterInfo = new ClusterRuntimeInfo_t();
                this.eqRuntime = new EqConfig_t();
                this.dspAdvRuntime = new DspAdvConfig_t();
                this.clusterIpAddrInfo = new ClusterIpAddrInfo_t();
            }
        }
        #endregion
    }
}
