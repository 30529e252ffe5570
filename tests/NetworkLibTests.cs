/*
 * Tests the NetworkLib pair on loopback. Each test first points NetworkData.Port at a port that
 * was free a moment ago. One test pairs a Server.Listen with a Client.Connect twice on that port
 * and sends a line each way. The other checks that connecting fails when nothing listens.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using NetworkLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Part 001: Server.Listen() and Client.Connect() on a free loopback port.
    /// </summary>
    public class NetworkLibTests
    {
        static int FreePort()
        {
            // Port 0 lets the system pick an unused port, and stopping the probe releases it so
            // the code under test can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public async Task DataPassesBothWaysForTwoConnectionsOnOneListener()
        {
            NetworkData.Port = FreePort();
            foreach (string word in new[] { "first", "second" })
            {
                // Listen runs on another task so this thread can connect meanwhile, and its stream
                // is awaited only after the connection.
                Task<NetworkStream> listening = Task.Run(() => Server.Listen());
                NetworkStream client = null;
                // Only the first Listen() starts the listener, so the first connection may come
                // too early.
                for (int attempt = 0; client == null; attempt++)
                {
                    try { client = Client.Connect(); }
                    catch (SocketException) when (attempt < 50) { Thread.Sleep(100); }
                }
                NetworkStream server = await listening;
                // AutoFlush sends each line at once, so the ReadLine on the other end can return
                // while both writers are still open.
                using (StreamWriter toServer = new StreamWriter(client) { AutoFlush = true })
                using (StreamReader fromServer = new StreamReader(client))
                using (StreamWriter toClient = new StreamWriter(server) { AutoFlush = true })
                using (StreamReader fromClient = new StreamReader(server))
                {
                    toServer.WriteLine(word);
                    Assert.Equal(word, fromClient.ReadLine());
                    toClient.WriteLine(word.ToUpper());
                    Assert.Equal(word.ToUpper(), fromServer.ReadLine());
                }
            }
        }

        [Fact]
        public void ConnectThrowsWhenNothingListens()
        {
            NetworkData.Port = FreePort();

            Assert.ThrowsAny<SocketException>(() => Client.Connect());
        }
    }
}
