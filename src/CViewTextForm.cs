/*
 * Displays text cards. The constructor reads each named card set, calls DivideTextCard on it, and
 * flattens its enabled cards into one list; for sequential auto display, each set is repeated. It
 * then passes that list, the controls and its own callbacks to CViewFormCommon. From then on,
 * CViewFormCommon drives navigation, keys and the auto thread, calling StartView at the start and
 * ViewCard for each card. ViewCard stores the two texts and the sound path in fields and
 * invalidates both picture boxes, whose Paint handlers draw the texts with per-item font settings.
 * Playback is stopped before each new card and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ImageFlashProject
{
    /// <summary>
    /// 文字カードの表示。 CViewForm と同じく、カードの送りとキー操作、自動表示のスレッドは CViewFormCommon が行う。
    /// 上の枠に文字1、下の枠に文字2を、それぞれの表示設定で描く。
    /// </summary>
    public class CViewTextForm : Form
    {
        /*-- 定数 --------------------------------------------*/
        private const int NORMAL_TEXT_WIDTH = 640;
        /// <summary>
        /// Pixel size of each of the two text boxes in the windowed layout; windowSize_Maximized
        /// replaces it with a size based on the screen.
        /// </summary>
        private const int NORMAL_TEXT_HEIGHT = 240;

        /*-- メンバ変数 --------------------------------------*/
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Button stopButton;
        private PictureBox pictureBox2;
        private Button nextButton;
        private Button prevButton;
        /*----------------------------------------------------*/
        private List<CCard> m_cards;            // 表示対象カードリスト
        /// <summary>
        /// Created in either constructor after createCardList, because it needs the finished
        /// m_cards.
        /// </summary>
        private CViewFormCommon m_common;       // *.cs共通機能
        /*----------------------------------------------------*/
        private bool m_auto;                    // 自動表示か？
        /// <summary>
        /// Null until StartView runs, and DrawText draws nothing while a text is null.
        /// </summary>
        private String m_crntText1;             // 表示中の文字1
        private String m_crntText2;             // 表示中の文字2
        /// <summary>
        /// Non-null only after ViewCard started playback; the null checks decide whether StopPlay
        /// is needed.
        /// </summary>
        private String m_crntSound;             // 再生中の音ファイル
        /*-----------------------------------------------------
            Dispose
         -----------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(NORMAL_TEXT_WIDTH, NORMAL_TEXT_HEIGHT);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // stopButton
            // 
            this.stopButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.stopButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stopButton.Location = new System.Drawing.Point(521, 498);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(125, 30);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "停止(&S)";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 252);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(NORMAL_TEXT_WIDTH, NORMAL_TEXT_HEIGHT);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // nextButton
            // 
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(440, 498);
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
            this.prevButton.Location = new System.Drawing.Point(359, 498);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(75, 30);
            this.prevButton.TabIndex = 5;
            this.prevButton.Text = "前へ(&P)";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // CViewTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(652, 534);
            this.ControlBox = false;
            this.Controls.Add(this.prevButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CViewTextForm";
            this.ShowInTaskbar = false;
            this.Text = "表示";
            this.Load += new System.EventHandler(this.CViewTextForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CViewTextForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CViewTextForm(List<String> cardSetNames)
        {
            // Manual mode. It is set before createCardList so that no repetition is applied.
            m_auto = false;
            // The controls must exist before CViewFormCommon is created, because they are passed
            // to it.
            InitializeComponent();
            // 表示カードリスト作成
            createCardList(cardSetNames);
            // 共通クラス
            m_common = new CViewFormCommon(this,
                                           pictureBox1, pictureBox2, stopButton, nextButton, prevButton,
                                           PictureBox1_Paint, PictureBox2_Paint, base.ProcessDialogKey,
                                           StartView, ViewCard,
                                           m_cards);
        }
        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CViewTextForm(List<String> cardSetNames,
                             int interval, Boolean soundSync,
                             Boolean random, CSetting.ViewItemOrder viewItemOrder)
        {
            // Auto mode. The extra arguments go to CViewFormCommon for timing, sound sync, random
            // order and item order.
            m_auto = true;
            InitializeComponent();
            // 表示カードリスト作成
            createCardList(cardSetNames);
            // 共通クラス
            m_common = new CViewFormCommon(this,
                                           pictureBox1, pictureBox2, stopButton, nextButton, prevButton,
                                           PictureBox1_Paint, PictureBox2_Paint, base.ProcessDialogKey,
                                           StartView, ViewCard,
                                           m_cards,
                                           interval, soundSync, random, viewItemOrder);
        }

        /*-----------------------------------------------------
            createCardList
         -----------------------------------------------------*/
        private void createCardList(List<String> cardSetNames)
        {
            // Cards are appended set by set, each set repeated in turn. Example: set A with 3
            // enabled cards and set B with 2, in auto sequential mode with a repeat count of 2,
            // gives A1 A2 A3 A1 A2 A3 B1 B2 B1 B2, which is 10 cards.
            m_cards = new List<CCard>();
            for (int i = 0; i < cardSetNames.Count; i++)
            {
                CCardSet cardSet = new CCardSet();
                cardSet.ReadCardSet(cardSetNames[i]);
                cardSet.DivideTextCard();
                // リピート回数 (ランダム表示と手動表示は1回)
                int repeat = 1;
                // Repetition applies only to automatic display in sequential order; random and
                // manual display add each card once per set.
                if (m_auto && !CSetting.Instance.m_textRandom)
                {
                    // A repeat count of 0 or less adds no cards from this set, because the loop
                    // body never runs.
                    repeat = CSetting.Instance.m_textRepeatCount;
                }
                for (int j = 0; j < repeat; j++)
                {
                    for (int k = 0; k < cardSet.GetCount(); k++)
                    {
                        // Disabled cards are skipped. Each kept card becomes a new CCard holding
                        // its two items and the full sound path.
                        if (cardSet.GetEnabled(k))
                        {
                            CCard card = new CCard();
                            card.SetItem1(cardSet.GetItem1(k));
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
        private void CViewTextForm_Load(object sender, EventArgs e)
        {
            // Startup is handed entirely to CViewFormCommon.
            m_common.LoadForm();
        }

        /*-----------------------------------------------------
            FormClosing
         -----------------------------------------------------*/
        private void CViewTextForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 再生中の音を止める
            if (m_crntSound != null)
            {
                // Stops only when ViewCard had started playback; null means nothing was played.
                CSound.StopPlay();
                m_crntSound = null;
            }
        }

        /*-----------------------------------------------------
            ProcessDialogKey
         -----------------------------------------------------*/
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Keys are delegated. CViewFormCommon received base.ProcessDialogKey in the
            // constructor, so it can fall back to the default handling without calling this
            // override again.
            return m_common.ProcessDialogKey(keyData);
        }

        /*-----------------------------------------------------
            windowSize_Maximized
         -----------------------------------------------------*/
        public void windowSize_Maximized()
        {
            //最大化されない環境でも画面全体を覆う
            StartPosition = FormStartPosition.Manual;
            // AllScreens[0] is the first screen in the list, which need not be the primary screen.
            // Setting Bounds first makes the form cover that screen even where maximizing has no
            // effect.
            Bounds = Screen.AllScreens[0].Bounds;
            //ウィンドウサイズを最大化する
            WindowState = FormWindowState.Maximized;
            Text = "";

            // Example for a 1920x1080 screen: each box is 1870x452 ((1080 - 175) / 2, integer
            // division). Box 2 sits at y = 6 + 452 + 20 = 478. The buttons sit at y = 1025, with
            // stop at x = 1770, next at x = 1685 and prev at x = 1600.
            int screenWidth = Screen.AllScreens[0].Bounds.Width;
            int screenHeight = Screen.AllScreens[0].Bounds.Height;

            // 文字枠は画面の幅いっぱい、高さは2つの枠で分ける
            Size size = new Size(screenWidth - 50, (screenHeight - 175) / 2);
            // Size is a struct, so each box gets its own copy of the same width and height.
            pictureBox1.Size = size;
            pictureBox2.Size = size;

            // Keeps the designer's top edge and moves only x. Point is a struct, so changing
            // location afterwards does not move box 1.
            Point location = new Point(25, pictureBox1.Location.Y);
            pictureBox1.Location = location;
            location.Y = pictureBox1.Location.Y + size.Height + 20;
            pictureBox2.Location = location;

            // ボタン
            int left = stopButton.Size.Width + 25;
            // All three buttons share this y, which leaves 25 px below them.
            location.Y = screenHeight - stopButton.Size.Height - 25;
            location.X = screenWidth - left;
            stopButton.Location = location;

            left += nextButton.Size.Width + 10;
            location.X = screenWidth - left;
            nextButton.Location = location;

            left += prevButton.Size.Width + 10;
            location.X = screenWidth - left;
            prevButton.Location = location;
        }

        #region 描画
        /*-----------------------------------------------------
            文字1を表示
         -----------------------------------------------------*/
        public void PictureBox1_Paint(Object sender, PaintEventArgs e)
        {
            // The settings are read on every paint, so a change applies at the next repaint; with
            // output off, the box stays blank.
            if (CSetting.Instance.m_textOutText1)
            {
                DrawText(e.Graphics, pictureBox1, m_crntText1,
                         CSetting.Instance.m_textFontName1, CSetting.Instance.m_textFontSize1,
                         CSetting.Instance.m_textFontStyle1, CSetting.Instance.m_textColor1);
            }
        }
        /*-----------------------------------------------------
            文字2を表示
         -----------------------------------------------------*/
        public void PictureBox2_Paint(Object sender, PaintEventArgs e)
        {
            if (CSetting.Instance.m_textOutText2)
            {
                DrawText(e.Graphics, pictureBox2, m_crntText2,
                         CSetting.Instance.m_textFontName2, CSetting.Instance.m_textFontSize2,
                         CSetting.Instance.m_textFontStyle2, CSetting.Instance.m_textColor2);
            }
        }
        /*-----------------------------------------------------
            枠の中央に文字を描く
         -----------------------------------------------------*/
        private void DrawText(Graphics g, PictureBox box, String text,
                              String fontName, float fontSize, FontStyle fontStyle, int color)
        {
            // Text is null before the first StartView; nothing is drawn then.
            if (text == null)
            {
                return;
            }
            // The font and brush are created per paint and disposed by using. Color.FromArgb(int)
            // takes the top byte as alpha, so a colour value whose top byte is 0 draws invisible
            // text.
            using (Font font = new Font(fontName, fontSize, fontStyle))
            using (Brush brush = new SolidBrush(Color.FromArgb(color)))
            {
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                // The rectangle starts at 0,0 because the Graphics belongs to the box itself. The
                // text is centred both ways and wrapped within the box width.
                Rectangle rectangle = new Rectangle(new Point(0, 0), box.Size);
                g.DrawString(text, font, brush, rectangle, format);
                format.Dispose();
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
        }

        /*-----------------------------------------------------
            nextButton_Click
         -----------------------------------------------------*/
        private void nextButton_Click(object sender, EventArgs e)
        {
            // Index movement and bounds are handled by CViewFormCommon.
            m_common.ManualNextView();
        }

        /*-----------------------------------------------------
            prevButton_Click
         -----------------------------------------------------*/
        private void prevButton_Click(object sender, EventArgs e)
        {
            m_common.ManualPrevView();
        }

        /*-----------------------------------------------------
            StartView (手動・自動の開始時)
         -----------------------------------------------------*/
        public void StartView()
        {
            // Blank texts, so a repaint before the first card draws nothing visible.
            m_crntText1 = "";
            m_crntText2 = "";
            m_crntSound = null;
        }

        /*-----------------------------------------------------
            ViewCard
         -----------------------------------------------------*/
        public void ViewCard(int cardIdx, Boolean auto)
        {
            // 再生中の音を止める
            if (m_crntSound != null)
            {
                // Stops the previous card's sound first, so two cards never play over each other.
                CSound.StopPlay();
                m_crntSound = null;
            }
            // 文字
            m_crntText1 = m_cards[cardIdx].GetItem1();
            // cardIdx must be within m_cards, or list indexing throws ArgumentOutOfRangeException.
            m_crntText2 = m_cards[cardIdx].GetItem2();
            // Invalidate only queues a repaint; the Paint handlers then read the texts just
            // stored.
            pictureBox1.Invalidate();
            pictureBox2.Invalidate();
            // 音
            Boolean isOutSound = CSetting.Instance.m_textOutSound;
            // 連続スライドに同期無しが選択された時、インターバルが1秒未満なら再生しない
            if (auto && (CSetting.Instance.m_textSoundSync == false && CSetting.Instance.m_textIntervalValue < 1000))
            {
                // Example: auto display with sync off at an 800 ms interval plays no sound, while
                // 1000 ms plays it. Manual display is never affected by this rule.
                isOutSound = false;
            }
            // A null path or a missing file is skipped without a message, and m_crntSound stays
            // null, so nothing is stopped later.
            if (isOutSound && m_cards[cardIdx].GetSound() != null && System.IO.File.Exists(m_cards[cardIdx].GetSound()))
            {
                // Recorded before playing so that the next ViewCard and FormClosing know playback
                // must be stopped.
                m_crntSound = m_cards[cardIdx].GetSound();
                if (CSetting.Instance.m_textSoundSync)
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
