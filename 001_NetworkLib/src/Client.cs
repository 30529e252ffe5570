/*
 * Opens a TCP connection to the host name and port held in NetworkData and returns its stream.
 */
using System.Net.Sockets;

namespace NetworkLib
{
    public class Client
    {
        public static NetworkStream Connect()
        {
            TcpClient c = new TcpClient(NetworkData.ComputerName, NetworkData.Port);

            return c.GetStream();
        }

    }
}
