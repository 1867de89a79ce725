/*
 * Shows a modal dialog that lists error entries as owner-drawn rows and, on close, offers to
 * report selected errors. A caller assigns ConnectionSetting and Errors before showing the form,
 * because OnLoad throws without a connection. Each row is first sized by MeasureItem, which stores
 * item-relative rectangles in an ErrorHolder. DrawItem then paints from those rectangles, and
 * MouseDown hit-tests against them. Rows whose exception comes from a WebException or reads
 * "corrupt data." get a "Check Connection" line; clicking it raises TestConnection.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using static VelteVel.Views.ExceptionHandler;
using System.Net;
using System.Reflection;

using VelteVel;

namespace VelteVel.Views
{
	/// <summary>
	/// Summary description for ErrorDisplay.
	/// </summary>
	public class ErrorDisplay : System.Windows.Forms.Form
	{
		private static readonly System.Drawing.Image ImageInfo = null;
		/// <summary>
		/// Loads the advice icon from an embedded resource once per type; if that resource name is
		/// not embedded, GetManifestResourceStream returns null and the Bitmap constructor throws,
		/// failing type initialization.
		/// </summary>
		static ErrorDisplay()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			ImageInfo = new System.Drawing.Bitmap(assembly.GetManifestResourceStream("VelteVel.Views.Resources.info_i.png"));
		}
		/// <summary>
		/// Wraps one error with rectangles measured relative to its row's top; MeasureItem fills
		/// them and later draw and click handling read them, so measuring must come first.
		/// </summary>
		private class ErrorHolder
		{
			public ExceptionHolder ExceptionHolder;
			public Rectangle MessageBounds;
			public Rectangle AdviceBounds;
			public Rectangle LinkBounds;

			public ErrorHolder()
			{
			}
		}

		private System.Windows.Forms.ListBox lstboxErrors;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblInfo;

		private VelteVel.ConnectionHelper.ConnectionSetting m_ConnectionSetting = null;
		private string m_strApplicationDataPath = null;

		private IList m_lstErrors = null;
 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The first value, 128 + 127, is 255.
		/// </summary>
		private System.Drawing.Brush m_brushMessage = new SolidBrush(Color.FromArgb(128 + 127, 192, 203));
		private System.Drawing.Brush m_brushAdvice = new SolidBrush(Color.FromArgb(128 + 127, 192, 203));

		public ErrorDisplay()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Icon = CEApplication.CEIcon;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			m_brushMessage.Dispose();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstboxErrors = new System.Windows.Forms.ListBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstboxErrors
			// 
			this.lstboxErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstboxErrors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.lstboxErrors.Location = new System.Drawing.Point(8, 32);
			this.lstboxErrors.Name = "lstboxErrors";
			this.lstboxErrors.Size = new System.Drawing.Size(376, 210);
			this.lstboxErrors.TabIndex = 0;
			this.lstboxErrors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstboxErrors_MouseDown);
			this.lstboxErrors.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstboxErrors_MeasureItem);
			this.lstboxErrors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstErrors_DrawItem);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(304, 256);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(336, 23);
			this.lblInfo.TabIndex = 2;
			this.lblInfo.Text = "The following errors occured:";
			// 
			// ErrorDisplay
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(392, 286);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lstboxErrors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ErrorDisplay";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Messages";
			this.ResumeLayout(false);
		}
		#endregion

		#region calls override!
		/// <summary>
		/// ConnectionSetting must be assigned before the form loads, since the report dialog on
		/// close needs it.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if( m_ConnectionSetting == null  )
			{
				throw new System.ApplicationException("Connection not set");
			}

			// Takes the list font face from the description language option, keeping the form's
			// font style.
			LanguageOption opt = CEApplication.ApplicationOptions.GetLanguageOption(CEApplication.ApplicationOptions.DescLangID);
			lstboxErrors.Font = new Font(opt.GetFont(), this.Font.Style);
		}

		/// <summary>
		/// The report dialog still opens even if a handler set e.Cancel.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);
			if( m_lstErrors != null )
			{
				ArrayList arrExceptionsToReport = new ArrayList();
				for(int i = 0; i < m_lstErrors.Count; i++)
				{
					ExceptionHandler.ExceptionHolder exHolder = m_lstErrors[i] as ExceptionHandler.ExceptionHolder;
					if( exHolder != null )
					{
						// Only CException instances flagged SendReport are reported; each is
						// wrapped in a new Exception carrying the holder's message, with the
						// original as the inner exception.
						CException cex = exHolder.Exception as CException;
					
						if( cex != null && cex.SendReport )
						{
							arrExceptionsToReport.Add(new System.Exception(exHolder.Message, exHolder.Exception));
						}
					}
				}

				if( arrExceptionsToReport.Count > 0 )
				{
					SendErrorReportDialog dlg = new SendErrorReportDialog();
					dlg.ConnectionSetting = m_ConnectionSetting;
					dlg.Errors.AddRange(arrExceptionsToReport);
					dlg.ShowDialog (this);
				}
			}
		}
		#endregion

		public IList Errors
		{
			get
			{
				return m_lstErrors;
			}
			// Each element is wrapped in an ErrorHolder; elements that are not ExceptionHolder get
			// a null ExceptionHolder, which measure and draw skip. BeginUpdate and EndUpdate batch
			// the list refills.
			set
			{
				m_lstErrors = value;
				lstboxErrors.BeginUpdate ();
				lstboxErrors.Items.Clear();
				if( m_lstErrors != null )
				{
					for(int i = 0; i < m_lstErrors.Count; i++)
					{
						ErrorHolder holder = new ErrorHolder();
						holder.ExceptionHolder = m_lstErrors[i] as ExceptionHandler.ExceptionHolder;
						lstboxErrors.Items.Add(holder);
					}
				}
				lstboxErrors.EndUpdate();
			}
		}

		public string Title
		{
			get
			{
				return lblInfo.Text;
			}
			set
			{
				this.lblInfo.Text = value;
			}
		}

		public string ApplicationDataPath
		{
			get
			{
				return m_strApplicationDataPath;
			}
			set
			{
				m_strApplicationDataPath = value;
			}
		}

		public ConnectionHelper.ConnectionSetting ConnectionSetting
		{
			get
			{
				return m_ConnectionSetting;
			}
			set
			{
				m_ConnectionSetting = value;
			}
		}

		/// <summary>
		/// Row height is the message block, then the advice block, each measured text height
		/// truncated plus 20, then 22 more for a link. Example: message 26.7 gives 46, advice 18.4
		/// gives 38, with link total 106.
		/// </summary>
		private void lstboxErrors_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			ErrorHolder exHolder = lstboxErrors.Items[e.Index] as ErrorHolder;
			if( exHolder.ExceptionHolder != null )
			{
				Graphics graphics = e.Graphics;
				// Widths come from the form, not the list box; text wraps 15 pixels narrower than
				// that.
				int nWidth = this.Width - 4;
				int nHeight = 0;

				SizeF ItemSizeF = graphics.MeasureString(exHolder.ExceptionHolder.Message, lstboxErrors.Font, nWidth - 15);
				exHolder.MessageBounds.Width = nWidth - 15;
				exHolder.MessageBounds.Height = (Int32)ItemSizeF.Height + 20;
				nHeight += exHolder.MessageBounds.Height;
				// Advice is indented 15 pixels to leave room for the info icon and sits directly
				// below the message block.
				exHolder.AdviceBounds.X = 0 + 15;
				exHolder.AdviceBounds.Y = exHolder.MessageBounds.Height;
				ItemSizeF = graphics.MeasureString(exHolder.ExceptionHolder.Advice, lstboxErrors.Font, nWidth - 15);
				exHolder.AdviceBounds.Width = nWidth - 15;
				exHolder.AdviceBounds.Height = (Int32)ItemSizeF.Height + 20;
				nHeight += exHolder.AdviceBounds.Height;

				Exception ex = exHolder.ExceptionHolder.Exception;
				if( ex != null )
				{
					// This same condition is repeated in DrawItem; both must agree or the link row
					// and its drawn text fall out of step.
					if( ex.InnerException is WebException || ex.Message.ToLower() == "corrupt data." )
					{
						nHeight += 22;
						exHolder.LinkBounds.Y = exHolder.AdviceBounds.Y + exHolder.AdviceBounds.Height;
						exHolder.LinkBounds.Width = nWidth;
						exHolder.LinkBounds.Height = 22;
					}
				}
				e.ItemHeight = nHeight;
			}
		}

		/// <summary>
		/// Paints the message on a colored band, then the advice with the icon at the left edge,
		/// then the blue link text, each shifted down 4 pixels, and a separator line along the
		/// row's top.
		/// </summary>
		private void lstErrors_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			ErrorHolder exHolder = lstboxErrors.Items[e.Index] as ErrorHolder;
			if( exHolder.ExceptionHolder != null )
			{
				Graphics graphics = e.Graphics;
				Rectangle rcItemBounds = e.Bounds;
				
				Rectangle rcDraw = new Rectangle();
				rcDraw.X = rcItemBounds.X + exHolder.MessageBounds.X;
				rcDraw.Y = rcItemBounds.Y + exHolder.MessageBounds.Y + 4;
				rcDraw.Width = exHolder.MessageBounds.Width;
				rcDraw.Height = exHolder.MessageBounds.Height;
				graphics.FillRectangle(m_brushMessage, 
					new Rectangle(rcItemBounds.Location, 
					new Size(rcItemBounds.Width, exHolder.MessageBounds.Height)));
				graphics.DrawString(exHolder.ExceptionHolder.Message, 
					e.Font, Brushes.Black, rcDraw);

				// The advice height was reserved in MeasureItem even when Advice is null, leaving
				// a blank block here.
				if( exHolder.ExceptionHolder.Advice != null )
				{
					rcDraw.X = rcItemBounds.X + exHolder.AdviceBounds.X;
					rcDraw.Y = rcItemBounds.Y + exHolder.AdviceBounds.Y + 4;
					rcDraw.Width = exHolder.AdviceBounds.Width;
					rcDraw.Height = exHolder.AdviceBounds.Height;
					graphics.DrawImageUnscaled(ImageInfo, rcItemBounds.X, rcDraw.Y);
					graphics.DrawString(exHolder.ExceptionHolder.Advice, 
						e.Font, Brushes.Black, rcDraw);
				}

				Exception ex = exHolder.ExceptionHolder.Exception;
				if( ex != null )
				{
					if( ex.InnerException is WebException || ex.Message.ToLower() == "corrupt data." )
					{
						rcDraw.X = rcItemBounds.X + exHolder.LinkBounds.X;
						rcDraw.Y = rcItemBounds.Y + exHolder.LinkBounds.Y + 4;
						rcDraw.Width = exHolder.LinkBounds.Width;
						rcDraw.Height = exHolder.LinkBounds.Height;
						graphics.DrawString("Check Connection", e.Font,
							Brushes.Blue, rcDraw);
					}
				}

				graphics.DrawLine(Pens.Black, rcItemBounds.X, rcItemBounds.Y, rcItemBounds.X + rcItemBounds.Width, rcItemBounds.Y);
			}
			
			// Runs for every row, including rows with no ExceptionHolder.
			e.DrawFocusRectangle();
		}

		private void lstboxErrors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Int32 index = lstboxErrors.IndexFromPoint(e.X, e.Y);
			if( index != -1 )
			{
				ErrorHolder exHolder = null;
				Int32 nItemY = 0;
				// Finds the clicked item's top by adding up earlier visible items' stored heights.
				// LinkBounds height stays 0 when there is no link, so each sum equals that item's
				// measured height.
				for(int i = lstboxErrors.TopIndex; i < index; i++)
				{
					exHolder = lstboxErrors.Items[i] as ErrorHolder;
					nItemY += exHolder.MessageBounds.Height;
					nItemY += exHolder.AdviceBounds.Height;
					nItemY += exHolder.LinkBounds.Height;
				}
				// Subtracting the item's top turns the click into item-relative coordinates.
				// Example: top 100, link Y 84, click Y 190 gives 90, inside 84 to 106.
				exHolder = lstboxErrors.Items[index] as ErrorHolder;
				if( exHolder != null && 
					exHolder.LinkBounds.Contains(e.X, e.Y - nItemY) && 
					this.TestConnection != null )
				{
					this.TestConnection();
				}
			}
		}

		/// <summary>
		/// Raised only when the "Check Connection" line of a row is clicked.
		/// </summary>
		public event System.Windows.Forms.MethodInvoker TestConnection = null;
	}

	public class ErrorID
	{
		public const int SPELL_GRAMMAR_PROCESSING_ERROR = 1;
		public const int ESSAY_PROCESSING_ERROR = 2;
		/// <summary>
		/// Shares value 2 with ESSAY_PROCESSING_ERROR, so the two cannot be told apart by value.
		/// </summary>
		public const int WORD_CHOICE_PROCESSING_ERROR = ESSAY_PROCESSING_ERROR;
	}
}
