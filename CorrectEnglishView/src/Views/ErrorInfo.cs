/*
 * Lays out and paints a scrollable list of error topics: each topic is a bold title with a check
 * box, followed by numbered item rows. Mouse activity over those rows becomes the item events of
 * the ItemContainer base. Callers fill Topics with Topic objects and then call UpdateData, which
 * measures every title and item and rebuilds the private TopicData and ItemData layout list.
 * OnPaint, OnMouseMove and OnMouseDown all read that list, so after any change to Topics or to the
 * width, UpdateData must run again before the new content can be seen or clicked. The hovered and
 * selected rows are kept in two fields that the mouse handlers update and OnPaint reads, and a
 * click on a title check box is reported through TopicCheckChanged instead of the item events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace VelteVel.Views
{
    /// <summary>
    /// <b>関数名：</b>エラー情報<br/>
    /// <b>機能：</b>１つのエラー情報を表現する<br/>
    /// <b>備考：</b>なし<br/>
    /// </summary>
    /// <example>
    /// 【使用例】<br/>
    /// <code>
    /// ・デザイン図から初期化する場合
    /// 「VelteVel.Views.ErrorInfo」をデザイン図に登録すれば使用できます。
    /// </code>
    /// </example>
    public class ErrorInfo : ItemContainer
    {
        #region ● スタティックメンバ変数定義

        #region ・定数

        /// <summary>
        /// Lower bounds for MinSize: the MinSize setter and OnResize only take a width above 50 or
        /// a height above 40, so setting 30×100 keeps the old width and takes height 100.
        /// </summary>
        private const int ALLOWED_MIN_WIDTH = 50; // 最小幅
        private const int ALLOWED_MIN_HEIGHT = 40;// 最小高さ

        /// <summary>
        /// Horizontal positions in pixels from the left edge: the 13×13 check box and the item
        /// number column both start at x 5, and titles start at x 22.
        /// </summary>
        private const int CHECKBOX_X = 5;           // チェックボックスの左側からの位置
        private const int NUMBERING_X = 5;	        // 番号の左側から
        private const int TITLE_X = 22;	            // タイトルの左側から
        private const int TITLE_Y = 5;              // タイトルの上側から

        /// <summary>
        /// Item rows start at x 22 so they line up under the titles; UpdateData makes each row
        /// Width − 27 wide, while GetItemSize wraps the text to Width − 32.
        /// </summary>
        private const int ITEM_TEXT_START_OFFSET_X = 22; // 項目の文字列の位置
        private const int ITEM_TEXT_END_OFFSET_X = 10;   // 右側から
        private const int ITEM_TEXT_START_OFFSET_Y = 5;  // 項目の上端からの位置
        private const int ITEM_TEXT_END_OFFSET_Y = 5;    // 下端から

        /// <summary>
        /// Extra space that UpdateData adds below the last row before it chooses the control
        /// height.
        /// </summary>
        private const int OFFSET_END = 15;              // お尻の空間

        #endregion

        #endregion

        #region ● メンバ変数定義

        /// <summary>
        /// Row chosen by the last left single click; OnPaint fills it with the highlight colour and
        /// ErrorInfoTip reads it through CurrentItemData to place its popup.
        /// </summary>
        private ItemData m_itemdataCurrent; // 現在Itemをクリックされた
        /// <summary>
        /// Row currently under the pointer, or null; OnMouseMove and OnMouseLeave compare against
        /// it so that ItemEnter and ItemLeave fire once per transition instead of on every move.
        /// </summary>
        private ItemData m_itemdataOnMouse; // 現在マウスが乗ってるItem

        /// <summary>
        /// Smallest size the control may shrink to; UpdateData never sets Height below its Height,
        /// and it is filled from MinSize at run time or from OnResize in the designer.
        /// </summary>
        private Size m_szMinSize; // 最小サイズ
        /// <summary>
        /// Content size computed by UpdateData: the height of all titles and rows plus OFFSET_END.
        /// </summary>
        private Size m_szDataViewSize; // 現在のサイズ

        private Rectangle m_rcTitle; // Errorのタイトル

        private Font m_fntTitle; // タイトルの文字列のフォント

        private StringFormat m_strfmtItemText; // 項目の文字列のフォーマット

        /// <summary>
        /// Model list of Topic objects exposed through Topics; callers add to it directly.
        /// </summary>
        private ArrayList m_lstTopics; // このエラーの一覧情報
        /// <summary>
        /// Layout cache rebuilt by UpdateData, holding one TopicData per entry of m_lstTopics in
        /// the same order.
        /// </summary>
        private ArrayList m_lstTopicData; // Topicの表示情報

        private System.ComponentModel.Container components;
        #endregion

        #region ● プロパティ定義
        /// <summary>
        /// <b>機能：</b>項目が選択された現在状態の情報取得<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        internal ItemData CurrentItemData
        {
            get
            {
                // Returns the row chosen by the last left single click, or null if there is none;
                // OnMouseDown sets it before raising ItemClicked, so handlers of that event
                // already see the new row.
                return m_itemdataCurrent;
            }
        }
        /// <summary>
        /// <b>機能：</b>関連Topicの一覧を取得<br />
        /// <b>備考：</b>このErrorに含まれる項目分類、名称、内容などの情報を記録するitemに関する一覧<br />
        /// </summary>
        public ArrayList Topics
        {
            // Returns the list itself, so additions made through it show only after UpdateData
            // runs.
            get { return m_lstTopics; }
        }

        /// <summary>
        /// <b>機能：</b>最小サイズの設定・取得<br />
        /// <b>備考：</b>なし<br />
        /// </summary>
        public Size MinSize
        {
            get { return m_szMinSize; }
            set
            {
                // In the designer the value is ignored; OnResize records the designed size as the
                // minimum instead.
                if (this.DesignMode) // デザインモードの場合
                {
                    return;
                }
                // 最小幅は制限する
                if (value.Width > ALLOWED_MIN_WIDTH)
                {
                    this.m_szMinSize.Width = value.Width;
                }
                // 最小高さも制限する
                if (value.Height > ALLOWED_MIN_HEIGHT)
                {
                    this.m_szMinSize.Height = value.Height;
                }
                // Relayout at once so the new minimum applies; raising MinSize.Height to 300 makes
                // a control with 120 pixels of content 300 high.
                this.UpdateData();
            }
        }

        #endregion

        #region ● コンストラクタ



        #endregion

        #region ● プログラムエントリ

        // イベント定義

        /// <summary>
        /// <b>機能：</b>チェックボックスが選択された<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        public event TopicCheckedEventHandler TopicCheckChanged;

        // ＊　イベントのデリゲート定義

        /// <summary>
        /// <b>機能：</b>TopicCheckChangedイベントのデリゲート<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="Sender">イベント発生元</param>
        /// <param name="te">Topic情報</param>
        public delegate void TopicCheckedEventHandler(
            object Sender, TopicEventArgs te);

        /// <summary>
        /// <b>機能：</b>アイテムのコントロールの初期化<br/>
        /// <b>備考：</b>一覧、タイトルのフォントと項目の文字列のフォーマットを作る<br/>
        /// </summary>
        public ErrorInfo()
        {
            // The lists are created before InitializeComponent so they already exist while the
            // resource-driven property assignments run.
            m_lstTopics = new ArrayList();
            m_lstTopicData = new ArrayList();
            m_strfmtItemText = new StringFormat();
            InitializeComponent();
            // Titles use the control font in bold; OnFontChanged rebuilds it so titles follow
            // later font changes.
            m_fntTitle = new Font(this.Font, FontStyle.Bold);
        }

        /// <summary>
        /// <b>機能：</b>アイテムのコントロールの終了<br/>
        /// <b>備考：</b>なし<br/>
        /// <param name="disposing">Designerが開始するかどうか</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ● スタティック関数定義

        #region ・メンバ初期化および取得メソッド

        // メンバ初期化

        /// <summary>
        /// <b>機能：</b>アイテムのコントロールの初期化<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ErrorInfo));
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ErrorInfo";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }

        /// <summary>
        /// <b>機能：</b>使用されてるフォントを更新する時<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Recreate the bold title font from the new font; rows and titles already laid out
            // keep their old measured sizes until UpdateData runs again.
            m_fntTitle = new Font(this.Font, FontStyle.Bold);
        }

        // 描画処理

        /// <summary>
        /// <b>機能：</b>描画処理<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Light grey pen for the rule under each title, and a black pen, widened to 2 pixels
            // below, for the line under each topic's last row.
            Pen penLine1 = new Pen(Color.FromArgb(208, 208, 208));
            Pen pen = new Pen(Color.Black);

            SolidBrush bkbrush = new SolidBrush(Color.White);
            // Fill colour for the selected row; bkbrush is recoloured for each other row with the
            // item's own BackColor.
            Brush brush = new SolidBrush(Color.FromArgb(196, 216, 124));

            pen.Width = 2;

            // Draws only from the layout in m_lstTopicData, so topics added since the last
            // UpdateData do not appear.
            for (int i = 0; i < m_lstTopicData.Count; i++)
            {
                TopicData td = m_lstTopicData[i] as TopicData;
                if (td == null)
                {
                    continue;
                }

                // チェックボックスを描く
                switch (td.Topic.Checked)
                {
                    // The image follows Topic.Checked; clicking the box does not change that value
                    // in this control, so the box changes on screen only when a TopicCheckChanged
                    // handler sets it and the control repaints.
                    case CheckState.Checked:
                        g.DrawImageUnscaled(Utility.ImageChecked, td.CheckBoxBounds);
                        break;
                    case CheckState.Indeterminate:
                        g.DrawImageUnscaled(Utility.ImageIndeterminate, td.CheckBoxBounds);
                        break;
                    case CheckState.Unchecked:
                        g.DrawImageUnscaled(Utility.ImageUnChecked, td.CheckBoxBounds);
                        break;
                    default:
                        break;
                }

                // Errorタイトルを描く
                g.DrawString(td.Topic.Title, m_fntTitle, Brushes.Black, td.Bounds);

                // タイトル下方に横線を描く
                g.DrawLine(penLine1,
                    NUMBERING_X, td.Bounds.Y + td.Bounds.Height - 1,
                    (this.Width - NUMBERING_X), td.Bounds.Y + td.Bounds.Height - 1);

                // nHeight ends as the bottom of the last row, where the black topic separator is
                // drawn; with no items it stays 0, so that line is drawn at the top of the
                // control.
                int nHeight = 0;
                for (int j = 0; j < td.ItemData.Count; j++)
                {
                    ItemData itemdata = td.ItemData[j] as ItemData;

                    Rectangle bounds;

                    if (itemdata != null)
                    {
                        bounds = itemdata.Bounds;

                        // 項目が選択中なら
                        if (itemdata == m_itemdataCurrent)
                        {
                            // Selection takes precedence over the item's own background colour.
                            g.FillRectangle(brush, bounds);
                        }
                        else
                        {
                            bkbrush.Color = itemdata.Item.BackColor;
                            g.FillRectangle(bkbrush, bounds);
                        }
                    }

                    // 項目番号を描く
                    Rectangle rcNumbering = new Rectangle(
                        NUMBERING_X, itemdata.Bounds.Y + ITEM_TEXT_START_OFFSET_Y,
                        NUMBERING_X + 15,
                        itemdata.Bounds.Height - ITEM_TEXT_START_OFFSET_Y);
                    // Numbers restart at 1 for each topic and follow the row's index in
                    // td.ItemData.
                    g.DrawString((j + 1) + ".", this.Font, Brushes.Black, rcNumbering);

                    // 説明を描く

                    Rectangle rcText = itemdata.Bounds;
                    // The text rectangle is the row shrunk by 5 on the left and top and by 10 in
                    // height; a row at (22, 40, 300×30) gives (27, 45, 295×20).
                    rcText.X += ITEM_TEXT_START_OFFSET_Y;
                    rcText.Y += ITEM_TEXT_START_OFFSET_Y;
                    rcText.Width -= ITEM_TEXT_START_OFFSET_Y;
                    rcText.Height -= ITEM_TEXT_END_OFFSET_X;

                    if (itemdata.Item.Text != null) // 項目に内容が存在する場合に処理する
                    {
                        // Highlighted text is marked inline with the six-character tags <!ErR> and
                        // <ErR!>; only the first occurrence of each is looked for, and the start
                        // tag is expected before the end tag.
                        int nStartIndex = itemdata.Item.Text.IndexOf("<!ErR>");
                        int nEndIndex = itemdata.Item.Text.IndexOf("<ErR!>");

                        // 文章中の強調表示を取得する
                        if (nStartIndex != -1 && nEndIndex != -1)
                        {
                            // Both tags are cut out, and the end index is then moved back by one
                            // tag length so both indexes refer to the stripped text;
                            // "ab<!ErR>cd<ErR!>e" gives start 2 and end 10, the stripped text
                            // "abcde" and end 4, so characters 2 and 3 ("cd") are highlighted.
                            string strValue = itemdata.Item.Text.Substring(0, nStartIndex) +
                                itemdata.Item.Text.Substring(nStartIndex + 6, nEndIndex - nStartIndex - 6) +
                                itemdata.Item.Text.Substring(nEndIndex + 6, itemdata.Item.Text.Length - nEndIndex - 6);
                            nEndIndex -= 6;

                            Region[] regions = null;
                            // Each region is the measured box of one highlighted character inside
                            // rcText; their bounding rectangles are filled in silver before the
                            // text is drawn over them.
                            regions = this.GetHighlightRegions(g, strValue, rcText, nStartIndex, nEndIndex);

                            if (regions != null)
                            {
                                foreach (Region r in regions)
                                {
                                    RectangleF rcRegion = r.GetBounds(g);

                                    g.FillRectangle(Brushes.Silver, Rectangle.Round(rcRegion));
                                }

                                // The stripped text is drawn in the same rcText that was measured,
                                // so the silver boxes line up with the glyphs.
                                g.DrawString(strValue, this.Font, Brushes.Black, rcText);
                            }

                        }
                        else // 強調表示を持たない場合
                        {
                            g.DrawString(itemdata.Item.Text, this.Font, Brushes.Black, itemdata.Bounds);
                        }
                    }

                    nHeight = itemdata.Bounds.Y + itemdata.Bounds.Height;
                }

                // 最終線を描く
                g.DrawLine(pen, 0, nHeight, this.Width, nHeight);
            }

            bkbrush.Dispose();
            brush.Dispose();
            pen.Dispose();
            penLine1.Dispose();
        }

        /// <summary>
        /// <b>機能：</b>マウス移動処理<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // コントロールの左端からマウスの位置とスクロールバーの位置を加える
            int x = e.X + AutoScrollPosition.X;
            // コントロールの上端からマウスの位置とスクロールバーの位置を加える
            int y = e.Y + AutoScrollPosition.Y;


            // Hit test that finds the first row in layout order whose bounds contain the point, or
            // null; titles and check boxes are not rows, so moving onto a title counts as leaving
            // the item.
            ItemData data = null;

            for (int i = 0; i < m_lstTopicData.Count; i++)
            {
                TopicData td = m_lstTopicData[i] as TopicData;

                bool blnHasValue = false;
                for (int j = 0; j < td.ItemData.Count; j++)
                {
                    ItemData d = td.ItemData[j] as ItemData;

                    if (d.Bounds.Contains(x, y))
                    {
                        data = d;
                        blnHasValue = true;
                        break;
                    }
                }

                if (blnHasValue)
                {
                    break;
                }
            }




            // 項目の上にマウスが乗る場合
            if (data != null)
            {
                // There are three transitions: from no row to a row raises ItemEnter; from one row
                // to another raises ItemLeave for the old row, then ItemEnter for the new one;
                // from a row to no row raises ItemLeave. Staying on the same row raises nothing.
                if (m_itemdataOnMouse == null) // 今までマウスが乗らない
                {
                    // 現在マウスが乗る項目を今マウスが乗る項目にする
                    this.m_itemdataOnMouse = data;

                    // ItemContainer.ItemEvent.ENTERをマウスが乗る項目に発生
                    this.InvokeItemEnter(new ItemContainer.ItemEventArgs(this.m_itemdataOnMouse.Item));
                }
                else if (m_itemdataOnMouse != data)// 現在マウスが乗る項目は今マウスが乗る項目と異なる場合
                {
                    // 前のマウスが乗る項目離れたというイベントを発生
                    this.InvokeItemLeave(new ItemContainer.ItemEventArgs(this.m_itemdataOnMouse.Item));

                    // マウスが乗る項目を今マウスが乗る項目にする
                    this.m_itemdataOnMouse = data;

                    // ItemContainer.ItemEvent.ENTERをマウスが乗る項目に発生
                    this.InvokeItemEnter(new ItemContainer.ItemEventArgs(this.m_itemdataOnMouse.Item));
                }

            }
            else // マウスが乗る項目はNULLの場合
            {
                // 現在マウスが乗る項目NULLでない場合
                if (m_itemdataOnMouse != null)
                {
                    // 前のマウスが乗る項目離れたというイベントを発生
                    this.InvokeItemLeave(new ItemContainer.ItemEventArgs(this.m_itemdataOnMouse.Item));

                    // マウスが乗る項目をNULLにする
                    this.m_itemdataOnMouse = data;
                }
            }
        }

        /// <summary>
        /// <b>機能：</b>マウスからコントロールを離れる<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control clears the hover so the next entry raises ItemEnter again;
            // ErrorInfoTip starts its hide timer from the resulting ItemLeave.
            base.OnMouseLeave(e);

            // 現在マウスが乗る項目NULLでない場合
            if (this.m_itemdataOnMouse != null)
            {
                // 前のマウスが乗る項目離れたというイベントを発生
                this.InvokeItemLeave(new ItemContainer.ItemEventArgs(this.m_itemdataOnMouse.Item));

                // マウスが乗る項目をNULLにする
                this.m_itemdataOnMouse = null;
            }
        }

        /// <summary>
        /// <b>機能：</b>マウスはクリックされた<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // コントロールの左端からマウスの位置とスクロールバーの位置を加える
            int x = e.X + AutoScrollPosition.X;
            // コントロールの上端からマウスの位置とスクロールバーの位置を加える
            int y = e.Y + AutoScrollPosition.Y;

            // data receives the clicked row and topicfocused the topic whose check box was hit; at
            // most one of them ends up set because the search stops at the first hit.
            ItemData data = null;
            TopicData topicfocused = null;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                for (int i = 0; i < m_lstTopicData.Count; i++)
                {
                    TopicData td = m_lstTopicData[i] as TopicData;

                    // Topics are tested in order, and within each topic the check box is tested
                    // before its rows.
                    if (td.CheckBoxBounds.Contains(x, y))
                    {
                        topicfocused = td;
                        break;
                    }

                    bool blnHasValue = false;
                    for (int j = 0; j < td.ItemData.Count; j++)
                    {
                        ItemData d = td.ItemData[j] as ItemData;

                        if (d.Bounds.Contains(x, y))
                        {
                            data = d;
                            blnHasValue = true;
                            break;
                        }
                    }

                    if (blnHasValue)
                    {
                        break;
                    }
                }

                // Topicのチェック状態が変わった場合
                if (topicfocused != null && this.TopicCheckChanged != null)
                {
                    // With no TopicCheckChanged subscriber a check-box click does nothing, because
                    // data is still null when the search stops at the check box.
                    this.TopicCheckChanged(this, new TopicEventArgs(topicfocused.Topic));
                }
                else if (data != null) // 項目をクリックした場合
                {
                    // ItemContainer.ItemEvent.ItemClicked、ItemContainer.ItemEvent.ItemDoubleClicked加工処理
                    if (e.Clicks == 1) // singleClick
                    {
                        // 現在項目を更新する
                        if (this.m_itemdataCurrent != null && data != this.m_itemdataCurrent)
                        {
                            // Repaint the previous selection so its highlight is removed.
                            this.Invalidate(m_itemdataCurrent.Bounds);
                        }

                        // The row becomes selected even when it is not Active; Active only decides
                        // whether ItemClicked is raised.
                        this.m_itemdataCurrent = data;

                        // 項目がクリック可能であれば
                        if (this.m_itemdataCurrent.Item.Active)
                        {
                            this.InvokeItemClicked(new ItemContainer.ItemEventArgs(this.m_itemdataCurrent.Item));
                        }

                        // Invalidate followed by Update repaints the new selection at once instead
                        // of at the next idle paint.
                        this.Invalidate(m_itemdataCurrent.Bounds);
                        this.Update();
                    }
                    else if (e.Clicks > 1) // MouseDoubleClick
                    {
                        // A double click arrives as a second button-down with Clicks of 2 after
                        // the first one already set m_itemdataCurrent, so the selected row is used
                        // and data is not reassigned.
                        if (this.m_itemdataCurrent.Item.Active)
                        {
                            this.InvokeItemDoubleClicked(new ItemContainer.ItemEventArgs(this.m_itemdataCurrent.Item));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <b>機能：</b>大きさを変更する<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // In the designer the designed size becomes the minimum, with the same 50 and 40 lower
            // bounds as the MinSize setter; at run time resizing neither changes MinSize nor
            // relays out the rows.
            if (this.DesignMode)
            {
                // 最小幅は制限する
                if (this.Width > ALLOWED_MIN_WIDTH)
                {
                    this.m_szMinSize.Width = this.Width;
                }
                // 最小高さも制限する
                if (this.Height > ALLOWED_MIN_HEIGHT)
                {
                    this.m_szMinSize.Height = this.Height;
                }
            }
        }


        /// <summary>
        /// <b>機能：</b>強調表示区域の取得<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="g">デバイス内容</param>
        /// <param name="strText">文章中のテキスト</param>
        /// <param name="rcText">文章の描画領域</param>
        /// <param name="nStartIndex">ハイライトされるテキストの先頭文字</param>
        /// <param name="nEndIndex">ハイライトされるテキストの最後文字</param>
        /// <returns>強調表示区域</returns>
        private Region[] GetHighlightRegions(
            Graphics g, string strText, Rectangle rcText, int nStartIndex, int nEndIndex)
        {
            // ●太字区域情報を取得（文字の太字出力）
            ArrayList lstCharacterRanges = new ArrayList();
            // Adds one single-character range per index from nStartIndex up to but not including
            // nEndIndex, so the result has nEndIndex − nStartIndex regions in text order.
            for (int i = nStartIndex; i < nEndIndex; i++)
            {
                lstCharacterRanges.Add(new CharacterRange(i, 1));
            }

            // ●Region配列を取得
            Region[] regions = null;

            // ＊　.NETの仕様で、文字列の親句が一度に３２件以下でなければならないので、それより大きい
            //     数の親句を一度に処理する時、親句の数を割って処理する
            if (lstCharacterRanges.Count > 32)
            {
                // Ranges are measured in batches of up to 32 and the results copied in order into
                // one array; 70 ranges are measured as 32, 32 and 6, with nIndex going 0, 32, 64,
                // 70.
                regions = new Region[lstCharacterRanges.Count];

                // ①計算シリアル番号
                int nIndex = 0;
                int nCount = 32;

                // ②IndexがlstCharacterRanges.Countに満足するまでループ
                do
                {
                    if (lstCharacterRanges.Count - nIndex < 32)
                    {
                        nCount = lstCharacterRanges.Count - nIndex;
                    }

                    CharacterRange[] ranges = new CharacterRange[nCount];

                    int i;
                    for (i = 0; i < nCount; i++)
                    {
                        ranges[i] = (System.Drawing.CharacterRange)lstCharacterRanges[nIndex + i];
                    }

                    // ＊　CharacterRange配列を文字列描画元に指定
                    StringFormat strfmt = new StringFormat();
                    strfmt.SetMeasurableCharacterRanges(ranges);

                    // Each batch measures the whole text in the same rectangle, so the positions
                    // account for wrapping and for the characters before the batch.
                    Region[] returns = g.MeasureCharacterRanges(strText, this.Font, rcText, strfmt);

                    for (i = 0; i < returns.Length; i++)
                    {
                        regions[nIndex++] = returns[i];
                    }

                } while (nIndex != lstCharacterRanges.Count);
            }
            else
            {
                // ＊　CharacterRange配列を文字列描画元に指定
                StringFormat strfmt = new StringFormat();
                // Up to 32 ranges fit into one StringFormat and are measured in a single call.
                strfmt.SetMeasurableCharacterRanges(lstCharacterRanges.ToArray(typeof(CharacterRange)) as CharacterRange[]);

                regions = g.MeasureCharacterRanges(strText, this.Font, rcText, strfmt);
            }

            return regions;
        }

        #endregion

        #region ・ライブラリ

        /// <summary>
        /// <b>機能：</b>関連データの更新<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        public void UpdateData()
        {
            //データビューのサイズを初期化
            m_szDataViewSize.Width = m_szMinSize.Width; // 幅　＝　コントロールのサイズ
            m_szDataViewSize.Height = m_rcTitle.Y + m_rcTitle.Height; // 高さ　＝　タイトルの底端を補う

            // The layout cache is rebuilt from scratch, and new TopicData and ItemData objects
            // replace the old ones on every call.
            m_lstTopicData.Clear();

            // vPos is the running y coordinate, and content starts 2 pixels from the top.
            int vPos = 2;
            for (int i = 0; i < m_lstTopics.Count; i++)
            {
                Topic topic = this.Topics[i] as Topic;

                TopicData td = new TopicData();
                td.Topic = topic;
                // The title box starts at x 22 and 5 pixels below vPos; its height from
                // GetTopicSize already includes 10 pixels of padding.
                td.Bounds.Size = this.GetTopicSize(topic.Title);
                td.Bounds.X = TITLE_X;
                td.Bounds.Y = vPos + TITLE_Y;

                td.CheckBoxBounds.X = CHECKBOX_X;
                // The check box is a fixed 13×13 square at x 5, level with the top edge of the
                // title.
                td.CheckBoxBounds.Y = vPos + TITLE_Y - 1 + 1;
                td.CheckBoxBounds.Width = 13;
                td.CheckBoxBounds.Height = 13;

                // Items start directly under the title.
                vPos = td.Bounds.Y + td.Bounds.Height;

                m_szDataViewSize.Height = vPos;

                for (int j = 0; j < topic.Items.Count; j++)
                {
                    Item item = topic.Items[j] as Item;
                    string strText = item.Text;

                    ItemData data = new ItemData(item);
                    data.Bounds.Size = this.GetItemSize(strText);
                    // The measured width is overwritten, so every row spans from x 22 to 5 pixels
                    // short of the right edge, while its height stays the measured one.
                    data.Bounds.Width = this.Width - ITEM_TEXT_START_OFFSET_X - NUMBERING_X;
                    data.Bounds.X = ITEM_TEXT_START_OFFSET_X;
                    data.Bounds.Y = vPos;
                    td.ItemData.Add(data);

                    // Rows are stacked without gaps; with vPos 2, a 20-pixel title and rows of 30
                    // and 40, the title sits at y 7, the rows at 27 and 57, the final vPos is 97,
                    // and the content height is 112 after OFFSET_END.
                    vPos = vPos + data.Bounds.Height;

                    m_szDataViewSize.Height = vPos;
                }

                m_lstTopicData.Add(td);
            }

            // ＊　お尻の空間
            m_szDataViewSize.Height += OFFSET_END;

            // Height is the larger of the content and the minimum, so a short list never shrinks
            // the control below MinSize.Height.
            if (m_szDataViewSize.Height > m_szMinSize.Height)
            {
                this.Height = m_szDataViewSize.Height;
            }
            else
            {
                this.Height = m_szMinSize.Height; // ポップアップが全表示のをサポート
            }
        }

        /// <summary>
        /// <b>機能：</b>Topicサイズの取得<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="strTopicText">Topicの文字列</param>
        /// <returns>Topicのサイズ</returns>
        private Size GetTopicSize(string strTopicText)
        {
            Size sz = Size.Empty;

            Graphics dc = this.CreateGraphics();
            // Measures the title in the bold font wrapped to Width − 32, then adds 4 to the width
            // and 5 above plus 5 below to the height; a 15.6-pixel line becomes 15 + 10 = 25.
            SizeF szf = dc.MeasureString(strTopicText, this.m_fntTitle, this.Width - TITLE_X - ITEM_TEXT_END_OFFSET_X);

            sz.Width = (int)szf.Width + 4;
            sz.Height = (int)szf.Height + 5 + 5;

            return sz;
        }

        /// <summary>
        /// <b>機能：</b>項目サイズの取得<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        /// <param name="strItemText">Itemの説明</param>
        /// <returns>Itemのサイズ</returns>
        private Size GetItemSize(string strItemText)
        {
            Size sz = Size.Empty;

            Graphics dc = this.CreateGraphics();

            // テキストは空っぽの場合に「M」文字の幅を計算する
            if (strItemText == null)
            {
                // A null text is measured as "M", so an item without text still gets one line of
                // height.
                strItemText = "M";
            }

            // Uses the regular font and the same 4 and 10 pixel padding as GetTopicSize;
            // UpdateData keeps only the height.
            SizeF szf = dc.MeasureString(strItemText, this.Font, this.Width - ITEM_TEXT_START_OFFSET_X - ITEM_TEXT_END_OFFSET_X);

            sz.Width = (int)szf.Width + 4;
            sz.Height = (int)szf.Height + 5 + 5;

            return sz;
        }

        #endregion

        #endregion

        #region ● メンバクラス定義

        /// <summary>
        /// <b>関数名：</b>トピッククラス<br/>
        /// <b>機能：</b>エラーの分類とその項目を記録するクラス<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        public class Topic
        {
            #region ● メンバ変数定義

            /// <summary>
            /// Title drawn in bold above the topic's items.
            /// </summary>
            public string Title;    // Topicのタイトル

            /// <summary>
            /// Free slot for caller data; nothing in this class reads it.
            /// </summary>
            public object Tag;      // Tagに任意の内容を保存できる

            /// <summary>
            /// New topics start checked; OnPaint draws one of three images for Checked,
            /// Indeterminate and Unchecked.
            /// </summary>
            public CheckState Checked = CheckState.Checked; // Topicのチェック状態

            /// <summary>
            /// Entries must be ItemContainer.Item objects, because UpdateData casts each one to
            /// Item.
            /// </summary>
            public System.Collections.ArrayList Items = new System.Collections.ArrayList(); // Topicの項目一覧
            #endregion

            #region ● コンストラクタ



            #endregion

            #region ● プログラムエントリ



            #endregion

            #region ● スタティック関数定義

            #region ・メンバ初期化および取得メソッド



            #endregion

            #region ・ライブラリ



            #endregion

            #endregion
        }

        /// <summary>
        /// <b>関数名：</b>トピッククラス<br/>
        /// <b>機能：</b>あるエラー情報<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        private class TopicData
        {
            #region ● メンバ変数定義

            /// <summary>
            /// Layout record for one topic built by UpdateData: the topic, its title box, its
            /// check-box box and its rows.
            /// </summary>
            public Topic Topic; // 関連する情報

            public Rectangle Bounds; // 表示区域

            public Rectangle CheckBoxBounds;

            /// <summary>
            /// ItemData rows in the same order as Topic.Items.
            /// </summary>
            public ArrayList ItemData = new ArrayList();

            #endregion

            #region ● コンストラクタ



            #endregion

            #region ● プログラムエントリ



            #endregion

            #region ● スタティック関数定義

            #region ・メンバ初期化および取得メソッド



            #endregion

            #region ・ライブラリ



            #endregion

            #endregion
        }

        /// <summary>
        /// <b>関数名：</b>アイテムクラス<br/>
        /// <b>機能：</b>校正一覧の中で使われるアイテムを記録するクラス<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        internal class ItemData
        {
            #region ● メンバ変数定義

            /// <summary>
            /// Pairs an item with the row rectangle UpdateData gave it; the selection and hover
            /// fields compare these objects by identity.
            /// </summary>
            public ItemContainer.Item Item; // 関連するアイテム

            public Rectangle Bounds; // 表示区域
            #endregion

            #region ● コンストラクタ

            /// <summary>
            /// <b>機能：</b>コンストラクタ<br/>
            /// <b>備考：</b>なし<br/>
            /// </summary>
            /// <param name="item">関連するアイテム</param>
            public ItemData(ItemContainer.Item item)
            {
                this.Item = item;
            }

            #endregion

            #region ● プログラムエントリ



            #endregion

            #region ● スタティック関数定義

            #region ・メンバ初期化および取得メソッド



            #endregion

            #region ・ライブラリ



            #endregion

            #endregion
        }

        #endregion

        /// <summary>
        /// <b>関数名：</b>Topicイベントクラス<br/>
        /// <b>機能：</b>Topicが発生したイベントの詳細を記録するクラス<br/>
        /// <b>備考：</b>なし<br/>
        /// </summary>
        public class TopicEventArgs : EventArgs
        {
            #region ● メンバ変数定義

            /// <summary>
            /// Topic whose check box was clicked; handlers decide its new Checked state.
            /// </summary>
            public Topic Topic;

            #endregion

            #region ● コンストラクタ

            /// <summary>
            /// <b>機能：</b>コンストラクタ<br/>
            /// <b>備考：</b>なし<br/>
            /// </summary>
            /// <param name="topic">Topic</param>
            public TopicEventArgs(Topic topic)
            {
                this.Topic = topic;
            }

            #endregion

            #region ● プログラムエントリ



            #endregion

            #region ● スタティック関数定義

            #region ・メンバ初期化および取得メソッド



            #endregion

            #region ・ライブラリ



            #endregion

            #endregion
        }
    }
}
