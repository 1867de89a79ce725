using System;
using Microsoft.Office.Core;

namespace VelteVel
{
    /// <summary>
    /// The legacy toolbar of the add-in, for Word and Outlook below 12 (no ribbon).
    /// </summary>
    public partial class CorrectEnglish
    {
        #region private members

        const string TOOLBAR_NAME = "CorrectEnglish";

        #endregion

        #region Legacy toolbar

        /// <summary>
        /// Adds a temporary toolbar with one button to Word's command bars (Outlook: its main window's);
        /// the button runs the same handler as the ribbon button. A missing icon leaves the caption only.
        /// </summary>
        private void AddToolbar()
        {
            CommandBars bars = null;
            if (appWord != null)
            {
                bars = appWord.CommandBars;
            }
            else if (appOutlook != null)
            {
                bars = appOutlook.ActiveExplorer().CommandBars;
            }
            if (bars == null)
            {
                return;
            }
            try
            {
                CommandBar bar = bars.Add(TOOLBAR_NAME, MsoBarPosition.msoBarTop, false, true);
                m_CommandButton = (CommandBarButton)bar.Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
                m_CommandButton.Caption = TOOLBAR_NAME;
                m_CommandButton.Style = MsoButtonStyle.msoButtonIconAndCaption;
                m_CommandButton.Click += new _CommandBarButtonEvents_ClickEventHandler(m_CommandButton_Click);
                bar.Visible = true;
            }
            catch (Exception ex)
            {
                log.Error("Cannot add the toolbar.", ex);
                return;
            }
            try
            {
                m_CommandButton.Picture = GetAppIcon();
                m_CommandButton.Mask = GetAppIconMask();
            }
            catch (Exception ex)
            {
                log.Error("Cannot set the toolbar icon.", ex);
            }
        }

        #endregion
    }
}
