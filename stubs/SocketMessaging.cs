// Stand-in for the SocketMessaging library: TCP connections that buffer the bytes they receive
// and raise ReceivedRaw, a client that connects, and a server that listens and hands out
// connections. Built on System.Net.Sockets.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SocketMessaging
{
    /// <summary>A TCP connection. Bytes are read on a background thread from the start and kept until Receive takes them.</summary>
    public class Connection
    {
        private readonly Socket socket;
        private readonly List<byte> received = new List<byte>();
        private EventHandler receivedRaw;
        private volatile bool connected = true;

        internal Connection(Socket socket)
        {
            this.socket = socket;
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        /// <summary>Raised on a background thread when bytes arrive; a handler added while bytes wait is raised at once.</summary>
        public event EventHandler ReceivedRaw
        {
            add
            {
                bool waiting;
                lock (received)
                {
                    receivedRaw += value;
                    waiting = received.Count > 0;
                }
                if (waiting)
                {
                    value(this, EventArgs.Empty);
                }
            }
            remove
            {
                lock (received)
                {
                    receivedRaw -= value;
                }
            }
        }

        public bool IsConnected => connected;

        /// <summary>Takes up to maxLength of the bytes received and not yet taken; an empty array when there are none.</summary>
        public byte[] Receive(int maxLength, SocketFlags flags)
        {
            lock (received)
            {
                int count = Math.Min(maxLength, received.Count);
                byte[] data = received.GetRange(0, count).ToArray();
                received.RemoveRange(0, count);
                return data;
            }
        }

        public void Send(byte[] data)
        {
            if (!connected)
            {
                throw new SocketException((int)SocketError.NotConnected);
            }
            socket.Send(data);
        }

        public void Close()
        {
            connected = false;
            socket.Close();
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[8192];
            try
            {
                int count;
                while ((count = socket.Receive(buffer)) > 0)
                {
                    EventHandler handler;
                    lock (received)
                    {
                        received.AddRange(new ArraySegment<byte>(buffer, 0, count));
                        handler = receivedRaw;
                    }
                    handler?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception)
            {
            }
            connected = false;
            socket.Close();
        }
    }

    public class TcpClient : Connection
    {
        private TcpClient(Socket socket) : base(socket)
        {
        }

        /// <summary>Connects to a listener; throws when nobody listens there.</summary>
        public static TcpClient Connect(IPAddress address, int port)
        {
            Socket socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(address, port);
            }
            catch
            {
                socket.Close();
                throw;
            }
            return new TcpClient(socket);
        }
    }
}

namespace SocketMessaging.Server
{
    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(Connection connection)
        {
            Connection = connection;
        }

        public Connection Connection { get; }
    }

    /// <summary>Listens on a port on all addresses and raises Connected for each client.</summary>
    public class TcpServer
    {
        private TcpListener listener;

        public event EventHandler<ConnectionEventArgs> Connected;

        public bool IsStarted => listener != null;

        /// <summary>Starts listening; throws when the port is taken.</summary>
        public void Start(int port)
        {
            TcpListener newListener = new TcpListener(IPAddress.Any, port);
            newListener.Start();
            listener = newListener;
            new Thread(() => AcceptLoop(newListener)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener?.Stop();
            listener = null;
        }

        private void AcceptLoop(TcpListener from)
        {
            try
            {
                while (true)
                {
                    Connection connection = new Connection(from.AcceptSocket());
                    Connected?.Invoke(this, new ConnectionEventArgs(connection));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
