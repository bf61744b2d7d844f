/*
 * Runs a TCP listener on one port on all interfaces and pushes the same bytes to every connected
 * client. Accepting and reading are chained asynchronous callbacks on pool threads, while
 * SendDataToAllClients writes on the caller's thread. All of them share the clients list under a
 * lock on it. StartServer must run before clients can connect, and StopServer closes the listener
 * and every client.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace ControlLibrary.TCPService
{
    /// <summary>
    /// Demo server: every client connected gets the bytes handed to SendDataToAllClients.
    /// OnMessageToLog is called from the server's own threads.
    /// </summary>
    public class TCPServer
    {
        public MessageToLog OnMessageToLog;

        private readonly int port;
        private TcpListener listener;
        /// <summary>
        /// Guarded by lock (clients) everywhere, since accept, read, send and stop can run on
        /// different threads.
        /// </summary>
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public TCPServer(int port)
        {
            this.port = port;
        }

        public bool Started
        {
            get
            {
                return listener != null;
            }
        }

        public string ServerInfo
        {
            get
            {
                return Dns.GetHostName() + ":" + port;
            }
        }

        /// <summary>
        /// Listens on every interface; false when the port can't be had.
        /// </summary>
        public bool StartServer()
        {
            try
            {
                TcpListener l = new TcpListener(IPAddress.Any, port);
                l.Start();
                // Set only after Start succeeds, so Started stays false when the port cannot be
                // had.
                listener = l;
                l.BeginAcceptTcpClient(Accepted, l);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private void Accepted(IAsyncResult ar)
        {
            TcpListener l = (TcpListener)ar.AsyncState;
            try
            {
                TcpClient client = l.EndAcceptTcpClient(ar);
                lock (clients)
                {
                    clients.Add(client);
                }
                Log("TCP/IP client connected: " + client.Client.RemoteEndPoint);
                WaitForClose(client);
                // Each accepted client re-arms the next accept; once StopServer has stopped the
                // listener, either caught exception ends this chain without a log line.
                l.BeginAcceptTcpClient(Accepted, l);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// Reads what a client sends, and drops it when it closes its end.
        /// </summary>
        private void WaitForClose(TcpClient client)
        {
            byte[] buffer = new byte[256];
            try
            {
                // What the client sends is read into the buffer and ignored. A read that returns
                // bytes starts the next read, while 0 bytes (the client closed its end) or a
                // failed EndRead drops the client.
                client.GetStream().BeginRead(buffer, 0, buffer.Length, ar =>
                {
                    int read = 0;
                    try
                    {
                        read = client.GetStream().EndRead(ar);
                    }
                    catch (Exception)
                    {
                    }
                    if (read > 0)
                    {
                        WaitForClose(client);
                    }
                    else
                    {
                        Drop(client);
                    }
                }, null);
            }
            catch (Exception)
            {
                Drop(client);
            }
        }

        private void Drop(TcpClient client)
        {
            bool removed;
            lock (clients)
            {
                // Remove reports whether the client was still listed, so the disconnect line is
                // logged once even when both the read path and a failed send drop the same client;
                // Close runs every time.
                removed = clients.Remove(client);
            }
            client.Close();
            if (removed)
            {
                Log("TCP/IP client disconnected");
            }
        }

        /// <summary>
        /// Writes the bytes to every client; a client that has gone is dropped.
        /// </summary>
        public void SendDataToAllClients(byte[] data)
        {
            TcpClient[] connected;
            lock (clients)
            {
                // Writing to a copy keeps the lock short and lets Drop remove clients while the
                // loop runs.
                connected = clients.ToArray();
            }
            foreach (TcpClient client in connected)
            {
                try
                {
                    client.GetStream().Write(data, 0, data.Length);
                }
                catch (Exception)
                {
                    Drop(client);
                }
            }
        }

        public void StopServer()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        private void Log(string message)
        {
            // Copied first so the handler cannot become null between the check and the call from
            // another thread.
            MessageToLog log = OnMessageToLog;
            if (log != null)
            {
                log(message);
            }
        }
    }
}
