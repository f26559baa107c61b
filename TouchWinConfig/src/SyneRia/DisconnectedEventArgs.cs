/*
 * Copies a connection's id and socket into public fields at construction, for handlers to read.
 */
using System.Net.Sockets;

namespace SyneRia
{
    public class DisconnectedEventArgs
    {
        public int ConnectionId;
        public Socket socket;

        public DisconnectedEventArgs(ClientConnection connection)
        {
            ConnectionId = connection.ConnectionId;
            socket = connection.Socket;
        }

    }
}
