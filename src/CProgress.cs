/*
 * Shows a modeless progress window for long-running work. The caller sets Title, Minimum, Maximum
 * and Message, updates Value as the work proceeds, and finally calls Close. Each property forwards
 * straight to the caption, the progress bar or the label. The window has no control box, so the
 * user cannot close it; only the caller does.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// 時間のかかる処理の進み具合を示す非モーダルのボックス。 Show(owner) で表示し、Close() で閉じる。
    /// </summary>
    public class CProgress : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private ProgressBar progressBar;
        private Label messageLabel;

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.messageLabel.Location = new System.Drawing.Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(360, 20);
            this.messageLabel.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 23);
            this.progressBar.TabIndex = 1;
            // 
            // CProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 75);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CProgress()
        {
            InitializeComponent();
        }

        /*-----------------------------------------------------
            Close : 破棄して閉じる (Mono はモーダルのフォームの表示中に
                    ほかのフォームの Close() を無視するため)
         -----------------------------------------------------*/
        public new void Close()
        {
            // Disposing removes the window even where Close would be ignored, and the form cannot
            // be shown again afterwards. Because this method hides Form.Close with new, it runs
            // only when called through a CProgress reference; a call through a Form reference
            // reaches the base Close.
            this.Dispose();
        }

        /*-----------------------------------------------------
            プロパティ
         -----------------------------------------------------*/
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public int Minimum
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }

        /// <summary>
        /// Set Minimum and Maximum before Value, because the bar keeps Value inside that range.
        /// </summary>
        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int Value
        {
            get { return progressBar.Value; }
            set
            {
                // A value outside Minimum..Maximum makes ProgressBar throw
                // ArgumentOutOfRangeException, and then no repaint happens.
                progressBar.Value = value;
                // 呼び出し元は処理中でメッセージを回さないので、ここで描き直す
                this.Refresh();
            }
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }
    }
}
