/*
 * Data-free message that SetIsModified broadcasts every time a view model is marked modified.
 */
namespace Cyrono.Enc.Client.v2.Messages
{
    public class ItemModifiedMessage
    {
    }
}
