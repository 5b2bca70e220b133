/*
 * Lets an implementer carry a ModalDialogShownByType value in ShownBy, which other code can both
 * read and set.
 */
using Dranetia.Phoenix.Common.Dialogs;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Dranetia.Phoenix.Common.ViewModel;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Dranetia.Phoenix.Common.Services.ModalDialog
{
	public interface ISupportModalDialogService
	{
		ModalDialogShownByType ShownBy { get; set; }
	}
}
