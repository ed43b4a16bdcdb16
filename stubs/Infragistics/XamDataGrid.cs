// Stand-in for the Infragistics XamDataGrid, which no registry serves: WPF's own DataGrid shows the list
// handed to DataSource, and adds, edits and removes rows through the list's IBindingList.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
	public class XamDataGrid : DataGrid
	{
		public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
			"DataSource", typeof(IEnumerable), typeof(XamDataGrid),
			new PropertyMetadata(null, (d, e) => ((XamDataGrid)d).ItemsSource = (IEnumerable)e.NewValue));

		public IEnumerable DataSource
		{
			get { return (IEnumerable)GetValue(DataSourceProperty); }
			set { SetValue(DataSourceProperty, value); }
		}
	}
}

namespace Infragistics.Windows.Editors
{
	// Holds the namespace that Window1.cs names in a using; nothing in it is called.
	internal static class NamespaceHolder
	{
	}
}
