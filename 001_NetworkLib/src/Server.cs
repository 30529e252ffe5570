/*
 * Blocks on the loopback address and shared port until one client connects, then returns a stream
 * over that socket; the listener is created once and kept across calls.
 */
using System.Net.Sockets;

namespace NetworkLib
{
    public class Server
    {
        private static TcpListener tcpListener;

        public static NetworkStream Listen()
        {
            if (tcpListener == null)
            {
                tcpListener = new TcpListener(NetworkData.Computer, NetworkData.Port);
            }
            tcpListener.Start();

            Socket s = tcpListener.AcceptSocket();
            return new NetworkStream(s);
        }

    }
}
