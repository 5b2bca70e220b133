/*
 * SMTP settings with sender, host, credentials, SMTPS and certificate validation flags, timeout
 * and port. ValidateSmtpServer takes a recipient address and reports success as a bool.
 */
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigSmtp : IModifiableResource
    {
        string FromAddress { get; set; }

        string Host { get; set; }

        string Password { get; set; }

        string Username { get; set; }

        bool IsSmtpsEnabled { get; set; }

        bool ValidateCert { get; set; }

        int Timeout { get; set; }

        int Port { get; set; }

        Task<bool> ValidateSmtpServer(string toAddress);
    }
}
