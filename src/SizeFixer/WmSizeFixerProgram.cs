using System;
using System.Windows.Forms;

namespace SizeFixer
{
	internal class WmSizeFixerProgram
	{
		/// <summary>
		/// The program's start: the splash screen, then the licence check. Without a valid licence
		/// the registration form is shown, and closing or cancelling it ends the program.
		/// </summary>
		[STAThread]
		private static unsafe void Main()
		{
			WmSplashScreen splashScreen = new WmSplashScreen();
			splashScreen.Show();
			splashScreen.Refresh();
			XSizeFixerTrialRegModule* module = (XSizeFixerTrialRegModule*)Module.@new(4);
			bool licensed = HasValidLicence((XESellerateModule*)module);
			splashScreen.Close();
			if (!licensed)
			{
				using (SizeFixerTrialRgForm registrationForm = new SizeFixerTrialRgForm(module))
				{
					if (registrationForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
				}
			}
			RunBehindLicenceCheck();
		}

		/// <summary>
		/// Checks the name and serial stored in the program's settings, if any, with the licence
		/// service.
		/// </summary>
		internal static unsafe bool HasValidLicence(XESellerateModule* module)
		{
			string name = (string)Application.UserAppDataRegistry.GetValue("Name", "");
			string serial = (string)Application.UserAppDataRegistry.GetValue("Serial", "");
			std.z* nameText = Module.StlStringFromDotNetString(name, (std.z*)Module.@new(28));
			std.z* serialText = Module.StlStringFromDotNetString(serial, (std.z*)Module.@new(28));
			return Module.IsLicenseValid(module, serialText, nameText);
		}

		/// <summary>
		/// What runs once the licence check has passed: the application controller and the main
		/// window, until the window closes.
		/// </summary>
		internal static void RunBehindLicenceCheck()
		{
			using (WmSizeFixerApplicationForm mainWindow = CreateMainWindow())
			{
				Application.Run(mainWindow);
			}
		}

		/// <summary>
		/// The application controller, then the main window joined to it.
		/// </summary>
		internal static unsafe WmSizeFixerApplicationForm CreateMainWindow()
		{
			Module.CreateApplicationController();
			return new WmSizeFixerApplicationForm();
		}
	}
}
