/*
 * A user control that defines a checkable, colored item type with an attached tag, and four item
 * events carrying that item. Protected Invoke methods raise each event only when it has
 * subscribers. The control's appearance and layout properties are read from its resource file at
 * construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VelteVel;

namespace VelteVel.Views
{
	/// <summary>
	/// Summary description for ItemContainer.
	/// </summary>
	public class ItemContainer : System.Windows.Forms.UserControl
	{

		public class Item
		{
			public string Text;
			/// <summary>
			/// New items start checked, active and on a white background.
			/// </summary>
			public bool Checked = true;
			public bool Active = true;
			public Color BackColor = Color.White;
			public object Tag = null;
			public Item(string text, object tag)
			{
				this.Text = text;
				this.Tag = tag;
			}
		}

		public class ItemEventArgs : System.EventArgs
		{
			private Item m_Item = null;

			public Item Item
			{
				get
				{
					return m_Item;
				}
			}
			public ItemEventArgs(Item item)
			{
				m_Item = item;
			}
		}

		public delegate void ItemEventHandler(object Sender, ItemEventArgs ie);
		public event ItemEventHandler ItemClicked;
		public event ItemEventHandler ItemDoubleClicked;
		public event ItemEventHandler ItemEnter;
		public event ItemEventHandler ItemLeave;
		protected void InvokeItemClicked(ItemEventArgs ie)
		{
			if( ItemClicked != null )
				ItemClicked(this, ie);
		}
		protected void InvokeItemDoubleClicked(ItemEventArgs ie)
		{
			if( ItemDoubleClicked != null )
				ItemDoubleClicked(this, ie);
		}
		protected void InvokeItemEnter(ItemEventArgs ie)
		{
			if( ItemEnter != null )
				ItemEnter(this, ie);
		}

		public ItemContainer()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VelteVel.Views.ItemContainer));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ItemContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}

		protected void InvokeItemLeave(ItemEventArgs ie)
		{
			if( ItemLeave != null )
				ItemLeave(this, ie);
		}
	}
}
