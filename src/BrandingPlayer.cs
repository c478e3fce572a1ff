/*
 * Listens on a TCP port taken from the channel settings and turns each received text message into
 * a command for the channel's cg. The constructor starts the server, each accepted connection gets
 * a receive handler, and that handler decodes and trims the bytes, then forwards any non-empty
 * text to the main form's thread.
 */
using System;
using System.Text;
using SocketMessaging;
using SocketMessaging.Server;
using System.Net.Sockets;

namespace Chameleon_Branding_Player
{
    public class BrandingPlayer
    {
        Channel channel = null;
        string hubChannel = string.Empty;
        TcpServer serverBranding = new TcpServer();


        public BrandingPlayer(Channel channel)
        {
            this.channel = channel;

            hubChannel = channel.contentGroup + ":" + channel.channel;

            // A port of zero or less leaves the server unstarted, so no commands arrive.
            if (channel.port > 0)
            {
                try
                {
                    serverBranding.Connected += serverBranding_Connected;
                    serverBranding.Start(channel.port);
                }
                catch (Exception ex)
                {
                    BLSoft.ErrorLog.Log(BLSoft.ErrorLogType.BRA, "BrandingPlayer(): "
                        + ex.Message);
                }
            }
        }

        private void serverBranding_Connected(object sender, ConnectionEventArgs e)
        {
            e.Connection.ReceivedRaw += serverBranding_ReceivedRaw;
        }

        private void serverBranding_ReceivedRaw(object sender, EventArgs e)
        {
            byte[] data = (sender as Connection).Receive(int.MaxValue, SocketFlags.None);
            string command = Encoding.Default.GetString(data);
            // Trimming drops surrounding whitespace and line breaks, so a whitespace-only message
            // is ignored.
            command = command.Trim();

            if (command.Length > 0)
            {
                DoTrigger(command);
            }
        }



        void DoTrigger(string command)
        {
            // BeginInvoke queues the command on the form's UI thread without blocking the socket's
            // receive thread.
            Globals.formMain.BeginInvoke(new EventHandler(delegate
            {

                channel.cg.DoCommand(command);

            }));

        }
    }
}
