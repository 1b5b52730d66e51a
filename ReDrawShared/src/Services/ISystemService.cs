/*
 * Launches a known system activity or a URI, and sends a mail message.
 */
using System.Threading.Tasks;

namespace ReDraw.Shared.Services
{
    public interface ISystemService
    {
        Task LaunchKnown(SystemActivity activity);
        Task Launch(string uri);
        Task SendMail(MailMessage message);
    }
}
