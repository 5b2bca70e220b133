using System;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Sockets;

namespace Dranetia.Phoenix.Common.Validation
{
    /// <summary>
    /// Valid when the value is empty (left to [Required]) or a dotted IPv4 address of four parts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IpAddressFormatAttribute : ValidationAttribute
    {
        public IpAddressFormatAttribute() : base("The IP address is not valid")
        {
        }

        public override bool IsValid(object value)
        {
            var text = value as string;
            if (string.IsNullOrWhiteSpace(text))
                return true;

            text = text.Trim();
            return text.Split('.').Length == 4
                   && IPAddress.TryParse(text, out var address)
                   && address.AddressFamily == AddressFamily.InterNetwork;
        }
    }
}
