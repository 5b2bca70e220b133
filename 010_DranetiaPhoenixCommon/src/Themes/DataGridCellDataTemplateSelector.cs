/*
 * Chooses a cell template by the item's runtime type. A TextBlock item gets TextBlockTemplate, and
 * any other item, null included, gets DefaultTemplate; both templates are plain settable
 * properties, so one that was never set yields null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Themes
{
	public class DataGridCellDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate TextBlockTemplate { get; set; }
		public DataTemplate DefaultTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is TextBlock)
			{
				return TextBlockTemplate;
			}
			else
			{
				return DefaultTemplate;
			}
		}
	}
}
