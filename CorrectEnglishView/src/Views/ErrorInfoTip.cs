/*
 * Shows help text for the items of ErrorInfo controls in a bordered box that pops up next to a
 * clicked item and hides itself after a delay. An ErrorInfo is registered through the DoPopup
 * extender property, which adds it to a set and hooks its ItemClicked and ItemLeave events. On a
 * click, the Popup event lets a handler fill Description or cancel the display; Description is
 * rendered once into a bitmap that also fixes the box height and the scroll range. The box is then
 * placed under or over the item and shown. A 700 ms timer, started when the pointer leaves the
 * item, the box or its scroll bar, hides it, and entering the box or the scroll bar stops the
 * timer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Text;

namespace VelteVel.Views
{
	/// <summary>
    /// <b>機能：</b>ErrorInfoのポップアップ<br />
	/// <b>備考：</b>なし<br />
	/// </summary>
	/// <example>
	/// 【使用例】<br />
	/// <code>
	/// ・コードで初期化する場合
    /// 
    /// ErrorInfoTip popup = new ErrorInfoTip();
    /// popup.Popup += new ErrorInfoTip.PopupEventHandler(popup_Popup);
    /// popup.SetDoPopup(ei, true);
    /// 
    /// ・デザイン図から初期化する場合
    /// 「VelteVel.Views.ErrorInfoTip」をデザイン図に登録すれば使用できます。
	/// </code>
	/// </example>
	[ProvideProperty("DoPopup", typeof(ErrorInfo))]
	public class ErrorInfoTip : System.Windows.Forms.UserControl, System.ComponentModel.IExtenderProvider
	{
		#region ● 型定義
        #region ・イベントのデリゲート定義

		/// <summary>
        /// <b>機能：</b>Popupイベントのデリゲート<br />
		/// <b>備考：</b>なし<br />
		/// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="pe">表示されるアイテムの情報</param>
		public delegate void PopupEventHandler(object sender, PopupEventArgs pe);

		#endregion

        #region ・Popupイベントクラス

		/// <summary>
		/// <b>関数名：</b>Popupイベントクラス<br />
        /// <b>機能：</b>Popupで使われるイベントを記録するクラス<br />
		/// <b>備考：</b>なし<br />
		/// </summary>
        public class PopupEventArgs : EventArgs
		{
			#region ● メンバ変数定義

            /// <summary>
            /// <b>機能：</b>使われるアイテム<br />
            /// <b>備考：</b>なし<br />
            /// </summary>
            private ItemContainer.Item m_Item;

            /// <summary>
            /// <b>機能：</b>使われるアイテム情報取得用プロパティ<br />
            /// <b>備考：</b>なし<br />
            /// </summary>
            public ItemContainer.Item Item
            {
                get { return m_Item; }
            }

            /// <summary>
            /// <b>機能：</b>Popupを表示するかどうか判断する<br />
            /// <b>備考：</b>デフォルト値は true<br />
            /// </summary>
            public bool DisplayPopup
            {
                get { return m_blnDisplayPopup; }
                set { m_blnDisplayPopup = value; }
            }
            /// <summary>
            /// <b>機能：</b>Popupを表示するかどうか判断するヘルパー変数<br />
            /// <b>備考：</b>デフォルト値は true<br />
            /// </summary>
            private bool m_blnDisplayPopup = true;

			#endregion

			#region ● コンストラクタ

            /// <summary>
            /// <b>機能：</b>コンストラクタ<br />
            /// <b>備考：</b>なし。<br />
            /// </summary>
            /// <param name="item">使われるアイテム</param>
            /// <param name="blnDisplayPopup">表示するかどうか</param>
            public PopupEventArgs(
                ItemContainer.Item item,
                bool blnDisplayPopup)
			{
                this.m_Item = item;
				this.m_blnDisplayPopup = blnDisplayPopup;
			}

			#endregion
        }

        #endregion

		#endregion
        #region ● メンバ変数定義

        /// <summary>
        /// <b>機能：</b>Popupイベント<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        public event PopupEventHandler Popup = null;

        /// <summary>
        /// <b>機能：</b>X間隔<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        private const int OFFSET_X = 2;
        /// <summary>
        /// <b>機能：</b>Y間隔<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        private const int OFFSET_Y = 2;
        /// <summary>
        /// <b>機能：</b>表示側の高さ<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        private const int MAX_HEIGHT = 250;

        /// <summary>
        /// <b>機能：</b>説明の文字列<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        private string m_strDescription;

		#endregion
        #region ● プロパティ定義

        /// <summary>
        /// <b>機能：</b>説明の設定・取得プロパティ<br />
		/// <b>備考：</b>なし<br />
		/// </summary>
		public string Description
		{
			set
			{
				// Setting the text rebuilds the whole rendered image: the old bitmap is disposed
				// first, and the scroll position is reset so the new text starts at its top.
				m_strDescription = value;

				// ビットマップは既に存在すれば、解再配置
				if ( m_bmpBuffer != null )
				{
					m_bmpBuffer.Dispose();
				}
				m_bmpBuffer = null;

				// ヘルプが表示中にスクロールバーが非表示を行う
				this.vScrollBar1.Visible = false;
				this.vScrollBar1.Value = 0;

				// ビットマップは新規に生成する
				if ( m_strDescription != null )
				{
					Graphics dc = this.CreateGraphics();
					// Text is wrapped to the box width less the scroll bar and 4 pixels, whether
					// or not the scroll bar will be shown.
					SizeF sz = dc.MeasureString( m_strDescription, this.Font, this.Width - this.vScrollBar1.Width - 4 );

					// The bitmap is the measured text plus one pixel each way, filled with the
					// back colour so the box looks uniform when drawn.
					m_bmpBuffer = new Bitmap( (int)sz.Width + 1, (int)sz.Height + 1, dc );
					Graphics g = Graphics.FromImage( m_bmpBuffer );

					SolidBrush brush = new SolidBrush( this.BackColor );
					// 背景を描く
					g.FillRectangle( brush, 0, 0, (int)sz.Width + 1, (int)sz.Height + 1 );
					// コンテンツを描く
					g.DrawString( m_strDescription, this.Font, System.Drawing.Brushes.Black, new RectangleF( PointF.Empty, sz ) );

					g.Dispose();

					// The box height follows the text height: under 80 gives 80, over 240 gives
					// MAX_HEIGHT with the scroll bar, and otherwise the text height + 5; 50 gives
					// 80, 150 gives 155 and 400 gives 250.
					if ( sz.Height < 80 ) // ヘルプの高さが小さすぎる場合
					{
						this.Height = 80;
					}
					else if ( sz.Height > 240 ) // 文章が大きすぎる場合
					{
						this.Height = MAX_HEIGHT;
						this.vScrollBar1.Visible = true;
						// The reachable scroll value is Maximum − LargeChange + 1, so the bitmap
						// can scroll to text height − 244; for a 400-pixel text that is 156, which
						// shows the bitmap from row 156 onward.
						this.vScrollBar1.Maximum = (int)sz.Height - this.Height + this.vScrollBar1.LargeChange + 5;
					}
					else
                    {
						this.Height = (int)sz.Height + 5;
					}
				}

				// Repaint only when visible; a hidden box is painted when it is next shown.
				if ( this.Visible )
					this.Invalidate();
			}
			get
			{
				return m_strDescription;
			}
		}
		#endregion

		/// <summary>
		/// Pre-rendered Description; it is null when no text is set, and OnPaint then draws only
		/// the border.
		/// </summary>
		private System.Drawing.Bitmap m_bmpBuffer = null;
        /// <summary>
        /// Item the box was last opened for; ei_ItemLeave compares against it to decide whether to
        /// start the hide timer.
        /// </summary>
        private ItemContainer.Item m_ItemCurrent = null;
        /// <summary>
        /// Used as a set of registered ErrorInfo controls: only the keys matter and every value is
        /// null.
        /// </summary>
        private Hashtable ErrorInfos = new Hashtable();

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Hide-delay timer; it runs only between a leave and the next enter, click or tick.
        /// </summary>
        private Timer m_Timer = new Timer();
        private System.Windows.Forms.VScrollBar vScrollBar1;

        #region ● コンストラクタ

		/// <summary>
        /// <b>機能：</b>コンストラクタ<br />
		/// <b>備考：</b>なし。<br />
		/// </summary>
		public ErrorInfoTip()
		{
			// ==============================================
			// ダブルバッファリング

			// コントロールがちらつきが防止でき、描画はダブルバッファを用いて行われることを指定する
			this.SetStyle( ControlStyles.DoubleBuffer , true );
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
			// ==============================================

			this.BackColor = SystemColors.Info;
			// Info colours give the box the look of a system tooltip.
			this.ForeColor = SystemColors.InfoText;

            // ==============================================
            // Designerメソッド

			this.InitializeComponent();
			// ==============================================

			m_Timer.Interval = 700;
			// Each tick hides the box once, after the 700 ms delay.
			m_Timer.Tick += new EventHandler(m_Timer_Tick);
		}

		#endregion
        #region ● プログラムエントリ

        #region ・メンバ初期化および取得メソッド

        /// <summary>
		/// <b>機能：</b>コントロールを解除<br />
		/// <b>備考：</b>なし<br />
		/// </summary>
		/// <param name="disposing">Designerが動くかどうか</param>
		protected override void Dispose( bool disposing )
		{
			// ********************************************************************

			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			
			// ********************************************************************

			base.Dispose(disposing);
		}

		#region ◇ Designerメソッドの取得
		
		/// <summary>
		/// <b>機能：</b>ErrorInfoTipを初期化<br />
        /// <b>備考：</b>なし<br />
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ErrorInfoTip));
            this.vScrollBar1 = ((System.Windows.Forms.VScrollBar)(new System.Windows.Forms.VScrollBar()));
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.AccessibleDescription = resources.GetString("vScrollBar1.AccessibleDescription");
            this.vScrollBar1.AccessibleName = resources.GetString("vScrollBar1.AccessibleName");
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vScrollBar1.Anchor")));
            this.vScrollBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vScrollBar1.BackgroundImage")));
            this.vScrollBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vScrollBar1.Dock")));
            this.vScrollBar1.Enabled = ((bool)(resources.GetObject("vScrollBar1.Enabled")));
            this.vScrollBar1.Font = ((System.Drawing.Font)(resources.GetObject("vScrollBar1.Font")));
            this.vScrollBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vScrollBar1.ImeMode")));
            this.vScrollBar1.Location = ((System.Drawing.Point)(resources.GetObject("vScrollBar1.Location")));
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vScrollBar1.RightToLeft")));
            this.vScrollBar1.Size = ((System.Drawing.Size)(resources.GetObject("vScrollBar1.Size")));
            this.vScrollBar1.TabIndex = ((int)(resources.GetObject("vScrollBar1.TabIndex")));
            this.vScrollBar1.Visible = ((bool)(resources.GetObject("vScrollBar1.Visible")));
            this.vScrollBar1.MouseEnter += new System.EventHandler(this.vScrollBar1_MouseEnter);
            this.vScrollBar1.MouseLeave += new System.EventHandler(this.vScrollBar1_MouseLeave);
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // ErrorInfoTip
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.vScrollBar1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ErrorInfoTip";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

		}
		#endregion

        #endregion

        #region ・描画処理

        /// <summary>
        /// <b>機能：</b>描画処理<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // 境界を描く
            ControlPaint.DrawBorder(g, new Rectangle(Point.Empty, this.Size), Color.Black, ButtonBorderStyle.Solid);

            // ヘルプの文章を描く
            Rectangle rc = new Rectangle(OFFSET_X, OFFSET_Y, this.Width - this.vScrollBar1.Width - OFFSET_X - OFFSET_X, this.Height - OFFSET_Y - OFFSET_Y);

            if (m_bmpBuffer != null)
            {
                // Copies a window of the bitmap that starts at the scroll value into rc at 1:1, so
                // scrolling shifts the source rows; rc is inset 2 pixels and leaves room for the
                // scroll bar even when it is hidden.
                g.DrawImage(
                    m_bmpBuffer, rc,
                    0, this.vScrollBar1.Value, rc.Width, rc.Height, GraphicsUnit.Pixel);
            }
        }

        #endregion

        #region ・その他のメソッド

        /// <summary>
        /// <b>機能：</b>マウスがコントロールにはいる<br />
        /// <b>備考：</b>イベントを処理<br />
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Keeps the box open while the pointer is over it.
            m_Timer.Stop();
        }

        /// <summary>
        /// <b>機能：</b>マウスがコントロールから離れる<br />
        /// <b>備考：</b>イベントを処理<br />
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the box starts the countdown to hiding it.
            m_Timer.Start();
        }

		#endregion

        #region ・IExtenderProviderインタフェース

		/// <summary>
        /// <b>機能：</b>コントロールを拡充する方法<br />
        /// <b>備考：</b>なし<br />
		/// </summary>
		public bool CanExtend(object extendee) 
		{
			// Only ErrorInfo controls receive the DoPopup property.
			if ( extendee is ErrorInfo && extendee is ErrorInfoTip == false )
				return true;			
			return false;
		}

        #endregion

        #region ・DoPopupのプロパティProvide

		/// <summary>
        /// <b>機能：</b>DoPopupのプロパティGetter<br />
		/// <b>備考：</b>DoPopupのプロパティProvide。<br />
		/// </summary>
		/// <param name="control">対象</param>
		/// <returns>表示するかどうか</returns>
        public bool GetDoPopup(Control control) 
		{
			// Always reports true, whatever was set for the control.
			return true;
		}

		/// <summary>
        /// <b>機能：</b>DoPopupのプロパティSetter<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        /// <param name="control">対象<see cref="ErrorInfo" /></param>
        /// <param name="value">表示するかどうか</param>
        public void SetDoPopup(Control control, bool value)
        {
            // Controls that are not ErrorInfo are ignored.
            ErrorInfo ei = control as ErrorInfo;
            if (ei != null)
            {
                if (value)
                {
                    // Registering the same control twice with true keeps a single entry.
                    ErrorInfos[control] = null;
                }
                else
                {
                    // Removing the control from the set is enough to stop popups for it, since
                    // ei_ItemClicked returns early for senders not in the set.
                    ErrorInfos.Remove(control);
                }

                // The handlers are attached whether value is true or false.
                ei.ItemClicked += new ItemContainer.ItemEventHandler(ei_ItemClicked);
                ei.ItemLeave += new ItemContainer.ItemEventHandler(ei_ItemLeave);
            }
        }

		/// <summary>
		/// <b>機能：</b>ＰｏｐｕｐするItemをクリックされた時<br />
		/// <b>備考：</b>なし<br />
		/// </summary>
		/// <param name="Sender">イベントを発生させるオブジェクト</param>
        /// <param name="ie">クリックされたItem</param>
        private void ei_ItemClicked(object Sender, ItemContainer.ItemEventArgs ie)
        {
            // Clicks from controls not registered with true are ignored.
            if (!this.ErrorInfos.ContainsKey(Sender))
            {
                return;
            }

            // A hide still pending from an earlier leave must not close the box that is about to
            // open.
            this.m_Timer.Stop();

            this.m_ItemCurrent = ie.Item;

            if (Popup != null)
            {
                PopupEventArgs pe = new PopupEventArgs(ie.Item, true);
                // Handlers can set Description before the box is shown and can clear DisplayPopup
                // to keep it hidden.
                Popup(this, pe);

                if (Sender is ErrorInfo)
                {
                    // Popup位置を取得する
                    ErrorInfo ei = Sender as ErrorInfo;
                    // Relies on ErrorInfo setting CurrentItemData before it raises ItemClicked, so
                    // this is the clicked row.
                    ErrorInfo.ItemData data = ei.CurrentItemData;

                    Point pt = data.Bounds.Location;

                    // Row coordinates are offset by the scroll position, then converted through
                    // screen coordinates into the parent's client space, where Location is
                    // expressed.
                    pt.Offset(ei.AutoScrollPosition.X, ei.AutoScrollPosition.Y);
                    pt = ei.PointToScreen(pt);
                    pt = base.Parent.PointToClient(pt);

                    // The box goes below the row if it fits inside the parent, otherwise with its
                    // bottom at the row's top; with row top 300, row height 30 and box height 80,
                    // a parent 600 high gives y 330 and a parent 350 high gives y 220.
                    if (pt.Y + this.Height < this.Parent.Height)
                    {
                        pt.Y += data.Bounds.Height;
                    }
                    else
                    {
                        pt.Y -= this.Height;
                    }

                    this.Location = pt;
                }

                // Visibility follows the handler's decision.
                base.Visible = pe.DisplayPopup;
            }
            else
            {
                // Without Popup subscribers the box is shown where it last was, with its current
                // Description.
                base.Visible = true;
            }
        }

        /// <summary>
		/// <b>機能：</b>ＰｏｐｕｐするItemからマウス離れた<br />
		/// <b>備考：</b>なし<br />
		/// </summary>
		/// <param name="Sender">イベントを発生させるオブジェクト</param>
        /// <param name="ie">項目</param>
        private void ei_ItemLeave(object Sender, ItemContainer.ItemEventArgs ie)
        {
            // マウスが乗るItemがPopupにより表示した項目と一致すると表示を終了する
            if (this.m_ItemCurrent == ie.Item)
            {
                // Leaving any other item does not start the timer.
                this.m_Timer.Start();
            }
        }

        /// <summary>
        /// <b>機能：</b>Timerのティックが発生する<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void m_Timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each start produce a single hide.
            this.m_Timer.Stop();
            base.Visible = false;
        }

        #endregion
        #region ・VScrollBarのスクロール

        /// <summary>
        /// <b>機能：</b>VScrollBarをスクロールさせる<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">ScrollEventArgs</param>
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Refresh paints at once, so the bitmap window follows the thumb while it is dragged.
            this.Refresh();
        }

        /// <summary>
        /// <b>機能：</b>VScrollBarにマウスが乗る<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void vScrollBar1_MouseEnter(object sender, System.EventArgs e)
        {
            // The scroll bar is a child control, so moving onto it raises the box's own MouseLeave
            // and starts the timer; stopping it here keeps the box open.
            this.m_Timer.Stop();
        }

        /// <summary>
        /// <b>機能：</b>VScrollBarからマウスが離れる<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        /// <param name="sender">イベントを発生させるオブジェクト</param>
        /// <param name="e">EventArgs</param>
        private void vScrollBar1_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the scroll bar starts the hide countdown again.
            this.m_Timer.Start();
        }

        #endregion

		#endregion
    }
}
