/*
 * Tracks one login with a device. SetLoginResult records the outcome and, on success, starts a
 * one-second timer whose ticks raise HeartBeatEvent. Heartbeat_ACK refreshes the time of the last
 * answer. A tick that finds that time more than 5 seconds old ends the session and raises
 * LoginEvent with TIMEOUT. End stops the timer and Dispose releases it.
 */
using System;
using System.Threading;

namespace RalreNor
{
    /// <summary>
    /// Login state with a device. While logged in, HeartBeatEvent fires every second; a session
    /// whose heartbeats go unanswered for 5 seconds ends with a TIMEOUT LoginEvent.
    /// </summary>
    public class ZalriVan_Protocol_Session : IDisposable
    {
        public enum LoginState : byte
        {
            LOGGED_OUT,
            LOGGED_IN,
        }

        public enum LoginResult : byte
        {
            OK = 0,
            WRONGSESSION,
            TIMEOUT,
        }

        private readonly Timer heartbeatTimer;
        /// <summary>
        /// Time of the last acknowledged heartbeat, or of the last login result; HeartbeatTick
        /// measures the timeout from it.
        /// </summary>
        private DateTime lastHeartbeatAck;

        public event EventHandler<ZalriVan_EventArgs> LoginEvent;
        public event EventHandler HeartBeatEvent;

        public ushort Id { get; set; }
        public MELDAREL_Device_t Device { get; set; }
        public byte State { get; private set; }

        public ZalriVan_Protocol_Session()
        {
            heartbeatTimer = new Timer(HeartbeatTick);
        }

        public void SetLoginResult(ushort id, byte result)
        {
            Id = id;
            // Any result other than OK, including WRONGSESSION, leaves the session logged out.
            State = (byte)(result == (byte)LoginResult.OK ? LoginState.LOGGED_IN : LoginState.LOGGED_OUT);
            // Reset here so the 5-second timeout counts from the login, not from an older
            // acknowledgement.
            lastHeartbeatAck = DateTime.Now;
            // A due time and period of 1000 give the first tick one second after login, then one
            // each second; an Infinite due time keeps the timer from firing when login failed.
            heartbeatTimer.Change(State == (byte)LoginState.LOGGED_IN ? 1000 : Timeout.Infinite, 1000);
            LoginEvent?.Invoke(this, new ZalriVan_EventArgs(result));
        }

        public void Heartbeat_ACK()
        {
            lastHeartbeatAck = DateTime.Now;
        }

        public void End()
        {
            heartbeatTimer.Change(Timeout.Infinite, Timeout.Infinite);
            State = (byte)LoginState.LOGGED_OUT;
            Id = 0;
        }

        public void Dispose()
        {
            heartbeatTimer.Dispose();
        }

        private void HeartbeatTick(object state)
        {
            // Runs on a thread-pool thread. Example: last ack at t=0 with ticks near t=1..6; ticks
            // up to about t=5 raise HeartBeatEvent, and the first tick more than 5 s after the ack
            // ends the session.
            if ((DateTime.Now - lastHeartbeatAck).TotalSeconds > 5)
            {
                // End runs before the TIMEOUT event, so handlers already see LOGGED_OUT and Id 0,
                // with no further ticks scheduled.
                End();
                LoginEvent?.Invoke(this, new ZalriVan_EventArgs((byte)LoginResult.TIMEOUT));
                return;
            }
            HeartBeatEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
