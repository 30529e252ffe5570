using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using NetworkLib;

namespace NetworkLibExample
{
    /// <summary>
    /// Sends each command-line argument from a Client to the Server as a connection of its own.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Thread server = new Thread(() =>
            {
                for (int i = 0; i < args.Length; i++)
                {
                    using (StreamReader reader = new StreamReader(Server.Listen()))
                    {
                        Console.WriteLine("Server read: {0}", reader.ReadToEnd());
                    }
                }
            });
            server.Start();

            foreach (string message in args)
            {
                using (StreamWriter writer = new StreamWriter(Connect()))
                {
                    writer.Write(message);
                }
                Console.WriteLine("Client wrote: {0}", message);
            }
            server.Join();
        }

        /// <summary>
        /// The first Listen() starts the listener, so the first connection may come too early.
        /// </summary>
        static NetworkStream Connect()
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return Client.Connect();
                }
                catch (SocketException) when (attempt < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
