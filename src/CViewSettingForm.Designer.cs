namespace ImageFlashProject
{
    partial class CViewSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radioImageSizeSmall = new System.Windows.Forms.RadioButton();
            this.radioImageSizeMedium = new System.Windows.Forms.RadioButton();
            this.groupViewSize = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radioImageSizeMax = new System.Windows.Forms.RadioButton();
            this.radioImageSizeLarge = new System.Windows.Forms.RadioButton();
            this.groupText = new System.Windows.Forms.GroupBox();
            this.fontButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.fontBox = new System.Windows.Forms.TextBox();
            this.checkText = new System.Windows.Forms.CheckBox();
            this.groupSound = new System.Windows.Forms.GroupBox();
            this.checkSound = new System.Windows.Forms.CheckBox();
            this.groupViewInterval = new System.Windows.Forms.GroupBox();
            this.checkSoundSync = new System.Windows.Forms.CheckBox();
            this.checkRandom = new System.Windows.Forms.CheckBox();
            this.repeatBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.intervalBox = new System.Windows.Forms.TextBox();
            this.radioViewSpeed6 = new System.Windows.Forms.RadioButton();
            this.radioViewSpeed5 = new System.Windows.Forms.RadioButton();
            this.radioViewSpeed4 = new System.Windows.Forms.RadioButton();
            this.radioViewSpeed3 = new System.Windows.Forms.RadioButton();
            this.radioViewSpeed2 = new System.Windows.Forms.RadioButton();
            this.radioViewSpeed1 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupColor = new System.Windows.Forms.GroupBox();
            this.backColorBox = new System.Windows.Forms.PictureBox();
            this.backColorButton = new System.Windows.Forms.Button();
            this.textColorBox = new System.Windows.Forms.PictureBox();
            this.textColorButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.groupViewOrder = new System.Windows.Forms.GroupBox();
            this.radioViewOrder2 = new System.Windows.Forms.RadioButton();
            this.radioViewOrder1 = new System.Windows.Forms.RadioButton();
            this.radioViewOrder3 = new System.Windows.Forms.RadioButton();
            this.groupViewSize.SuspendLayout();
            this.groupText.SuspendLayout();
            this.groupSound.SuspendLayout();
            this.groupViewInterval.SuspendLayout();
            this.groupColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backColorBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorBox)).BeginInit();
            this.groupViewOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioImageSizeSmall
            // 
            this.radioImageSizeSmall.AutoSize = true;
            this.radioImageSizeSmall.Location = new System.Drawing.Point(59, 22);
            this.radioImageSizeSmall.Name = "radioImageSizeSmall";
            this.radioImageSizeSmall.Size = new System.Drawing.Size(35, 16);
            this.radioImageSizeSmall.TabIndex = 8;
            this.radioImageSizeSmall.TabStop = true;
            this.radioImageSizeSmall.Text = "小";
            this.radioImageSizeSmall.UseVisualStyleBackColor = true;
            // 
            // radioImageSizeMedium
            // 
            this.radioImageSizeMedium.AutoSize = true;
            this.radioImageSizeMedium.Location = new System.Drawing.Point(109, 22);
            this.radioImageSizeMedium.Name = "radioImageSizeMedium";
            this.radioImageSizeMedium.Size = new System.Drawing.Size(35, 16);
            this.radioImageSizeMedium.TabIndex = 9;
            this.radioImageSizeMedium.TabStop = true;
            this.radioImageSizeMedium.Text = "中";
            this.radioImageSizeMedium.UseVisualStyleBackColor = true;
            // 
            // groupViewSize
            // 
            this.groupViewSize.BackColor = System.Drawing.Color.Transparent;
            this.groupViewSize.Controls.Add(this.label4);
            this.groupViewSize.Controls.Add(this.radioImageSizeMax);
            this.groupViewSize.Controls.Add(this.radioImageSizeLarge);
            this.groupViewSize.Controls.Add(this.radioImageSizeMedium);
            this.groupViewSize.Controls.Add(this.radioImageSizeSmall);
            this.groupViewSize.Location = new System.Drawing.Point(12, 120);
            this.groupViewSize.Name = "groupViewSize";
            this.groupViewSize.Size = new System.Drawing.Size(328, 50);
            this.groupViewSize.TabIndex = 3;
            this.groupViewSize.TabStop = false;
            this.groupViewSize.Text = "画像";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "サイズ";
            // 
            // radioImageSizeMax
            // 
            this.radioImageSizeMax.AutoSize = true;
            this.radioImageSizeMax.Location = new System.Drawing.Point(209, 22);
            this.radioImageSizeMax.Name = "radioImageSizeMax";
            this.radioImageSizeMax.Size = new System.Drawing.Size(47, 16);
            this.radioImageSizeMax.TabIndex = 11;
            this.radioImageSizeMax.TabStop = true;
            this.radioImageSizeMax.Text = "最大";
            this.radioImageSizeMax.UseVisualStyleBackColor = true;
            // 
            // radioImageSizeLarge
            // 
            this.radioImageSizeLarge.AutoSize = true;
            this.radioImageSizeLarge.Location = new System.Drawing.Point(159, 22);
            this.radioImageSizeLarge.Name = "radioImageSizeLarge";
            this.radioImageSizeLarge.Size = new System.Drawing.Size(35, 16);
            this.radioImageSizeLarge.TabIndex = 10;
            this.radioImageSizeLarge.TabStop = true;
            this.radioImageSizeLarge.Text = "大";
            this.radioImageSizeLarge.UseVisualStyleBackColor = true;
            // 
            // groupText
            // 
            this.groupText.BackColor = System.Drawing.Color.Transparent;
            this.groupText.Controls.Add(this.fontButton);
            this.groupText.Controls.Add(this.label3);
            this.groupText.Controls.Add(this.fontBox);
            this.groupText.Controls.Add(this.checkText);
            this.groupText.Location = new System.Drawing.Point(12, 176);
            this.groupText.Name = "groupText";
            this.groupText.Size = new System.Drawing.Size(329, 83);
            this.groupText.TabIndex = 4;
            this.groupText.TabStop = false;
            this.groupText.Text = "文字";
            // 
            // fontButton
            // 
            this.fontButton.Location = new System.Drawing.Point(261, 43);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(55, 25);
            this.fontButton.TabIndex = 4;
            this.fontButton.Text = "変更";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "フォント";
            // 
            // fontBox
            // 
            this.fontBox.Location = new System.Drawing.Point(57, 46);
            this.fontBox.Name = "fontBox";
            this.fontBox.ReadOnly = true;
            this.fontBox.Size = new System.Drawing.Size(195, 19);
            this.fontBox.TabIndex = 3;
            // 
            // checkText
            // 
            this.checkText.AutoSize = true;
            this.checkText.Location = new System.Drawing.Point(15, 21);
            this.checkText.Name = "checkText";
            this.checkText.Size = new System.Drawing.Size(100, 16);
            this.checkText.TabIndex = 1;
            this.checkText.Text = "文字を表示する";
            this.checkText.UseVisualStyleBackColor = true;
            this.checkText.CheckedChanged += new System.EventHandler(this.checkText_CheckedChanged);
            // 
            // groupSound
            // 
            this.groupSound.BackColor = System.Drawing.Color.Transparent;
            this.groupSound.Controls.Add(this.checkSound);
            this.groupSound.Location = new System.Drawing.Point(12, 321);
            this.groupSound.Name = "groupSound";
            this.groupSound.Size = new System.Drawing.Size(328, 50);
            this.groupSound.TabIndex = 6;
            this.groupSound.TabStop = false;
            this.groupSound.Text = "音声";
            // 
            // checkSound
            // 
            this.checkSound.AutoSize = true;
            this.checkSound.Location = new System.Drawing.Point(15, 22);
            this.checkSound.Name = "checkSound";
            this.checkSound.Size = new System.Drawing.Size(100, 16);
            this.checkSound.TabIndex = 0;
            this.checkSound.Text = "音声を出力する";
            this.checkSound.UseVisualStyleBackColor = true;
            this.checkSound.CheckedChanged += new System.EventHandler(this.checkSound_CheckedChanged);
            // 
            // groupViewInterval
            // 
            this.groupViewInterval.BackColor = System.Drawing.Color.Transparent;
            this.groupViewInterval.Controls.Add(this.checkSoundSync);
            this.groupViewInterval.Controls.Add(this.checkRandom);
            this.groupViewInterval.Controls.Add(this.repeatBox);
            this.groupViewInterval.Controls.Add(this.label6);
            this.groupViewInterval.Controls.Add(this.label5);
            this.groupViewInterval.Controls.Add(this.intervalBox);
            this.groupViewInterval.Controls.Add(this.radioViewSpeed6);
            this.groupViewInterval.Controls.Add(this.radioViewSpeed5);
            this.groupViewInterval.Controls.Add(this.radioViewSpeed4);
            this.groupViewInterval.Controls.Add(this.radioViewSpeed3);
            this.groupViewInterval.Controls.Add(this.radioViewSpeed2);
            this.groupViewInterval.Controls.Add(this.radioViewSpeed1);
            this.groupViewInterval.Location = new System.Drawing.Point(12, 11);
            this.groupViewInterval.Name = "groupViewInterval";
            this.groupViewInterval.Size = new System.Drawing.Size(328, 103);
            this.groupViewInterval.TabIndex = 2;
            this.groupViewInterval.TabStop = false;
            this.groupViewInterval.Text = "自動表示";
            // 
            // checkSoundSync
            // 
            this.checkSoundSync.AutoSize = true;
            this.checkSoundSync.Location = new System.Drawing.Point(15, 70);
            this.checkSoundSync.Name = "checkSoundSync";
            this.checkSoundSync.Size = new System.Drawing.Size(72, 16);
            this.checkSoundSync.TabIndex = 10;
            this.checkSoundSync.Text = "音声優先";
            this.checkSoundSync.UseVisualStyleBackColor = true;
            this.checkSoundSync.CheckedChanged += new System.EventHandler(this.checkSoundSync_CheckedChanged);
            // 
            // checkRandom
            // 
            this.checkRandom.AutoSize = true;
            this.checkRandom.Location = new System.Drawing.Point(120, 70);
            this.checkRandom.Name = "checkRandom";
            this.checkRandom.Size = new System.Drawing.Size(60, 16);
            this.checkRandom.TabIndex = 11;
            this.checkRandom.Text = "ランダム";
            this.checkRandom.UseVisualStyleBackColor = true;
            this.checkRandom.CheckedChanged += new System.EventHandler(this.checkRandom_CheckedChanged);
            // 
            // repeatBox
            // 
            this.repeatBox.Location = new System.Drawing.Point(283, 67);
            this.repeatBox.MaxLength = 2;
            this.repeatBox.Name = "repeatBox";
            this.repeatBox.Size = new System.Drawing.Size(29, 19);
            this.repeatBox.TabIndex = 13;
            this.repeatBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repeatBox_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(207, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "繰り返し回数";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "表示間隔(秒)";
            // 
            // intervalBox
            // 
            this.intervalBox.Location = new System.Drawing.Point(283, 39);
            this.intervalBox.MaxLength = 3;
            this.intervalBox.Name = "intervalBox";
            this.intervalBox.Size = new System.Drawing.Size(29, 19);
            this.intervalBox.TabIndex = 8;
            this.intervalBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.intervalBox_KeyPress);
            // 
            // radioViewSpeed6
            // 
            this.radioViewSpeed6.AutoSize = true;
            this.radioViewSpeed6.Location = new System.Drawing.Point(236, 41);
            this.radioViewSpeed6.Name = "radioViewSpeed6";
            this.radioViewSpeed6.Size = new System.Drawing.Size(47, 16);
            this.radioViewSpeed6.TabIndex = 7;
            this.radioViewSpeed6.TabStop = true;
            this.radioViewSpeed6.Text = "設定";
            this.radioViewSpeed6.UseVisualStyleBackColor = true;
            this.radioViewSpeed6.CheckedChanged += new System.EventHandler(this.radioViewSpeed6_CheckedChanged);
            // 
            // radioViewSpeed5
            // 
            this.radioViewSpeed5.AutoSize = true;
            this.radioViewSpeed5.Location = new System.Drawing.Point(194, 41);
            this.radioViewSpeed5.Name = "radioViewSpeed5";
            this.radioViewSpeed5.Size = new System.Drawing.Size(37, 16);
            this.radioViewSpeed5.TabIndex = 6;
            this.radioViewSpeed5.TabStop = true;
            this.radioViewSpeed5.Text = "0.3";
            this.radioViewSpeed5.UseVisualStyleBackColor = true;
            this.radioViewSpeed5.CheckedChanged += new System.EventHandler(this.radioViewSpeed5_CheckedChanged);
            // 
            // radioViewSpeed4
            // 
            this.radioViewSpeed4.AutoSize = true;
            this.radioViewSpeed4.Location = new System.Drawing.Point(152, 41);
            this.radioViewSpeed4.Name = "radioViewSpeed4";
            this.radioViewSpeed4.Size = new System.Drawing.Size(37, 16);
            this.radioViewSpeed4.TabIndex = 5;
            this.radioViewSpeed4.TabStop = true;
            this.radioViewSpeed4.Text = "0.5";
            this.radioViewSpeed4.UseVisualStyleBackColor = true;
            this.radioViewSpeed4.CheckedChanged += new System.EventHandler(this.radioViewSpeed4_CheckedChanged);
            // 
            // radioViewSpeed3
            // 
            this.radioViewSpeed3.AutoSize = true;
            this.radioViewSpeed3.Location = new System.Drawing.Point(110, 41);
            this.radioViewSpeed3.Name = "radioViewSpeed3";
            this.radioViewSpeed3.Size = new System.Drawing.Size(37, 16);
            this.radioViewSpeed3.TabIndex = 4;
            this.radioViewSpeed3.TabStop = true;
            this.radioViewSpeed3.Text = "0.7";
            this.radioViewSpeed3.UseVisualStyleBackColor = true;
            this.radioViewSpeed3.CheckedChanged += new System.EventHandler(this.radioViewSpeed3_CheckedChanged);
            // 
            // radioViewSpeed2
            // 
            this.radioViewSpeed2.AutoSize = true;
            this.radioViewSpeed2.Location = new System.Drawing.Point(68, 41);
            this.radioViewSpeed2.Name = "radioViewSpeed2";
            this.radioViewSpeed2.Size = new System.Drawing.Size(37, 16);
            this.radioViewSpeed2.TabIndex = 3;
            this.radioViewSpeed2.TabStop = true;
            this.radioViewSpeed2.Text = "1.0";
            this.radioViewSpeed2.UseVisualStyleBackColor = true;
            this.radioViewSpeed2.CheckedChanged += new System.EventHandler(this.radioViewSpeed2_CheckedChanged);
            // 
            // radioViewSpeed1
            // 
            this.radioViewSpeed1.AutoSize = true;
            this.radioViewSpeed1.Location = new System.Drawing.Point(26, 41);
            this.radioViewSpeed1.Name = "radioViewSpeed1";
            this.radioViewSpeed1.Size = new System.Drawing.Size(37, 16);
            this.radioViewSpeed1.TabIndex = 2;
            this.radioViewSpeed1.TabStop = true;
            this.radioViewSpeed1.Text = "1.5";
            this.radioViewSpeed1.UseVisualStyleBackColor = true;
            this.radioViewSpeed1.CheckedChanged += new System.EventHandler(this.radioViewSpeed1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(261, 397);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupColor
            // 
            this.groupColor.BackColor = System.Drawing.Color.Transparent;
            this.groupColor.Controls.Add(this.backColorBox);
            this.groupColor.Controls.Add(this.backColorButton);
            this.groupColor.Controls.Add(this.textColorBox);
            this.groupColor.Controls.Add(this.textColorButton);
            this.groupColor.Controls.Add(this.label1);
            this.groupColor.Controls.Add(this.label2);
            this.groupColor.Location = new System.Drawing.Point(12, 377);
            this.groupColor.Name = "groupColor";
            this.groupColor.Size = new System.Drawing.Size(218, 50);
            this.groupColor.TabIndex = 7;
            this.groupColor.TabStop = false;
            this.groupColor.Text = "配色";
            // 
            // backColorBox
            // 
            this.backColorBox.BackColor = System.Drawing.Color.Chartreuse;
            this.backColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backColorBox.Enabled = false;
            this.backColorBox.Location = new System.Drawing.Point(51, 19);
            this.backColorBox.Name = "backColorBox";
            this.backColorBox.Size = new System.Drawing.Size(30, 18);
            this.backColorBox.TabIndex = 0;
            this.backColorBox.TabStop = false;
            // 
            // backColorButton
            // 
            this.backColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.backColorButton.Location = new System.Drawing.Point(46, 15);
            this.backColorButton.Name = "backColorButton";
            this.backColorButton.Size = new System.Drawing.Size(40, 26);
            this.backColorButton.TabIndex = 1;
            this.backColorButton.UseVisualStyleBackColor = false;
            this.backColorButton.Click += new System.EventHandler(this.backColorButton_Click);
            // 
            // textColorBox
            // 
            this.textColorBox.BackColor = System.Drawing.SystemColors.ControlText;
            this.textColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textColorBox.Enabled = false;
            this.textColorBox.Location = new System.Drawing.Point(138, 19);
            this.textColorBox.Name = "textColorBox";
            this.textColorBox.Size = new System.Drawing.Size(30, 18);
            this.textColorBox.TabIndex = 4;
            this.textColorBox.TabStop = false;
            // 
            // textColorButton
            // 
            this.textColorButton.Location = new System.Drawing.Point(133, 15);
            this.textColorButton.Name = "textColorButton";
            this.textColorButton.Size = new System.Drawing.Size(40, 26);
            this.textColorButton.TabIndex = 3;
            this.textColorButton.UseVisualStyleBackColor = true;
            this.textColorButton.Click += new System.EventHandler(this.textColorButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "背景：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "文字：";
            // 
            // groupViewOrder
            // 
            this.groupViewOrder.BackColor = System.Drawing.Color.Transparent;
            this.groupViewOrder.Controls.Add(this.radioViewOrder2);
            this.groupViewOrder.Controls.Add(this.radioViewOrder1);
            this.groupViewOrder.Controls.Add(this.radioViewOrder3);
            this.groupViewOrder.Location = new System.Drawing.Point(12, 265);
            this.groupViewOrder.Name = "groupViewOrder";
            this.groupViewOrder.Size = new System.Drawing.Size(328, 50);
            this.groupViewOrder.TabIndex = 5;
            this.groupViewOrder.TabStop = false;
            this.groupViewOrder.Text = "画像と文字の表示順";
            // 
            // radioViewOrder2
            // 
            this.radioViewOrder2.AutoSize = true;
            this.radioViewOrder2.Location = new System.Drawing.Point(120, 21);
            this.radioViewOrder2.Name = "radioViewOrder2";
            this.radioViewOrder2.Size = new System.Drawing.Size(83, 16);
            this.radioViewOrder2.TabIndex = 2;
            this.radioViewOrder2.TabStop = true;
            this.radioViewOrder2.Text = "文字→画像";
            this.radioViewOrder2.UseVisualStyleBackColor = true;
            // 
            // radioViewOrder1
            // 
            this.radioViewOrder1.AutoSize = true;
            this.radioViewOrder1.Location = new System.Drawing.Point(15, 21);
            this.radioViewOrder1.Name = "radioViewOrder1";
            this.radioViewOrder1.Size = new System.Drawing.Size(83, 16);
            this.radioViewOrder1.TabIndex = 1;
            this.radioViewOrder1.TabStop = true;
            this.radioViewOrder1.Text = "画像→文字";
            this.radioViewOrder1.UseVisualStyleBackColor = true;
            // 
            // radioViewOrder3
            // 
            this.radioViewOrder3.AutoSize = true;
            this.radioViewOrder3.Location = new System.Drawing.Point(225, 21);
            this.radioViewOrder3.Name = "radioViewOrder3";
            this.radioViewOrder3.Size = new System.Drawing.Size(47, 16);
            this.radioViewOrder3.TabIndex = 0;
            this.radioViewOrder3.TabStop = true;
            this.radioViewOrder3.Text = "同時";
            this.radioViewOrder3.UseVisualStyleBackColor = true;
            // 
            // CViewSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.ClientSize = new System.Drawing.Size(353, 440);
            this.Controls.Add(this.groupViewOrder);
            this.Controls.Add(this.groupColor);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupViewInterval);
            this.Controls.Add(this.groupSound);
            this.Controls.Add(this.groupViewSize);
            this.Controls.Add(this.groupText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CViewSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "表示設定";
            this.Load += new System.EventHandler(this.CViewSettingForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CViewSettingForm_FormClosing);
            this.groupViewSize.ResumeLayout(false);
            this.groupViewSize.PerformLayout();
            this.groupText.ResumeLayout(false);
            this.groupText.PerformLayout();
            this.groupSound.ResumeLayout(false);
            this.groupSound.PerformLayout();
            this.groupViewInterval.ResumeLayout(false);
            this.groupViewInterval.PerformLayout();
            this.groupColor.ResumeLayout(false);
            this.groupColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backColorBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textColorBox)).EndInit();
            this.groupViewOrder.ResumeLayout(false);
            this.groupViewOrder.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton radioImageSizeMedium;
        private System.Windows.Forms.RadioButton radioImageSizeSmall;
        private System.Windows.Forms.GroupBox groupViewSize;
        private System.Windows.Forms.GroupBox groupText;
        private System.Windows.Forms.GroupBox groupSound;
        private System.Windows.Forms.GroupBox groupViewInterval;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioViewSpeed1;
        private System.Windows.Forms.RadioButton radioViewSpeed5;
        private System.Windows.Forms.RadioButton radioViewSpeed4;
        private System.Windows.Forms.RadioButton radioViewSpeed3;
        private System.Windows.Forms.RadioButton radioViewSpeed2;
        private System.Windows.Forms.RadioButton radioViewSpeed6;
        private System.Windows.Forms.TextBox intervalBox;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.GroupBox groupColor;
        private System.Windows.Forms.Button backColorButton;
        private System.Windows.Forms.PictureBox backColorBox;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.TextBox fontBox;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button textColorButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox textColorBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkText;
        private System.Windows.Forms.CheckBox checkSound;
        private System.Windows.Forms.RadioButton radioImageSizeMax;
        private System.Windows.Forms.RadioButton radioImageSizeLarge;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox repeatBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkRandom;
        private System.Windows.Forms.GroupBox groupViewOrder;
        private System.Windows.Forms.RadioButton radioViewOrder2;
        private System.Windows.Forms.RadioButton radioViewOrder1;
        private System.Windows.Forms.RadioButton radioViewOrder3;
        private System.Windows.Forms.CheckBox checkSoundSync;
    }
}
