/*
 * Plain data for an outgoing email: recipient name and address, subject and body text.
 */
namespace ReDraw.Shared.Services
{
    public class MailMessage
    {
        public string RecipientName { get; set; }
        public string RecipientAddress { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
