/*
 * Shows a list of cards from the named card sets, one card at a time. Each card has an image (or
 * an HTML page shown in a web browser control), a text line drawn in a second picture box, and an
 * optional sound. The constructors build the card list, then pass the controls, both paint
 * handlers, the base key handler, a start callback and ViewCard to CViewFormCommon. That object
 * drives navigation and calls ViewCard with a card index. ViewCard replaces the current bitmap,
 * text and sound fields, and the paint handlers draw from them. The bitmap field is guarded by
 * m_bmpLock because ViewCard uses Invoke to reach the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ImageFlashProject
{
    public class CViewForm : Form
    {
        /*-- 定数 --------------------------------------------*/
        private const int NORMAL_IMAGE_WIDTH = 640;
        private const int NORMAL_IMAGE_HEIGHT = 480;
        private const int NORMAL_TEXT_WIDTH = 640;
        /// <summary>
        /// The text box is as wide as the image box; only its height is set separately.
        /// </summary>
        private const int NORMAL_TEXT_HEIGHT = 85;

        /*-- メンバ変数 --------------------------------------*/
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Image area; its Paint handler is not wired here but handed to CViewFormCommon as
        /// PictureBox1_Paint.
        /// </summary>
        private PictureBox pictureBox1;
        private Button stopButton;
        private PictureBox pictureBox2;
        private Button nextButton;
        private Button prevButton;
        /// <summary>
        /// Occupies the same rectangle as pictureBox1 after either layout method; Load,
        /// EnablePictureBox1 and DocumentCompleted make only one of the two visible.
        /// </summary>
        private WebBrowser webBrowser;
        /*----------------------------------------------------*/
        private List<CCard> m_cards;            // 表示対象カードリスト
        /// <summary>
        /// Owns navigation, timing and key handling; it calls back into
        /// ManualStartView/AutoStartView and ViewCard.
        /// </summary>
        private CViewFormCommon m_common;       // *.cs共通機能
        /*----------------------------------------------------*/
        private bool m_auto;                    // 自動表示か？
        /// <summary>
        /// Owned by this form; disposed and cleared whenever a new card is shown or Stop is
        /// clicked.
        /// </summary>
        private Bitmap m_crntBmp;               // 表示中の画像
        /// <summary>
        /// Null means PictureBox2_Paint draws nothing; an empty string draws an empty line.
        /// </summary>
        private String m_crntText;              // 表示中のテキスト
        /// <summary>
        /// Non-null only while a sound has been started, which tells closing and ViewCard that
        /// CSound.StopPlay is needed.
        /// </summary>
        private String m_crntSound;             // 再生中の音ファイル
        private readonly object m_bmpLock = new object();   // 表示中の画像の排他用
        /*-----------------------------------------------------
            Dispose
         -----------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases designer-created components only on explicit disposal, not from the
                // finalizer path.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(NORMAL_IMAGE_WIDTH, NORMAL_IMAGE_HEIGHT);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // stopButton
            // 
            this.stopButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.stopButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stopButton.Location = new System.Drawing.Point(521, 581);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(125, 30);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "停止(&S)";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 492);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(NORMAL_TEXT_WIDTH, NORMAL_TEXT_HEIGHT);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // nextButton
            // 
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(440, 581);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 30);
            this.nextButton.TabIndex = 4;
            this.nextButton.Text = "次へ(&N)";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.prevButton.Location = new System.Drawing.Point(359, 581);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(75, 30);
            this.prevButton.TabIndex = 5;
            this.prevButton.Text = "前へ(&P)";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(207, 80);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(250, 250);
            this.webBrowser.TabIndex = 6;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // CViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(652, 617);
            this.ControlBox = false;
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.prevButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CViewForm";
            this.ShowInTaskbar = false;
            this.Text = "表示";
            this.Load += new System.EventHandler(this.CViewForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CViewForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CViewForm(List<String> cardSetNames)
        {
            // Manual mode: set before createCardList, so each set's cards are added once.
            m_auto = false;
            // Controls must exist before CViewFormCommon is built, because they are passed to it.
            InitializeComponent();
            // 表示カードリスト作成
            createCardList(cardSetNames);
            // 共通クラス
            m_common = new CViewFormCommon(this,
                                           pictureBox1, pictureBox2, stopButton, nextButton, prevButton,
                                           PictureBox1_Paint, PictureBox2_Paint, base.ProcessDialogKey,
                                           ManualStartView, ViewCard,
                                           m_cards);
            // No card is current until CViewFormCommon calls ViewCard.
            m_crntBmp = null;
            m_crntText = null;
            m_crntSound = null;
        }
        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CViewForm(List<String> cardSetNames,
                         int interval, Boolean soundSync,
                         Boolean random, CSetting.ViewItemOrder viewItemOrder)
        {
            // Auto mode: createCardList may repeat each set according to the global settings.
            m_auto = true;
            InitializeComponent();
            // 表示カードリスト作成
            createCardList(cardSetNames);
            // 共通クラス
            m_common = new CViewFormCommon(this,
                                           pictureBox1, pictureBox2, stopButton, nextButton, prevButton,
                                           PictureBox1_Paint, PictureBox2_Paint, base.ProcessDialogKey,
                                           AutoStartView, ViewCard,
                                           m_cards,
                                           interval, soundSync, random, viewItemOrder);
            // As in the manual constructor, nothing is shown until the first ViewCard call.
            m_crntBmp = null;
            m_crntText = null;
            m_crntSound = null;
        }

        /*-----------------------------------------------------
            createCardList
         -----------------------------------------------------*/
        private void createCardList(List<String> cardSetNames)
        {
            // Concatenates the cards of all sets in the order given. Only enabled entries are
            // copied, and each set's run is repeated `repeat` times. Example: a set with 4
            // entries, 3 of them enabled, and repeat 2 yields c1 c2 c3 c1 c2 c3.
            m_cards = new List<CCard>();
            for (int i = 0; i < cardSetNames.Count; i++)
            {
                CCardSet cardSet = new CCardSet();
                cardSet.ReadCardSet(cardSetNames[i]);
                // Called on each set after reading it and before its entries are copied.
                cardSet.DivideImageCard();
                // リピート回数
                int repeat;
                // Repeats apply only in auto mode without random order; random and manual mode
                // both use a single pass.
                if (m_auto)
                {
                    // ランダム表示の場合はグローバル設定の総回数とする
                    if (CSetting.Instance.m_random)
                    {
                        repeat = 1;
                    }
                    else
                    {
                        // Taken from the global settings singleton, not from a constructor
                        // argument.
                        repeat = CSetting.Instance.m_repeatCount;
                    }
                }
                else
                {
                    repeat = 1;
                }
                // With a repeat of 0 or less, the set contributes no cards.
                for (int j = 0; j < repeat; j++)
                {
                    for (int k = 0; k < cardSet.GetCount(); k++)
                    {
                        if (cardSet.GetEnabled(k))
                        {
                            CCard card = new CCard();
                            // Item1 is stored as a full path, or as an address that ViewCard may
                            // treat as HTML.
                            card.SetItem1(cardSet.GetImageFullPath(k));
                            card.SetItem2(cardSet.GetItem2(k));
                            card.SetSound(cardSet.GetSoundFullPath(k));
                            m_cards.Add(card);
                        }
                    }
                }
            }
        }

        /*-----------------------------------------------------
            Load
         -----------------------------------------------------*/
        private void CViewForm_Load(object sender, EventArgs e)
        {
            // The common setup runs first, then the image box is shown and the browser hidden,
            // whatever state the designer left them in.
            m_common.LoadForm();
            pictureBox1.Visible = true;
            webBrowser.Visible = false;
        }

        /*-----------------------------------------------------
            FormClosing
         -----------------------------------------------------*/
        private void CViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 再生中の音を止める
            if (m_crntSound != null)
            {
                // Stops playback only if this form started a sound; the field is cleared so it is
                // not stopped again.
                CSound.StopPlay();
                m_crntSound = null;
            }
        }

        /*-----------------------------------------------------
            WndProc
         -----------------------------------------------------*/
        protected override void WndProc(ref Message m)
        {
            // Win32 message for a double-click on the non-client area (the title bar).
            const int WM_NCLBUTTONDBLCLK = 0x00A3;

            // タイトルバーのダブルクリックを無視
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                // Swallowing the message stops a title-bar double-click from maximizing or
                // restoring the window and bypassing the layout methods.
                return;
            }
            base.WndProc(ref m);
        }

        /*-----------------------------------------------------
            ProcessDialogKey
         -----------------------------------------------------*/
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // All keys go through CViewFormCommon, which received base.ProcessDialogKey as its
            // fallback.
            return m_common.ProcessDialogKey(keyData);
        }

        /*-----------------------------------------------------
            windowSize_Normal
         -----------------------------------------------------*/
        public void windowSize_Normal()
        {
            //ウィンドウサイズ(通常)に戻す
            WindowState = FormWindowState.Normal;
            // Restores the caption that windowSize_Maximized clears.
            Text = "表示";

            // Buttons are placed inside the client area, below the title bar.
            int w = ClientSize.Width;
            // Read after WindowState is set back to Normal, so the size is the normal client size.
            int h = ClientSize.Height;

            // 画像枠のサイズ
            Size size = new Size();
            size.Width = NORMAL_IMAGE_WIDTH;
            size.Height = NORMAL_IMAGE_HEIGHT;
            // The fixed 640x480 box is restored even if a maximized layout enlarged it.
            pictureBox1.Size = size;

            // テキスト枠のサイズ
            size.Width = NORMAL_TEXT_WIDTH;
            size.Height = NORMAL_TEXT_HEIGHT;
            pictureBox2.Size = size;

            // 画像枠の位置
            Point location = new Point();
            location.X = 6;
            location.Y = 6;
            pictureBox1.Location = location;

            // テキスト枠の位置
            location.X = 6;
            location.Y = 492;
            // The text box sits 6 px below the image box (6 + 480 = 486, placed at 492).
            pictureBox2.Location = location;

            // The web browser takes the image box's size and place, as in the maximized layout.
            webBrowser.Size = pictureBox1.Size;
            webBrowser.Location = pictureBox1.Location;

            // ボタン
            int left;
            // Buttons are placed right to left from the client edges with 10-pixel gaps: stop at
            // w-135, next at w-220, prev at w-305, and all at h-40.
            left = stopButton.Size.Width + 10;
            // With the designer client size of 652x617, stop lands at (517,577), next at (432,577)
            // and prev at (347,577).
            location.X = w - left;
            location.Y = h - stopButton.Size.Height - 10;
            stopButton.Location = location;

            left += nextButton.Size.Width + 10;
            location.X = w - left;
            location.Y = h - nextButton.Size.Height - 10;
            nextButton.Location = location;

            left += prevButton.Size.Width + 10;
            location.X = w - left;
            location.Y = h - prevButton.Size.Height - 10;
            prevButton.Location = location;
        }

        /*-----------------------------------------------------
            windowSize_Maximized
         -----------------------------------------------------*/
        public void windowSize_Maximized(CSetting.ViewSizeType type)
        {
            //最大化されない環境でも画面全体を覆う
            StartPosition = FormStartPosition.Manual;
            // Covers the whole first screen before maximizing, so the layout is right even where
            // maximizing has no effect.
            Bounds = Screen.AllScreens[0].Bounds;
            //ウィンドウサイズを最大化する
            WindowState = FormWindowState.Maximized;
            // Empty caption in the enlarged view; windowSize_Normal restores it.
            Text = "";

            int screenWidth = Screen.AllScreens[0].Bounds.Width;
            int screenHeight = Screen.AllScreens[0].Bounds.Height;

            // Margins of 50 px in width and 175 px in height leave room below the image for the
            // text box and the buttons.
            int maxWidth = screenWidth - 50;
            int maxHeight = screenHeight - 175;

            // 画像サイズ
            Size size = new Size();
            // Image size comes from the global setting; any value other than the three named sizes
            // fills the allowed maximum.
            switch (CSetting.Instance.m_viewSizeType)
            {
                case CSetting.ViewSizeType.SMALL:
                    size.Width = NORMAL_IMAGE_WIDTH;
                    size.Height = NORMAL_IMAGE_HEIGHT;
                    break;
                case CSetting.ViewSizeType.MEDIUM:
                    size.Width = 960;
                    size.Height = 720;
                    break;
                case CSetting.ViewSizeType.LARGE:
                    size.Width = 1280;
                    size.Height = 960;
                    break;
                default:
                    size.Width = maxWidth;
                    size.Height = maxHeight;
                    break;
            }
            // Each dimension is clamped separately. Example: LARGE on a 1366x768 screen gives max
            // 1316x593, so 1280x960 becomes 1280x593. The aspect ratio may change, but
            // PictureBox1_Paint keeps each image's own proportions.
            if (size.Width > maxWidth)
            {
                size.Width = maxWidth;
            }
            if (size.Height > maxHeight)
            {
                size.Height = maxHeight;
            }
            pictureBox1.Size = size;
            // The web browser takes the same size and place as the image box, so pages fill the
            // same area.
            webBrowser.Size = size;

            // テキスト枠のサイズ
            size.Width = pictureBox1.Size.Width;
            // The text box keeps its current height (85 px from the normal layout) and takes the
            // image box's width.
            size.Height = pictureBox2.Size.Height;
            pictureBox2.Size = size;

            // 画像枠の位置
            Point location = new Point();
            // Centres horizontally on the screen and keeps the existing Y. Example: screen 1920
            // wide, box 1280 wide → x = 320.
            location.X = (screenWidth - pictureBox1.Size.Width) / 2;
            location.Y = pictureBox1.Location.Y;
            pictureBox1.Location = location;
            webBrowser.Location = location;

            // 表示テキスト枠の位置
            location.X = (screenWidth - pictureBox2.Size.Width) / 2;
            // Placed 20 px below the image box's height, measured from the top of the client area,
            // not from the image box's Y.
            location.Y = pictureBox1.Size.Height + 20;
            pictureBox2.Location = location;

            // ボタン
            int left;
            // Buttons sit 25 px from the right and bottom screen edges with 10 px gaps. On
            // 1920x1080, stop is at (1770,1025), next at (1685,1025) and prev at (1600,1025).
            left = stopButton.Size.Width + 25;
            location.X = screenWidth - left;
            location.Y = screenHeight - stopButton.Size.Height - 25;
            stopButton.Location = location;

            left += nextButton.Size.Width + 10;
            location.X = screenWidth - left;
            location.Y = screenHeight - nextButton.Size.Height - 25;
            nextButton.Location = location;

            left += prevButton.Size.Width + 10;
            location.X = screenWidth - left;
            location.Y = screenHeight - prevButton.Size.Height - 25;
            prevButton.Location = location;
        }

        /*-----------------------------------------------------
            DocumentCompleted
         -----------------------------------------------------*/
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The swap happens only when a page has finished loading, so the previous view stays
            // up until then. Later loads change nothing while the browser is already visible.
            if (!webBrowser.Visible)
            {
                webBrowser.Visible = true;
                pictureBox1.Visible = false;
            }
        }

        #region 描画
        /*-----------------------------------------------------
            パスから画像描画
         -----------------------------------------------------*/
        public void PictureBox1_Paint(Object sender, PaintEventArgs e)
        {
            // ViewCard replaces the image on the slide-show thread, so the check and the drawing
            // are done under the same lock as its disposal.
            lock (m_bmpLock)
            {
                // Nothing is drawn when no bitmap is current, leaving the box's background.
                if (m_crntBmp != null)
                {
                    // 画像の大きさを調整
                    float scaleWidth = (float)pictureBox1.Width / m_crntBmp.Width;
                    float scaleHeight = (float)pictureBox1.Height / m_crntBmp.Height;
                    float scale;
                    // Example: 800x300 in 640x480 is wider only, so scale = 0.8 and it is drawn at
                    // 640x240.
                    if ((m_crntBmp.Width > pictureBox1.Width) && (m_crntBmp.Height > pictureBox1.Height))
                    {
                        // 縦・横ともに大きくて、縮める時は縮小率の小さい方を合わせる
                        if (scaleWidth < scaleHeight)
                        {
                            scale = scaleWidth;
                        }
                        else
                        {
                            scale = scaleHeight;
                        }
                    }
                    else if (m_crntBmp.Width > pictureBox1.Width)
                    {
                        // 横のみ大きい時
                        scale = scaleWidth;
                    }
                    else if (m_crntBmp.Height > pictureBox1.Height)
                    {
                        // 縦のみ大きい時
                        scale = scaleHeight;
                    }
                    else if (scaleWidth < scaleHeight)
                    {
                        // 縦・横とも収まるが、縦と横の拡大率が異なる場合は小さい方を合わせる
                        scale = scaleWidth;
                    }
                    else
                    {
                        // 縦・横とも収まる
                        scale = scaleHeight;
                    }
                    // A temporary resized copy is drawn and then disposed; the current bitmap
                    // itself is unchanged.
                    Bitmap bmp = new Bitmap(m_crntBmp, (int)(m_crntBmp.Width * scale), (int)(m_crntBmp.Height * scale));
                    // 中央に配置する位置を計算
                    int x = (int)((pictureBox1.Width - m_crntBmp.Width * scale) / 2);
                    int y = (int)((pictureBox1.Height - m_crntBmp.Height * scale) / 2);
                    // 表示
                    e.Graphics.DrawImage(bmp, x, y, bmp.Width, bmp.Height);
                    bmp.Dispose();
                }
            }
        }
        /*-----------------------------------------------------
            m_crntTextを表示
         -----------------------------------------------------*/
        public void PictureBox2_Paint(Object sender, PaintEventArgs e)
        {
            // Font, format and brush are built from the global settings on every paint, so setting
            // changes show at the next repaint; each is disposed after drawing.
            if (m_crntText != null)
            {
                Font font = new Font(CSetting.Instance.m_viewFontName,
                                     CSetting.Instance.m_viewFontSize,
                                     CSetting.Instance.m_viewFontStyle);
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                // The colour setting is a packed ARGB integer.
                Brush brush = new SolidBrush(Color.FromArgb(CSetting.Instance.m_viewTextColor));
                // The whole text box is the layout rectangle; with both alignments centred, the
                // text is centred in both directions.
                Rectangle rectangle = new Rectangle(new Point(0, 0), pictureBox2.Size);
                e.Graphics.DrawString(m_crntText, font, brush, rectangle, format);
                font.Dispose();
                format.Dispose();
                brush.Dispose();
            }
        }
        #endregion

        /*-----------------------------------------------------
            stopButton_Click
         -----------------------------------------------------*/
        private void stopButton_Click(object sender, EventArgs e)
        {
            // カード表示停止
            m_common.Stop();
            // 表示中だった画像は解放 (解放した画像をこの後の再描画で使わないよう、参照も外す)
            if (m_crntBmp != null)
            {
                // Cleared after disposal so that a later repaint finds null and draws nothing.
                m_crntBmp.Dispose();
                m_crntBmp = null;
            }
        }

        /*-----------------------------------------------------
            nextButton_Click
         -----------------------------------------------------*/
        private void nextButton_Click(object sender, EventArgs e)
        {
            // Navigation and index handling are left to CViewFormCommon, which calls ViewCard.
            m_common.ManualNextView();
        }

        /*-----------------------------------------------------
            prevButton_Click
         -----------------------------------------------------*/
        private void prevButton_Click(object sender, EventArgs e)
        {
            // As with next, CViewFormCommon moves backwards and calls ViewCard.
            m_common.ManualPrevView();
        }

        /*-----------------------------------------------------
            ManualStartView
         -----------------------------------------------------*/
        public void ManualStartView()
        {
            // Start callback for manual mode: nothing is current, and the empty text draws an
            // empty line rather than being skipped.
            m_crntBmp = null;
            m_crntText = "";
            m_crntSound = null;
        }

        /*-----------------------------------------------------
            AutoStartView
         -----------------------------------------------------*/
        public void AutoStartView()
        {
            // Start callback for auto mode; it resets the same fields in the same way as the
            // manual one.
            m_crntBmp = null;
            m_crntText = "";
            m_crntSound = null;
        }

        /*-----------------------------------------------------
            EnablePictureBox1
         -----------------------------------------------------*/
        private void EnablePictureBox1()
        {
            // Run through Invoke from ViewCard so the visibility change happens on the UI thread.
            pictureBox1.Visible = true;
            webBrowser.Visible = false;
        }

        /*-----------------------------------------------------
            ViewCard
         -----------------------------------------------------*/
        public void ViewCard(int cardIdx, Boolean auto)
        {
            // 再生中の画像は解放(googledriveモードの時はpictureV1の設定がないので解放しない)
            Boolean released = true;
            // released stays true only when no bitmap was held, as on the first card, after an
            // HTML page, or after an empty card. Only in that case might the browser be showing,
            // so only then is the image box made visible again.
            if (m_crntBmp != null)
            {
                released = false;
                // The lock pairs with the one in PictureBox1_Paint, so the bitmap is not disposed
                // while being drawn.
                lock (m_bmpLock)
                {
                    m_crntBmp.Dispose();
                    m_crntBmp = null;
                }
            }
            // 再生中の音を止める
            if (m_crntSound != null)
            {
                CSound.StopPlay();
                m_crntSound = null;
            }
            // A card without item1 shows an empty image box but still updates its text and sound.
            if (m_cards[cardIdx].GetItem1() != null)
            {
                // CCommon.IsHtml decides between a browser page and a bitmap file. After
                // navigation, the browser becomes visible in DocumentCompleted.
                if (CCommon.IsHtml(m_cards[cardIdx].GetItem1()))
                {
                    // Googledriveのみの暫定処理
                    webBrowser.Navigate(new Uri(m_cards[cardIdx].GetItem1()));
                }
                else
                {
                    // 画像
                    if (released)
                    {
                        this.Invoke(new MethodInvoker(EnablePictureBox1));
                    }
                    // Loaded from the card's full path; the Bitmap constructor throws if the file
                    // cannot be opened as an image.
                    m_crntBmp = new Bitmap(m_cards[cardIdx].GetItem1());
                    // Only queues a repaint; PictureBox1_Paint does the drawing under the lock.
                    pictureBox1.Invalidate();
                }
            }
            else
            {
                // 画像
                if (released)
                {
                    this.Invoke(new MethodInvoker(EnablePictureBox1));
                }
                m_crntBmp = null;
                pictureBox1.Invalidate();
            }
            // 文字
            if (CSetting.Instance.m_outText)
            {
                // The text is updated only when text output is on; otherwise the previous value
                // stays.
                if (m_cards[cardIdx].GetItem2() != null)
                {
                    m_crntText = m_cards[cardIdx].GetItem2();
                }
                else
                {
                    m_crntText = "";
                }
                pictureBox2.Invalidate();
            }
            // 音   sound対応
            Boolean isOutSound = CSetting.Instance.m_outSound;
            // Sound is skipped only in auto mode with sync off and an interval under 1000 ms.
            // Example: 500 ms without sync plays nothing, while manual navigation always allows
            // sound.
            if (auto && (CSetting.Instance.m_soundSync == false && CSetting.Instance.m_intervalValue < 1000))
            {
                // 連続スライドに同期無しが選択された時、インターバルが1秒未満なら
                // 再生せずに切り替えていく(短すぎて再生できない)
                isOutSound = false;
            }
            // Requires sound output enabled, a sound path on the card, and an existing file;
            // otherwise the card is silent.
            if (isOutSound && m_cards[cardIdx].GetSound() != null && System.IO.File.Exists(m_cards[cardIdx].GetSound()))
            {
                // 音
                m_crntSound = m_cards[cardIdx].GetSound();
                // The global sync setting chooses between CSound.PlaySync and CSound.Play.
                if (CSetting.Instance.m_soundSync)
                {
                    CSound.PlaySync(m_crntSound);
                }
                else
                {
                    CSound.Play(m_crntSound);
                }
            }
        }
    }
}
