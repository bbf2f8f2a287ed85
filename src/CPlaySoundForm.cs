/*
 * Plays one card's sound file in a small dialog. Playback starts when the form loads, and the play
 * button replays the same file. Closing the form stops playback, whether by the close button,
 * Escape or any other route. The file path is fixed at construction and passed unchanged to CSound
 * each time. Per the summary comment, CSound.Play does nothing for a card without sound.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// カードの音声を再生するボックス。 開くと再生し、閉じると止める。
    /// </summary>
    public class CPlaySoundForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private Button playButton;
        private Button closeButton;
        /*----------------------------------------------------*/
        private String m_soundFile;             // 再生する音ファイル

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.playButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // playButton
            // 
            this.playButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playButton.Location = new System.Drawing.Point(12, 12);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(100, 40);
            this.playButton.TabIndex = 0;
            this.playButton.Text = "再生(&P)";
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.closeButton.Location = new System.Drawing.Point(118, 12);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 40);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // CPlaySoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(230, 64);
            this.Controls.Add(this.playButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPlaySoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "音声の再生";
            this.Load += new System.EventHandler(this.CPlaySoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CPlaySoundForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CPlaySoundForm(String soundFile)
        {
            InitializeComponent();
            // Kept for both the automatic play in Load and every later replay.
            m_soundFile = soundFile;
        }

        /*-----------------------------------------------------
            Load
         -----------------------------------------------------*/
        private void CPlaySoundForm_Load(object sender, EventArgs e)
        {
            // 音が無いカードでは CSound.Play は何もしない
            CSound.Play(m_soundFile);
        }

        /*-----------------------------------------------------
            playButton_Click
         -----------------------------------------------------*/
        private void playButton_Click(object sender, EventArgs e)
        {
            // Replays the file given at construction, with no check on whether it exists.
            CSound.Play(m_soundFile);
        }

        /*-----------------------------------------------------
            FormClosing
         -----------------------------------------------------*/
        private void CPlaySoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs whichever way the dialog is closed, so playback stops with it.
            CSound.StopPlay();
        }
    }
}
