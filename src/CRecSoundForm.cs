/*
 * Records sound in a dialog that starts recording as soon as it loads. Load starts CSound
 * recording and a stop timer. Either the stop button or the timer tick ends the recording through
 * StopRecord, which stops, saves to the given file and closes the form. The m_recording flag is
 * the shared state that makes stop-and-save run at most once, even if both triggers fire. If
 * recording cannot start, the error is shown and the form closes without saving. With no control
 * box, the stop button is the user's way out.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// 録音ボックス。 開くと録音を始め、停止ボタンか自動終了時間で止めてファイルに保存する。
    /// </summary>
    public class CRecSoundForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private System.ComponentModel.IContainer components;
        private PictureBox recPictureBox;
        private Label recLabel;
        private Button stopButton;
        /// <summary>
        /// Its Interval is the auto-stop time set by the constructor, and it is started only after
        /// recording has begun.
        /// </summary>
        private Timer autoStopTimer;
        /*----------------------------------------------------*/
        private String m_fileName;              // 保存先の音ファイル
        /// <summary>
        /// Becomes true only after CSound.Record returns without throwing; StopRecord clears it
        /// before saving.
        /// </summary>
        private bool m_recording;               // 録音中か？
        /*-----------------------------------------------------
            Dispose
         -----------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            // The timer is created on components, so disposing the container also disposes the
            // timer.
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
            this.components = new System.ComponentModel.Container();
            this.recPictureBox = new System.Windows.Forms.PictureBox();
            this.recLabel = new System.Windows.Forms.Label();
            this.stopButton = new System.Windows.Forms.Button();
            this.autoStopTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.recPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // recPictureBox
            // 
            this.recPictureBox.Image = global::ImageFlashProject.Properties.Resources.rec_image;
            this.recPictureBox.Location = new System.Drawing.Point(12, 12);
            this.recPictureBox.Name = "recPictureBox";
            this.recPictureBox.Size = new System.Drawing.Size(40, 40);
            this.recPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.recPictureBox.TabIndex = 0;
            this.recPictureBox.TabStop = false;
            // 
            // recLabel
            // 
            this.recLabel.BackColor = System.Drawing.Color.Transparent;
            this.recLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.recLabel.Location = new System.Drawing.Point(58, 22);
            this.recLabel.Name = "recLabel";
            this.recLabel.Size = new System.Drawing.Size(100, 20);
            this.recLabel.TabIndex = 1;
            this.recLabel.Text = "録音中";
            // 
            // stopButton
            // 
            this.stopButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.stopButton.Image = global::ImageFlashProject.Properties.Resources.stop_image;
            this.stopButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopButton.Location = new System.Drawing.Point(164, 12);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(100, 40);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "停止(&S)";
            this.stopButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // autoStopTimer
            // 
            this.autoStopTimer.Tick += new System.EventHandler(this.autoStopTimer_Tick);
            // 
            // CRecSoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.ClientSize = new System.Drawing.Size(276, 64);
            this.ControlBox = false;
            this.Controls.Add(this.recPictureBox);
            this.Controls.Add(this.recLabel);
            this.Controls.Add(this.stopButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CRecSoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "録音";
            this.Load += new System.EventHandler(this.CRecSoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.recPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CRecSoundForm(String fileName, int autoStopMs)
        {
            InitializeComponent();
            m_fileName = fileName;
            m_recording = false;
            // The value is in milliseconds: 5000 stops after 5 seconds. A Windows Forms Timer
            // rejects an interval below 1 with ArgumentOutOfRangeException.
            autoStopTimer.Interval = autoStopMs;
        }

        /*-----------------------------------------------------
            Load
         -----------------------------------------------------*/
        private void CRecSoundForm_Load(object sender, EventArgs e)
        {
            try
            {
                // 録音開始
                CSound.Record();
                // The flag and the timer are set only after Record succeeds, so a failed start
                // leaves nothing to stop or save.
                m_recording = true;
                autoStopTimer.Start();
            }
            catch (CImageFlashException ex)
            {
                CMessage.Error(ex.Message + "\n" + ex.Detail);
                // Closing from Load ends the dialog right after the error message.
                this.Close();
            }
        }

        /*-----------------------------------------------------
            stopButton_Click
         -----------------------------------------------------*/
        private void stopButton_Click(object sender, EventArgs e)
        {
            StopRecord();
        }

        /*-----------------------------------------------------
            autoStopTimer_Tick
         -----------------------------------------------------*/
        private void autoStopTimer_Tick(object sender, EventArgs e)
        {
            // 自動終了時間が過ぎた
            StopRecord();
        }

        /*-----------------------------------------------------
            StopRecord
         -----------------------------------------------------*/
        private void StopRecord()
        {
            // Stopping the timer first keeps it from ticking again while the save or an error
            // message box is running.
            autoStopTimer.Stop();
            // 停止ボタンとタイマーが続けて来ても、保存は一度だけ
            if (!m_recording)
            {
                // The second trigger, whether button after timer or timer after button, ends here
                // without saving again.
                return;
            }
            // Cleared before stopping and saving, so a failure is reported once and is not
            // retried.
            m_recording = false;
            try
            {
                CSound.StopRecord();
                CSound.Save(m_fileName);
            }
            catch (CImageFlashException ex)
            {
                CMessage.Error(ex.Message + "\n" + ex.Detail);
            }
            // Closes whether or not the save succeeded.
            this.Close();
        }
    }
}
