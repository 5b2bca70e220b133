using System.ComponentModel.DataAnnotations;
using Dranetia.Phoenix.Common.Validation;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
  /// <summary>
  /// Model class for general ipv4 addresses
  /// </summary>
  public class IPAddressModel : CommonViewModelBase
  {
    private string _ipAddress = "";

    /// <summary>
    /// Get/Set IP Address
    /// </summary>
    [StringLength(50)]
    [Required(AllowEmptyStrings = false, ErrorMessage = "IP address is required")]
    [IpAddressFormat]
    public string IPAddress
    {
      get { return _ipAddress; }
      set
      {
        // Trimming happens before storing, so surrounding spaces never reach validation; a null
        // value throws here.
        Set(ref _ipAddress, value.Trim());
        // This validates the stored trimmed value.
        ValidateProperty(() => IPAddress, _ipAddress);
      }
    }
  }
}
