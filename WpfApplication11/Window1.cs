/*
 * Window that, on its first Loaded event only, adds a parameter to the XAML-defined
 * ObjectDataProvider so it queries its data.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System;

namespace WpfApplication11
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : System.Windows.Window
	{
		bool firstLoaded = false;
		DataSourceProvider dp;
		
		public Window1()
		{
			InitializeComponent();

			dp = (DataSourceProvider)this.FindResource("ObjProvider");

			this.Loaded += delegate
			{
				// Loaded can fire more than once, so this flag keeps the parameter from being
				// added twice.
				if (!this.firstLoaded) {
					this.firstLoaded = true;
					// The provider refreshes once, when this block is disposed.
					using (this.dp.DeferRefresh())
					{
						ObjectDataProvider xamldp = (ObjectDataProvider) this.dp;
						xamldp.MethodParameters.Add("dummy");
					}
				}
			};
		}

		private void ObjectDataProvider_DataChanged(object sender, EventArgs e)
		{
		}
	}
}
