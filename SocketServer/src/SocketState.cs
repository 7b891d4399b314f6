/*
 * Lists socket states; members take implicit values 0 to 4 in declaration order.
 */
namespace SocketServer
{
    public enum SocketState
    {
        Closing,    // 0
        Connected,  // 1
        Closed,     // 2
        Connecting, // 3
        Listening   // 4
    };
}
