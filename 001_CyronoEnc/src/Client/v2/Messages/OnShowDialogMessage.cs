/*
 * Message with one settable boolean flag, DialogIsOpenend.
 */
namespace Cyrono.Enc.Client.v2.Messages
{
    public class OnShowDialogMessage
    {
        public bool DialogIsOpenend { get;  set; }
    }
}
