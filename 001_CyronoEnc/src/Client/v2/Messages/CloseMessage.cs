/*
 * Empty message type, so sending it through a messenger is the whole signal.
 */
namespace Cyrono.Enc.Client.v2.Messages
{
    public class CloseMessage
    {
    }
}
