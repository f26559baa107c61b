using System.Net.Sockets;

namespace SyneRia
{
    /// <summary>
    /// One accepted client: its id and its socket.
    /// </summary>
    public class ClientConnection
    {
        public int ConnectionId;
        public Socket Socket;
    }
}
