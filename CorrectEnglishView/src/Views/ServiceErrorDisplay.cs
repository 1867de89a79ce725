/*
 * Lists service errors in an owner-drawn, variable-height ListBox. Setting Errors wraps each
 * element in an ErrorHolder, and MeasureItem computes the message band and indented advice band
 * for each item. Those rectangles are stored on the holder and reused by DrawItem, so measuring
 * must precede drawing, as the ListBox does for OwnerDrawVariable. Elements that are not
 * ExceptionHolder get a null Exception and only a focus rectangle. The list font comes from the
 * description-language option at load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelteVel.Views
{
	public class ServiceErrorDisplay : System.Windows.Forms.Form
	{
		/// <summary>
		/// Caches each item's layout; both rectangles are relative to the item's top-left corner.
		/// </summary>
		private class ErrorHolder 
		{
			public ErrorHolder()
			{
			}
			public ExceptionHandler.ExceptionHolder Exception;
			public Rectangle MessageBounds;			
			public Rectangle AdviceBounds;
		}

		private System.Windows.Forms.ListBox lstboxErrors;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblInfo;

		public ServiceErrorDisplay()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Icon = CEApplication.CEIcon;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.lblInfo.Text = "The following errors were occured:";
			// 
			// ServiceErrorDisplay
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 286);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lstboxErrors);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServiceErrorDisplay";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Messages";
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		
		public IList Errors 
		{
			get 
			{
				return m_lstErrors;
			}
			// Rebuilds all items from the new list; null leaves the list empty.
			set 
			{
				m_lstErrors = value;

				lstboxErrors.BeginUpdate();
				lstboxErrors.Items.Clear();
				if (m_lstErrors != null)
				{
					for (int i = 0; i < m_lstErrors.Count; i++)
					{
						ErrorHolder holder = new ErrorHolder();
						holder.Exception = m_lstErrors[i] as ExceptionHandler.ExceptionHolder;
						lstboxErrors.Items.Add(holder);
					}
				}
				lstboxErrors.EndUpdate();
			}
		}
	
		#endregion
	
		private IList m_lstErrors = null;

		/// <summary>
		/// Pink background filled behind each message band.
		/// </summary>
		private Brush m_brushMessage = new SolidBrush(Color.FromArgb(255, 192, 203));
		private Brush m_brushAdvice = new SolidBrush(Color.FromArgb(255, 192, 203));

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			LanguageOption opt = CEApplication.ApplicationOptions.GetLanguageOption(CEApplication.ApplicationOptions.DescLangID);				
			lstboxErrors.Font = new Font(opt.GetFont(), this.Font.Style);
		}

		private void lstboxErrors_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			ErrorHolder holder = lstboxErrors.Items[e.Index] as ErrorHolder;

			if (holder.Exception != null)
			{
				Graphics g = e.Graphics;

				// Text wraps at form width minus 4. With width 400 and a message 30 px tall, the
				// band is 38 high; the advice starts at (15, 38) and is 381 wide, and a 15 px
				// advice gives 23, so the item is 38 + 23 + 8 = 69.
				int iWidth = this.Width - 4;
				int iHeight = 0;

				SizeF size = g.MeasureString(holder.Exception.Message, lstboxErrors.Font, iWidth);
				holder.MessageBounds.Width = iWidth;
				holder.MessageBounds.Height = (int) size.Height + 8;

				iHeight += holder.MessageBounds.Height;

				holder.AdviceBounds.X = 15;
				holder.AdviceBounds.Y = holder.MessageBounds.Height;
				iWidth -= 15;
				holder.AdviceBounds.Width = iWidth;

				size = g.MeasureString(holder.Exception.Advice, lstboxErrors.Font, iWidth);
				holder.AdviceBounds.Height = (int) size.Height + 8;

				iHeight += holder.AdviceBounds.Height + 8;
				e.ItemHeight = iHeight;
			}
		}

		private void lstErrors_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// DrawItem can be raised with index -1, for example for an empty list, so nothing is
			// looked up then.
			if (e.Index < 0)
				return;
			ErrorHolder holder = lstboxErrors.Items[e.Index] as ErrorHolder;

			if (holder.Exception != null)
			{
				Graphics g = e.Graphics;
				Rectangle bounds = e.Bounds;

				int x = bounds.X + holder.MessageBounds.X;
				// Text sits 4 px below each band's top and the rectangle is 4 px shorter, using
				// the 8 px padding added when measuring.
				int y = bounds.Y + holder.MessageBounds.Y + 4;

				g.FillRectangle(m_brushMessage, 
					new Rectangle(bounds.X + holder.MessageBounds.X, bounds.Y + holder.MessageBounds.Y,
					holder.MessageBounds.Width, holder.MessageBounds.Height));
				g.DrawString(holder.Exception.Message, 
					e.Font, Brushes.Black,
					new RectangleF(x, y, holder.MessageBounds.Width, holder.MessageBounds.Height - 4)
					);
					
				x = bounds.X + holder.AdviceBounds.X;
				y = bounds.Y + holder.AdviceBounds.Y + 4;
				g.DrawString(holder.Exception.Advice, 
					e.Font, Brushes.Black,
					new RectangleF(x, y, holder.AdviceBounds.Width, holder.AdviceBounds.Height - 4)
					);
			}			

			e.DrawFocusRectangle();
		}
	}
}
