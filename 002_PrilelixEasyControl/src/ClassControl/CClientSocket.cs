/*
 * Wraps an asynchronous TCP socket. Connect starts a connection whose callback begins a receive
 * loop. Each chunk of received bytes is decoded as UTF-8 into ReceivedText and announced through
 * OnRead, and the loop starts the next receive until the peer closes or Disconnect closes the
 * socket. SendText writes synchronously, and socket failures from these steps reach OnError
 * instead of being thrown.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// A TCP client of the device server: it connects in the background, sends command lines and
    /// raises OnRead for each answer, which ReceivedText then holds.
    /// </summary>
    public class CClientSocket
    {
        public delegate void ErrorDelegate(string ErroMessage, Socket soc, int ErroCode);
        public delegate void ConnectionDelegate(Socket soc);

        public event ErrorDelegate OnError;
        public event ConnectionDelegate OnRead;

        private readonly string _host;
        private readonly int _port;
        /// <summary>
        /// One buffer serves the whole connection; only one receive is pending at a time, because
        /// the next one is started after the OnRead handlers return.
        /// </summary>
        private readonly byte[] _buffer = new byte[4096];
        private Socket _socket;
        private string _receivedText = string.Empty;

        public CClientSocket(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public bool Connected
        {
            get { return _socket != null && _socket.Connected; }
        }

        public string ReceivedText
        {
            get { return _receivedText; }
        }

        public void Connect()
        {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // BeginConnect returns at once, so Connected stays false until Connected_Callback
                // has run; a refused or unreachable host is reported from that callback.
                _socket.BeginConnect(_host, _port, Connected_Callback, _socket);
            }
            catch (SocketException ex)
            {
                RaiseError(ex);
            }
        }

        public void Disconnect()
        {
            if (_socket == null)
                return;
            try
            {
                // Shutdown is tried only on a connected socket and its SocketException is
                // swallowed, so Close still runs.
                if (_socket.Connected)
                    _socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            // Closing makes the pending receive end with ObjectDisposedException, which
            // Received_Callback ignores.
            _socket.Close();
        }

        public void SendText(string text)
        {
            try
            {
                _socket.Send(Encoding.UTF8.GetBytes(text));
            }
            catch (SocketException ex)
            {
                RaiseError(ex);
            }
            catch (ObjectDisposedException ex)
            {
                RaiseError(ex);
            }
        }

        private void Connected_Callback(IAsyncResult result)
        {
            Socket socket = (Socket)result.AsyncState;
            try
            {
                socket.EndConnect(result);
                socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, Received_Callback, socket);
            }
            catch (SocketException ex)
            {
                RaiseError(ex);
            }
        }

        private void Received_Callback(IAsyncResult result)
        {
            Socket socket = (Socket)result.AsyncState;
            try
            {
                int count = socket.EndReceive(result);
                // A zero count means the server closed its side; the socket is closed and no
                // further receive is started.
                if (count <= 0)
                {
                    socket.Close();
                    return;
                }
                _receivedText = Encoding.UTF8.GetString(_buffer, 0, count);
                // OnRead handlers run on the thread that completed the receive, not on the UI
                // thread.
                if (OnRead != null)
                    OnRead(socket);
                socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, Received_Callback, socket);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException ex)
            {
                RaiseError(ex);
            }
        }

        private void RaiseError(Exception ex)
        {
            if (OnError != null)
                OnError(ex.Message, _socket, ex is SocketException ? ((SocketException)ex).ErrorCode : 0);
        }
    }
}
