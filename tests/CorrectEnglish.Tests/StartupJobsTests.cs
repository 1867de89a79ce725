using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelteVel.Views;
using VelteVel.Views.Licensing;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// Start-up through the licence check to the trial screens, and registration (refused).
	/// </summary>
	public class StartupJobsTests
	{
		private const string BUY_URL = "http://store.example/manufacturers.php?manufacturerid=3";

		[Fact]
		public void FirstRunStoresTheUserEncryptedAndRegisteringIsRefused()
		{
			bool blnRegisterWithoutEmail = true, blnContinue = true;
			string strRefusal = null;
			ConsoleWindow console = Dialogs.Console();
			using (Dialogs.Answer(
				delegate
				{
					TrialViewInitial trial = Dialogs.Open<TrialViewInitial>();
					if (trial == null)
						return false;
					trial.UserName = "Ann Lee";
					ConsoleHarness.Get<ComboBox>(trial, "cboCountry").SelectedIndex = 1;
					ConsoleHarness.Get<ComboBox>(trial, "cboFields").SelectedIndex = 0;
					trial.OrderID = "1234";
					blnRegisterWithoutEmail = ConsoleHarness.Get<Button>(trial, "btnRegister").Enabled;
					trial.UserEmail = "ann@example.org";
					blnContinue = ConsoleHarness.Get<Button>(trial, "btnContinueTrial").Enabled;
					return Dialogs.Post(trial, "btnRegister_Click");
				},
				delegate
				{
					LicenseInputView view = Dialogs.Open<LicenseInputView>();
					Label lblInfo = view == null ? null : ConsoleHarness.Get<Label>(view, "lblProductIDSelectionInfo");
					if (lblInfo == null || lblInfo.Text == "Retrieving products...")
						return false;
					strRefusal = lblInfo.Text;
					view.Close();
					return true;
				}))
			{
				Dialogs.Start(console);
			}

			Assert.False(blnRegisterWithoutEmail);
			Assert.False(blnContinue);
			Assert.Equal("No products available to register.", strRefusal);
			Assert.True(console.IsDisposed);
			string strConfig = Path.Combine(ConsoleHarness.AppDataPath, "CEConfig.xml");
			CorrectEnglishOptions saved = Utility.LoadSettings(strConfig);
			Assert.Equal("ann@example.org", Utility.DecryptText(saved.UserEmail));
			Assert.Equal("Ann Lee", Utility.DecryptText(saved.UserName));
			Assert.Equal("Brazil", saved.UserCountry);
			Assert.DoesNotContain("ann@example.org", File.ReadAllText(strConfig));
		}

		[Fact]
		public void LaterRunOffersNoContinueAndBuyHandsTheShopToTheOpener()
		{
			bool blnContinue = true;
			ConsoleWindow console = Dialogs.Console();
			ConsoleWindow.ApplicationOptions.UserEmail = Utility.EncryptText("ann@example.org");
			using (Dialogs.Answer(delegate
				{
					TrialView trial = Dialogs.Open<TrialView>();
					if (trial == null)
						return false;
					blnContinue = ConsoleHarness.Get<Button>(trial, "btnContinueTrial").Enabled;
					return Dialogs.Post(trial, "txtIntro_LinkClicked");
				}))
			{
				Dialogs.Start(console);
			}

			Assert.False(blnContinue);
			Assert.True(Dialogs.Opened(BUY_URL));
			Assert.True(console.IsDisposed);
		}

		[Fact]
		public void RegistrationByKeyIsRefusedAndItsLinksWork()
		{
			string strReport = Path.Combine(ConsoleHarness.DataHome, "report", "diagrep.zip");
			Directory.CreateDirectory(Path.GetDirectoryName(strReport));
			string strSetter = null, strEmptyKey = null, strRefusal = null;
			LicenseInputView view = null;
			ConsoleWindow console = Dialogs.Console();
			ConsoleWindow.ApplicationOptions.UserEmail = Utility.EncryptText("ann@example.org");
			using (Dialogs.Answer(
				() => Dialogs.Open<TrialView>() != null && Dialogs.Post(Dialogs.Open<TrialView>(), "btnRegister_Click"),
				() => (view = Dialogs.Open<LicenseInputView>()) != null && view.Visible && Dialogs.Post(view, "lnkConnectionSetting_LinkClicked"),
				delegate
				{
					Form setter = Dialogs.Open<VelteVel.ConnectionHelper.ConnectionSetter>();
					if (setter == null)
						return false;
					strSetter = setter.Text;
					((Button)setter.AcceptButton).PerformClick();
					return true;
				},
				() => Dialogs.Running == 0 && Dialogs.Post(view, "lnkCreateDiagnosticReport_LinkClicked"),
				() => Dialogs.Save(strReport),
				delegate
				{
					if (!File.Exists(strReport))
						return false;
					Dialogs.Post(view, "lnkHasProductKey_LinkClicked");
					return Dialogs.Post(view, "btnOk_Click");
				},
				delegate
				{
					TextBox txtKey = ConsoleHarness.Get<TextBox>(view, "txtKey");
					strEmptyKey = ConsoleHarness.Get<ErrorProvider>(view, "errprvdr").GetError(txtKey);
					if (strEmptyKey == string.Empty)
						return false;
					txtKey.Text = "ABCD-EFGH-1234";
					return Dialogs.Post(view, "btnOk_Click");
				},
				() => (strRefusal = Dialogs.CloseMessage()) != null,
				delegate
				{
					if (Dialogs.Open("MessageBoxForm") != null)
						return false;
					view.Close();
					return true;
				}))
			{
				Dialogs.Start(console);
			}

			Assert.Equal("Connection Settings", strSetter);
			Assert.True(ConsoleHarness.Get<bool>(view, "m_blnConnectionUpdated"));
			Assert.Contains("Created from license register view.", File.ReadAllText(Path.Combine(Path.GetDirectoryName(strReport), "diagrep.txt")));
			Assert.Equal("Please provide the product key", strEmptyKey);
			Assert.Equal("Cannot retrieve machine ID", strRefusal);
			Assert.True(console.IsDisposed);
		}
	}

	/// <summary>
	/// Answers the modal dialogs a job opens, from a timer that ticks inside their message loops,
	/// and reads the addresses handed to the system's opener.
	/// The registry (Mono keeps it in files) moves to the test run's folder.
	/// </summary>
	internal static class Dialogs
	{
		static Dialogs()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(ConsoleHarness.DataHome, "registry"));
		}

		/// <summary>
		/// The console as the program builds it on a first run (no proxies cached yet), its
		/// connection set to the stand-in services.
		/// </summary>
		public static ConsoleWindow Console()
		{
			File.Delete(Path.Combine(ConsoleHarness.AppDataPath, "CEConfig.xml"));
			ConsoleWindow console = new ConsoleWindow();
			ConsoleWindow.ApplicationOptions.ConnectionSetting = ConsoleHarness.StandInSetting();
			VelteVel.ConnectionHelper.ConnectionUtility.CreateInstance().ClearProxyCache();
			return console;
		}

		/// <summary>
		/// Shows the console: its start-up runs the licence check and the trial screens. A console
		/// that closes itself while loading ends Show as it ends the program's message loop.
		/// </summary>
		public static void Start(ConsoleWindow console)
		{
			try
			{
				console.Show();
			}
			catch (ObjectDisposedException)
			{
			}
		}

		/// <summary>
		/// Runs the steps in turn on a timer; a step returns false to be tried again on the next tick.
		/// </summary>
		public static IDisposable Answer(params Func<bool>[] steps)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			int intStep = 0;
			timer.Tick += delegate
			{
				timer.Stop();
				while (intStep < steps.Length && steps[intStep]())
					intStep++;
				if (intStep < steps.Length)
					timer.Start();
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// The open form of the type, or null.
		/// </summary>
		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().LastOrDefault();
		}

		/// <summary>
		/// The open form whose type has the name, or null.
		/// </summary>
		public static Form Open(string strType)
		{
			return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == strType);
		}

		/// <summary>
		/// How many queued handlers have not returned yet.
		/// </summary>
		public static int Running;

		/// <summary>
		/// Queues a call of the form's own handler (it may open a dialog) and goes on.
		/// </summary>
		public static bool Post(Form form, string strHandler)
		{
			Running++;
			form.BeginInvoke(new MethodInvoker(delegate
			{
				try
				{
					ConsoleHarness.Call(form, strHandler, null, null);
				}
				finally
				{
					Running--;
				}
			}));
			return true;
		}

		/// <summary>
		/// Closes the open message box and gives its text, or null when none is open.
		/// </summary>
		public static string CloseMessage()
		{
			Form box = Open("MessageBoxForm");
			if (box == null)
				return null;
			box.Close();
			return ConsoleHarness.Get<string>(box, "msgbox_text");
		}

		/// <summary>
		/// Answers an open save dialog with the path.
		/// </summary>
		public static bool Save(string strPath)
		{
			Form dlg = Open("DialogForm");
			if (dlg == null)
				return false;
			dlg.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
			((Button)dlg.AcceptButton).PerformClick();
			return true;
		}

		/// <summary>
		/// Waits until the address has been handed to the opener.
		/// </summary>
		public static bool Opened(string strAddress)
		{
			return ConsoleHarness.WaitFor(() => File.Exists(ConsoleHarness.OpenerLog) && File.ReadAllLines(ConsoleHarness.OpenerLog).Contains(strAddress), 5000);
		}
	}
}
