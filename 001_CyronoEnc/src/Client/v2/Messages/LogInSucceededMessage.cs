/*
 * Message carrying a single settable string, the LehrerName.
 */
namespace Cyrono.Enc.Client.v2.Messages
{
    public class LogInSucceededMessage
    {
        public string LehrerName { get; set; }
    }
}
