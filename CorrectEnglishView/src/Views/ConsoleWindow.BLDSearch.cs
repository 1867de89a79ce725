using System;
using System.Reflection;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Collections;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using System.Diagnostics;


using System.Resources;
using System.Windows.Forms;
using TXTextControl;

using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Security.Permissions;

using log4net;

using VelteVel.Services;
using static VelteVel.Services.RevisionTipsService;
using VelteVel.ConnectionHelper;
using VelteVel.Views;
using VelteVel.Views.Templates;

namespace VelteVel.Views
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		#region Nested classes

		/// <summary>
		/// Used to define the positions of a rule on the Text.
		/// </summary>
		private class Limit : IComparable
		{
			public const int LIMIT_TABLE_CELL = 1;
			public int Value;
			public int Flag;

			/// <summary>
			/// True if the value is the starting position of a rule.
			/// If false, the position is the ending position of a rule.
			/// </summary>
			public bool IsStart = true;

			public Limit( int intVal )
			{
				this.Value = intVal;
			}

			/// <summary>
			/// Orders by position; at an equal position a start sorts before an end, so a rule that
			/// opens where another closes is seen as open first. Two starts or two ends at the same
			/// position compare equal. A null or non-Limit argument sorts this instance after it.
			/// </summary>
			public int CompareTo( object obj )
			{
				Limit objOtherLimit = obj as Limit;
				if ( objOtherLimit == null )
					return 1;
				int intCompareResult = 0;
				if ( objOtherLimit.Value > this.Value )
				{
					intCompareResult = -1;
				}
				else if ( objOtherLimit.Value < this.Value )
				{
					intCompareResult = 1;
				}
				else if ( objOtherLimit.Value == this.Value )
				{
					if ( objOtherLimit.IsStart && !this.IsStart )
					{
						// objOtherLimit is the starting position and the current
						// position is the ending position, so we want the ending
						// position to be positioned before the starting position.
						intCompareResult = 1;
					}
					else if ( !objOtherLimit.IsStart && this.IsStart )
					{
						// objOtherLimit is the ending position and the current
						// position is the starting position, so we want the 
						// starting position to be positioned before the ending 
						// position.					
						intCompareResult = -1;
					}
				}
				return intCompareResult;
			}
		}

		/// <summary>
		/// Compares two TextField objects based upon their position values
		/// within the rich edit control.
		/// </summary>
		private class TextFieldComparer : IComparer
		{
			/// <summary>
			/// Compares two TextField objects based upon their position values
			/// within the rich edit control.
			/// </summary>
			/// <returns>
			/// -1 if the first TextField occurs before the second TextField.
			///  0 if the TextFields occur at the same position.
			///  1 if the second TextField occurs before the first TextField.
			/// </returns>
			public int Compare( object x, object y )
			{
				TextField fldFirst = x as TextField;
				TextField fldSecond = y as TextField;
				// Nulls sort before any field and two nulls compare equal. Otherwise the result is
				// the difference of Start values, so callers must test its sign rather than expect
				// exactly -1 or 1.
				if ( fldFirst == null && fldSecond != null )
					return -1;
				else if ( fldFirst != null && fldSecond == null )
					return 1;
				else if ( fldFirst == null && fldSecond == null )
					return 0;
				else
					return fldFirst.Start - fldSecond.Start;
			} 
		}

		/// <summary>
		/// Compares two RevisionField objects based upon their class names.
		/// </summary>
		private class FieldComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Compares two RevisionField objects based upon their class names.
			/// </summary>
			/// <returns>
			/// -1 if the first RevisionField occurs before the second RevisionField.
			///  0 if the RevisionFields occur at the same position.
			///  1 if the second RevisionField occurs before the first RevisionField.
			/// </returns>
			public int Compare( object x, object y )
			{
				RevisionField fldFirst = x as RevisionField;
				RevisionField fldSecond = y as RevisionField;
				// A null first argument returns -1 even when the second is also null, so two nulls
				// never compare equal; a sort holding several nulls gets an inconsistent ordering.
				if ( fldFirst == null )
					return -1;
				else if ( fldSecond == null )
					return 1;
				else
					return string.Compare( fldFirst.Class, fldSecond.Class );
			} 
		}

		public struct POINT
		{
			public int x;
			public int y;
		}
		#endregion

		#region Parallelized BiLingual dictionary search

		/// <summary>
		/// Runs off the GUI thread with the keyword as its parameter. Every failure path logs, sets
		/// m_blnProcessFatalExceptions and shows a message, then a null result is still posted back
		/// so the search button is re-enabled.
		/// </summary>
		private void DoBLDSearch( object objParam )
		{
			// establish connection to the search server
			string strSearchKeyword = objParam as string;
			string strSearchResult = null;

			BiLingDictService service = null;
			bool blnRetry = false;

			if ( strSearchKeyword != null )
			{
				this.InitializeServices();
				
				// The loop repeats only when a timeout occurs under an auto-config or
				// auto-discovery proxy; that proxy is marked invalid first, so the next pass can
				// pick a different route.
				do
				{
					blnRetry = false;
					try
					{
						service = factory.GetService( "BI_LING_DICT" ) as BiLingDictService;

						if ( service != null )
						{
							if ( Utility.SetServiceConnection( service, ConsoleWindow.ApplicationOptions.ConnectionSetting ) )
							{
								/**
								 * Bi-directional dictionary search
								 */
								string srcLang = "en";
								string strFromText = null;
								string strToText = null;
								this.Invoke( new MethodInvoker( delegate
								{
									strFromText = cboBLDSearchFrom.Text;
									strToText = cboBLDSearchTo.Text;
								} ) );
								// Unlisted source names fall back to "en".
								switch( strFromText )
								{
									case "English":
										srcLang = "en";
										break;
									case "Spanish":
										srcLang = "es";
										break;
									case "French":
										srcLang = "fr";
										break;
									case "German":
										srcLang = "de";
										break;
									case "Japanese":
										srcLang = "ja";
										break;
									case "Chinese":
										srcLang = "zh";
										break;

								}

								string targetLang = "en";
								// The target list has no Chinese entry, so choosing Chinese as
								// target sends "en".
								switch( strToText )
								{
									case "English":
										targetLang = "en";
										break;
									case "Spanish":
										targetLang = "es";
										break;
									case "French":
										targetLang = "fr";
										break;
									case "German":
										targetLang = "de";
										break;
									case "Japanese":
										targetLang = "ja";
										break;
								}

								strSearchResult = service.getResults( strSearchKeyword, srcLang, targetLang );
							}
							else
							{
								m_blnProcessFatalExceptions = true;
								ConnectionUtility connUtil = ConnectionUtility.CreateInstance();
								// After no working proxy is found, every proxy for this URL is
								// marked valid again so later searches can try them anew.
								connUtil.MarkAllProxiesValid( service.Url );
								ConsoleWindow.log.Error( "No valid proxy found." );
								this.ShowBLDMessage( this.ResErrMessages.GetString( "BILING_FAILED" ) + ". No valid proxy found." );
							}

						}
						else
						{
							m_blnProcessFatalExceptions = true;
							ConsoleWindow.log.Fatal( "BiLingual service not available." );
							this.ShowBLDMessage( this.ResErrMessages.GetString( "BILING_FAILED" ) + ". Service not available." );
						}
					}
					catch ( WebException webEx )
					{
						// proxy problem is possibly encountered
						if ( webEx.Status != WebExceptionStatus.RequestCanceled )
						{
							ConnectionUtility cu = ConnectionUtility.CreateInstance();
							if ( cu.ProxySetting != null &&
								webEx.Status == WebExceptionStatus.Timeout )
							{
								if ( cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL ||
									cu.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY )
								{
									// mark the current server and proxy server combination as invalid
									// notify that a fallback to no-proxy might help
									blnRetry = true;
									cu.MarkProxy( service.Url, service.Proxy, false );
									// continue jumps to the while test, which sees blnRetry true
									// and runs the search again.
									continue;	// retries the search
								}
							}

							// the web exception is networking related.  Throw
							// an error advising to check the network.

							m_blnProcessFatalExceptions = true;
							ConsoleWindow.log.Fatal( "Web exception while getting BiLingual search result", webEx );
							ServiceException ex = ServiceUtility.ProcessWebError( webEx, "BiLingual" );
							this.ShowBLDMessage( this.ResErrMessages.GetString( "BILING_FAILED" ) + ". " + ex.Advice );
						}
					}
					catch ( SoapException soapEx )
					{
						m_blnProcessFatalExceptions = true;
						ConsoleWindow.log.Fatal( "Soap exception while getting BiLingual search result", soapEx );
						ServiceException ex = new ServiceException( "Soap exception",
							soapEx,
							"Server Error",
							VelteVel.CException.SeverityLevel.Error,
							"BiLingual" );
						this.ShowBLDMessage( this.ResErrMessages.GetString( "BILING_FAILED" ) + ". " + ex.Advice );
					}
					catch ( ServiceException svcEx )
					{
						m_blnProcessFatalExceptions = true;
						ConsoleWindow.log.Fatal( "Service exception while getting BiLingual search result", svcEx );
						this.ShowBLDMessage( this.ResErrMessages.GetString( "BILING_FAILED" ) + ". " + svcEx.Advice );
					}
					catch ( Exception ex )
					{
						m_blnProcessFatalExceptions = true;
						ConsoleWindow.log.Fatal( "Untrapped exception while getting BiLingual search result", ex );
						this.ShowBLDMessage( this.ResErrMessages.GetString( "BILING_FAILED" ) + ". " + ex.Message );
					}

				} while ( blnRetry );

			}

			// return to GUI thread to update the UI
			if ( m_blnHandleValid )
			{
				this.BeginInvoke( 
					new WaitCallback( this.BLDSearchCompleted ),
					new object[] { strSearchResult } );
			}
		}

		/// <summary>
		/// Shows a bilingual search message on the GUI thread.
		/// </summary>
		private void ShowBLDMessage( string strMessage )
		{
			if ( this.InvokeRequired )
				this.Invoke( new Action<string>( this.ShowBLDMessage ), strMessage );
			else
				CEMessageBox.Show( this, strMessage, "CorrectEnglish" );
		}

		/// <summary>
		/// Runs on the GUI thread. If parsing throws, the error is only logged and the label and
		/// viewer keep their previous contents.
		/// </summary>
		private void BLDSearchCompleted( object objParam )
		{
			string strSearchResult = objParam as string;
			this.btnBLDSearch.Enabled = true;
			if ( strSearchResult != null )
			{
				/* Parse the result */
				try
				{
					BLDResultProcessor processor = new BLDResultProcessor();
					IList concepts = processor.Process( strSearchResult );
					if ( concepts == null || concepts.Count == 0 )
					{
						this.lblBLDSearchWait.Text = "No results found";
					}
					else
					{
						this.lblBLDSearchWait.Text = string.Format( "Found {0} results.", concepts.Count );
					}
					this.BLDResultViewer1.Concepts = concepts;
				}
				catch ( Exception ex )
				{
					ConsoleWindow.log.Error( "BLD result processing error", ex );
				}
			}
			else
			{
				this.lblBLDSearchWait.Text = "No results found";

				this.BLDResultViewer1.Concepts = null;
			}
		}
		
		#endregion


		#region Processing Text Events

		/// <summary>
		/// Disable timer response
		/// </summary>
		private void pagedocsetup_RetrievingTextInformation( object sender, EventArgs e )
		{
			// Turns off text-property processing while the page setup reads text information; the
			// matching Retrieved handler turns it back on.
			this.m_blnProcessTextProperties = false;
		}

		/// <summary>
		/// Enable timer response
		/// </summary>
		private void pagedocsetup_RetrievedTextInformation( object sender, EventArgs e )
		{
			this.m_blnProcessTextProperties = true;
		}


		private void mcnResultViewer1_RequestItemPaste( object sender, RequestItemEventArgs re )
		{
			// retrieve the item from the Clipboard
			string item = Clipboard.GetDataObject().GetData( typeof( string ) ) as string;
			if( item != null )
			{
				this.txtScratch.Selection.Load( item, StringStreamType.RichTextFormat );
			}
		}

		private void BLDResultViewer1_RequestItemPaste( object sender, RequestItemEventArgs re )
		{
			// retrieve the item from the Clipboard
			string item = Clipboard.GetDataObject().GetData( typeof( string ) ) as string;
			if( item != null )
				this.txtScratch.Selection.Load( item, StringStreamType.RichTextFormat );
		}

		#region Event handling - Scratch control events



		private void txtScratch_PageFormatChanged( object sender, EventArgs e )
		{
			this.pagedocsetup.UpdateDefaultStyles();
		}
		#endregion  // End event handling - Scratch control events


		#region Event handling - Template Browser & PopupInfo

		private void lnkTemplates_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TemplateBrowser tb = new TemplateBrowser();
			DialogResult result = tb.ShowDialog( this );

			// execute the selected task
			if ( result == DialogResult.OK )
			{
				ITemplate task = tb.Template;
				if ( task != null )
				{
					task.PerformTask( this.txtScratch );
				}
			}
		}

		private void PopupInfo_PerformCommand(object sender, EventArgs e)
		{
			// Check for specific functions, based on the type of document selected

			RevisionTask selectedType = this.cboDocumentType.SelectedItem as RevisionTask;
			if ( selectedType != null )
			{
				switch ( selectedType.Label )
				{
					case "Curriculum Vitae":
						TemplateFactory factory = TemplateFactory.GetInstance();
						IList templates = factory.GetTemplates();
						// Applies only the first template named "CV"; the loop assumes every entry
						// is an ITemplate, since a non-template entry would be null here.
						for ( int i = 0; i < templates.Count; i++ )
						{
							ITemplate template = templates[i] as ITemplate;
							if ( template.Name == "CV" )
							{
								template.PerformTask( this.txtScratch );
								break;
							}
						}
						break;
				}
					
			}
		}
		#endregion  // End Template Browser && Popup Info events




		#endregion

		#region Exception Handling Events

		private void exhandler_ExceptionAdded( object sender, System.EventArgs e )
		{
			ExceptionHandler processor = sender as ExceptionHandler;
			// The count is written only while the window handle is valid.
			if ( m_blnHandleValid )
				this.barpanelError.Text = string.Format( "{0} message(s).", processor.GetExceptions().Count );
		}

		private void exhandler_SevereException( ExceptionHandler sender, string strMessage, string strAdvice, Exception ex )
		{
			MessageBox.Show( this, strMessage );
		}

		private void statusbarConsole_PanelClick( object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e )
		{
			if ( e.StatusBarPanel == this.barpanelError )
			{
				IList exceptions = this.m_exhandlerStartUp.GetExceptions();
				if ( exceptions != null && exceptions.Count > 0 )
				{
					ErrorDisplay dlg = new ErrorDisplay();
					dlg.Errors = exceptions;
					dlg.ApplicationDataPath = this.m_strApplicationDataPath;
					dlg.ConnectionSetting = ConsoleWindow.ApplicationOptions.ConnectionSetting;

					dlg.TestConnection += new MethodInvoker( this.dlg_TestConnection );

					dlg.Owner = this;
					dlg.ShowDialog();
				}
			}
		}

		private void statusbarConsole_DrawItem( object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent )
		{
			if ( sbdevent.Panel == null )
				return;

			string str = sbdevent.Panel.Text;
			if ( str == null || str.Trim() == string.Empty )
				return;

			Graphics g = sbdevent.Graphics;
			int x, y;
			// Leaves a 4-pixel margin, draws the information icon, then starts the text 24 pixels
			// further right to clear it.
			x = sbdevent.Bounds.X + 4;
			y = sbdevent.Bounds.Y;
			g.DrawImage( ImageInformation, x, y );
			x += 24;
			g.DrawString( str, this.Font, Brushes.Black, x, y );
		}

		private void dlg_TestConnection()
		{
			ViewConfigurations dlg = new ViewConfigurations();
			dlg.EnableLogging = this.m_blnCanReadWriteAppData;
			dlg.ConfigFilePath = this.GetConfigFilePath();
			dlg.CorrectEnglishOptions = ConsoleWindow.ApplicationOptions;
			dlg.Mode = ViewConfigurations.ConfigurationModes.CONNECTION_TESTING;
			dlg.ShowDialog( this );
		}
		#endregion

		#region "Task Statistics, Task List & Registration"

		private void lnkRetrieveTaskList_LinkClicked( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
		{
			// A zero due time fires the task-list timer at once, after which it repeats every 60
			// 000 ms.
			m_timerRetrieveTaskList.Change( 0, 60000 );
		}

		private void frm_RequestRegistration( object sender, EventArgs e )
		{
			// On successful registration the document type box is disabled and the task list is
			// refreshed at once; a calling options dialog gets the new licence key and rebuilds
			// its product list.
			if ( this.Register( false ) )
			{
				this.cboDocumentType.Enabled = false;
				m_timerRetrieveTaskList.Change( 0, 60000 );

				ViewConfigurations dlg = sender as ViewConfigurations;
				if ( dlg != null )
				{
					dlg.LicenseKey = this.m_strLicenseKey;
					dlg.UpdateProductList();
				}
			}
		}

		#endregion

		#region "Server Info"

		private void lnkiSeek_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			Utility.OpenAddress( "http://www.search.example" );
		}

		#endregion

	}
}
