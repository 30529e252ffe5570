/*
 * Holds the host name, loopback address and port that Client and Server share.
 */
using System.Net.Sockets;
using System.Net;

namespace NetworkLib
{
    internal class NetworkData
    {
        public static string ComputerName = "localhost";
        public static IPAddress Computer = IPAddress.Loopback;
        public static int Port = 8080;
    }
}
