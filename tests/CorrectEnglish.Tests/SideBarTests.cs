using System.Windows.Forms;
using VelteVel.Views;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// J34: the side bar's tabs switch its panels.
	/// </summary>
	public class SideBarTests
	{
		[Fact]
		public void TabShowsItsPanelAndHidesTheOthers()
		{
			using (ConsoleWindow console = ConsoleHarness.Create(false))
			{
				TabButton tabs = ConsoleHarness.Get<TabButton>(console, "tabbuttonNavigation");
				TabButton.Button reference = (TabButton.Button)tabs.Buttons[4];

				ConsoleHarness.Call(console, "tabbuttonNavigation_ButtonClick", tabs, new TabButton.ButtonClickEventArgs(reference));

				Assert.True(ConsoleHarness.Get<Panel>(console, "panelReference").Visible);
				Assert.False(ConsoleHarness.Get<Panel>(console, "panelGrammarSpelling").Visible);
			}
		}
	}
}
