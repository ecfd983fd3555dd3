/*
 * Holds one progress update: a ProgressMessageType paired with a payload of any type.
 */
namespace BradaNex
{
    public sealed class clsProgressMessage
    {
        public ProgressMessageType MessageType;
        public object data;

        public clsProgressMessage(ProgressMessageType messagetype, object data)
        {
            this.MessageType = messagetype;
            this.data = data;
        }
    }
}
