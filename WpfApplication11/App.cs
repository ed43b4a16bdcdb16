/*
 * Starts the WPF application on an STA thread and opens Window1.xaml first.
 */
using System.Diagnostics;

namespace WpfApplication11
{
	public partial class App : System.Windows.Application
	{
		[DebuggerNonUserCode()]
		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
		}

		[System.STAThreadAttribute()]
		[DebuggerNonUserCode()]
		public static void Main()
		{
			WpfApplication11.App app = new WpfApplication11.App();
			// Must precede Run so StartupUri is set.
			app.InitializeComponent();
			app.Run();
		}
	}
}
