/*
 * Reply of write operations: a status and message text, both strings.
 */
namespace EvdaLia.Model.Message
{
    public class MessageEntity
    {
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
