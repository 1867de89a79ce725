/*
 * Calls the console's hide-button and navigation-tab handlers directly, then checks which panels
 * end up visible and which error display mode is set.
 */
using System.Windows.Forms;
using VelteVel.Views;
using Xunit;

namespace VelteVel.Tests
{
	/// <summary>
	/// The side bar is hidden and shown; its tabs switch its panels and the marking mode.
	/// </summary>
	public class SideBarTests
	{
		[Fact]
		public void TabShowsItsPanelAndHidesTheOthers()
		{
			using (ConsoleWindow console = ConsoleHarness.Create(false))
			{
				TabButton tabs = ConsoleHarness.Get<TabButton>(console, "tabbuttonNavigation");
				// Tab 4 is the one whose panel is the reference panel.
				TabButton.Button reference = (TabButton.Button)tabs.Buttons[4];

				ConsoleHarness.Call(console, "tabbuttonNavigation_ButtonClick", tabs, new TabButton.ButtonClickEventArgs(reference));

				Assert.True(ConsoleHarness.Get<Panel>(console, "panelReference").Visible);
				Assert.False(ConsoleHarness.Get<Panel>(console, "panelGrammarSpelling").Visible);
			}
		}

		[Fact]
		public void HideButtonHidesAndShowsTheSideBarAndATabShowsItWithItsMarkings()
		{
			using (ConsoleWindow console = ConsoleHarness.Create(false))
			{
				Panel side = ConsoleHarness.Get<Panel>(console, "panelSideViewer");
				ConsoleHarness.Call(console, "btnHideInformation_Click", null, System.EventArgs.Empty);
				Assert.False(side.Visible);
				ConsoleHarness.Call(console, "btnHideInformation_Click", null, System.EventArgs.Empty);
				Assert.True(side.Visible);

				// The bar is hidden again, so the next check shows that choosing a tab brings it
				// back.
				ConsoleHarness.Call(console, "btnHideInformation_Click", null, System.EventArgs.Empty);
				TabButton tabs = ConsoleHarness.Get<TabButton>(console, "tabbuttonNavigation");
				ConsoleHarness.Call(console, "tabbuttonNavigation_ButtonClick", tabs, new TabButton.ButtonClickEventArgs((TabButton.Button)tabs.Buttons[3]));
				Assert.True(side.Visible);
				// Tab 3 also sets the error display mode to 2.
				Assert.Equal(2, ConsoleHarness.Get<int>(console, "m_intErrorDisplayMode"));
			}
		}
	}
}
