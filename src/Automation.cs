/*
 * Listens for, or connects to, an automation source over TCP and hands each received command to
 * the channel on the main form's thread. The channel's triggerIP, triggerPort and isTriggerServer
 * pick the mode. In one mode, a TcpServer hooks every incoming connection. In the other, a
 * TcpClient is kept alive by a two-minute timer that drives a BackgroundWorker. Either way,
 * received bytes are decoded and trimmed, and any non-empty result goes through DoTrigger. Restart
 * drops the current mode's connection and sets it up again from the same channel settings.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using SocketMessaging;
using SocketMessaging.Server;
using BLSoft;

namespace Chameleon_Branding_Player
{
    public class Automation
    {
        private Channel channel;
        private string hubChannel = string.Empty;
        private TcpServer serverAutomation = new TcpServer();
        private TcpClient clientAutomation;
        private BackgroundWorker bgWorker;
        private Timer timer;

        public Automation(Channel channel)
        {
            this.channel = channel;
            this.hubChannel = channel.contentGroup + ":" + channel.channel;

            // An empty triggerIP or a port of 0 or less sets nothing up, so the object then never
            // produces triggers.
            if (this.channel.triggerIP.Length > 0 && this.channel.triggerPort > 0)
            {
                if (this.channel.isTriggerServer)
                {
                    try
                    {
                        this.serverAutomation.Connected += new EventHandler<ConnectionEventArgs>(this.serverAutomation_Connected);
                        // A failure to start listening, such as a port already in use, is only
                        // logged, so the constructor still returns normally.
                        this.serverAutomation.Start(this.channel.triggerPort);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Log(ErrorLogType.Web, "Automation(): " + ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        this.timer = new Timer();
                        // 2 * 60 * 1000 = 120000 ms, so the timer ticks every two minutes.
                        this.timer.Interval = 2 * 60 * 1000;
                        this.timer.Tick += new EventHandler(this.timerIPConnect_Tick);
                        this.timer.Start();

                        this.bgWorker = new BackgroundWorker();
                        this.bgWorker.DoWork += new DoWorkEventHandler(this.BgWorker_DoWork);
                        // This runs the first connect attempt now instead of waiting two minutes
                        // for the first tick.
                        this.bgWorker.RunWorkerAsync();
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Log("Couldn't connect to automation server. Will try again shortly: " + e.Message);
                    }
                }
            }
        }

        public void Restart()
        {
            try
            {
                if (this.channel.triggerIP.Length > 0 && this.channel.triggerPort > 0)
                {
                    if (this.channel.isTriggerServer)
                    {
                        if (this.serverAutomation.IsStarted)
                        {
                            this.serverAutomation.Stop();
                        }

                        // The constructor may have added the handler already; it is added once.
                        this.serverAutomation.Connected -= new EventHandler<ConnectionEventArgs>(this.serverAutomation_Connected);
                        this.serverAutomation.Connected += new EventHandler<ConnectionEventArgs>(this.serverAutomation_Connected);
                        this.serverAutomation.Start(this.channel.triggerPort);
                    }
                    else
                    {
                        // The old client is closed before a new worker connects, so an older
                        // connection no longer feeds commands.
                        if (this.clientAutomation != null && this.clientAutomation.IsConnected)
                        {
                            this.clientAutomation.Close();
                        }

                        // The last timer stops, so only the new one ticks.
                        this.timer?.Dispose();
                        this.timer = new Timer();
                        this.timer.Interval = 2 * 60 * 1000;
                        this.timer.Tick += new EventHandler(this.timerIPConnect_Tick);
                        this.timer.Start();

                        // A fresh worker replaces the old one, and later ticks check only this new
                        // worker.
                        this.bgWorker = new BackgroundWorker();
                        this.bgWorker.DoWork += new DoWorkEventHandler(this.BgWorker_DoWork);
                        this.bgWorker.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Web, "Automation Restart(): " + ex.Message);
            }
        }

        private void timerIPConnect_Tick(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while a run is still going, so a
            // tick during a slow connect is skipped.
            if (!this.bgWorker.IsBusy)
            {
                this.bgWorker.RunWorkerAsync();
            }
        }

        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // While connected, a separate connection to the same endpoint is opened and closed at
            // once, as a probe that the server is still reachable.
            if (this.clientAutomation != null && this.clientAutomation.IsConnected)
            {
                try
                {
                    TcpClient.Connect(IPAddress.Parse(this.channel.triggerIP), this.channel.triggerPort).Close();
                }
                catch
                {
                    ErrorLog.Log("Disconnected from automation server. Will try again shortly.");

                    try
                    {
                        // Closing the stale client lets a later run, finding it not connected,
                        // take the reconnect branch below.
                        this.clientAutomation.Close();
                    }
                    catch { }
                }
            }
            else
            {
                try
                {
                    // IPAddress.Parse accepts only a literal address, so a host name fails here
                    // and is caught and logged like a refused connection. The next tick retries.
                    this.clientAutomation = TcpClient.Connect(IPAddress.Parse(this.channel.triggerIP), this.channel.triggerPort);
                    this.clientAutomation.ReceivedRaw += new EventHandler(this.ClientAutomation_ReceivedRaw);
                }
                catch
                {
                    ErrorLog.Log("Disconnected from automation server. Will try again shortly.");
                }
            }
        }

        private void serverAutomation_Connected(object sender, ConnectionEventArgs e)
        {
            // Each accepted connection gets its own handler, and ReceivedRaw reports that
            // connection as sender, so replies are read from the right socket.
            e.Connection.ReceivedRaw += new EventHandler(this.serverAutomation_ReceivedRaw);
        }

        private void serverAutomation_ReceivedRaw(object sender, EventArgs e)
        {
            byte[] data = (sender as SocketMessaging.Connection).Receive(Int32.MaxValue, System.Net.Sockets.SocketFlags.None);
            // Encoding.Default depends on the machine, so non-ASCII bytes can decode differently
            // across systems.
            string command = Encoding.Default.GetString(data);

            // Trim removes surrounding whitespace and line endings, so "ABC\r\n" becomes "ABC",
            // and a message of only whitespace is dropped by the length check.
            command = command.Trim();

            if (command.Length > 0)
            {
                // Everything read in one call goes to DoTrigger as a single string, with no
                // splitting here.
                this.DoTrigger(command);
            }
        }

        private void ClientAutomation_ReceivedRaw(object sender, EventArgs e)
        {
            byte[] data = this.clientAutomation.Receive(Int32.MaxValue, System.Net.Sockets.SocketFlags.None);
            string command = Encoding.Default.GetString(data);

            command = command.Trim();

            if (command.Length > 0)
            {
                this.DoTrigger(command);
            }
        }

        private void DoTrigger(string command)
        {
            // Socket and worker events arrive off the UI thread. BeginInvoke queues the call on
            // formMain's thread and returns without waiting for it to run.
            Globals.formMain.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e)
            {
                this.channel.cg.DoTrigger(command);
            }));
        }
    }
}
