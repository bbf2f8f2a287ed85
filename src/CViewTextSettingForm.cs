/*
 * A fixed-size dialog edits the text-display settings held in the shared CSetting.Instance: the
 * auto-display interval, repeat count, random option, which of two texts are shown and in what
 * order, sound output, fonts and colors. Load copies the stored values into the controls and runs
 * the Changed* helpers so that dependent controls are enabled or disabled to match. The interval
 * radio buttons, font dialogs and color dialogs write to CSetting.Instance as soon as they are
 * used. FormClosing checks the remaining inputs and writes them, and on bad input it cancels the
 * close and focuses the control at fault. OK only calls Close, so closing from the title bar runs
 * the same checks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ImageFlashProject
{
	public class CViewTextSettingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupText1;
		private System.Windows.Forms.GroupBox groupText2;
		private System.Windows.Forms.GroupBox groupSound;
		private System.Windows.Forms.GroupBox groupViewInterval;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.RadioButton radioViewSpeed1;
		private System.Windows.Forms.RadioButton radioViewSpeed5;
		private System.Windows.Forms.RadioButton radioViewSpeed4;
		private System.Windows.Forms.RadioButton radioViewSpeed3;
		private System.Windows.Forms.RadioButton radioViewSpeed2;
		private System.Windows.Forms.RadioButton radioViewSpeed6;
		/// <summary>
		/// Custom interval in seconds, such as "2.5". It is enabled only while radioViewSpeed6 is
		/// checked.
		/// </summary>
		private System.Windows.Forms.TextBox intervalBox;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// One dialog serves all three color buttons, so each opening starts from the color picked
		/// last.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.GroupBox groupColor;
		private System.Windows.Forms.Button backColorButton;
		private System.Windows.Forms.PictureBox backColorBox;
		private System.Windows.Forms.Button fontButton2;
		private System.Windows.Forms.TextBox fontBox2;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.Button textColorButton1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox textColorBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkText2;
		private System.Windows.Forms.CheckBox checkSound;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button fontButton1;
		private System.Windows.Forms.TextBox fontBox1;
		private System.Windows.Forms.Button textColorButton2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox textColorBox2;
		private System.Windows.Forms.CheckBox checkText1;
		private System.Windows.Forms.GroupBox groupViewTextOrder;
		private System.Windows.Forms.RadioButton radioViewTextOrder2;
		private System.Windows.Forms.RadioButton radioViewTextOrder1;
		private System.Windows.Forms.RadioButton radioViewTextOrder3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Repeat count typed as one or two digits. It is read back only when the form closes.
		/// </summary>
		private System.Windows.Forms.TextBox repeatBox;
		private System.Windows.Forms.CheckBox checkRandom;
		private System.Windows.Forms.CheckBox checkSoundSync;

		public CViewTextSettingForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The custom-interval box starts disabled; Load or radioViewSpeed6 enables it when the
			// custom option is chosen.
			intervalBox.Enabled = false;
			// In LITE operation the interval choice, random option and repeat count stay locked.
			// ChangedCheckRandom changes repeatBox only in FULL mode, so it cannot unlock them.
			if(CCommon.m_operation == OPERATION_TYPE.LITE)
			{
				SetViewSpeedEnabled(false);
				checkRandom.Enabled = false;
				repeatBox.Enabled = false;
				label6.Enabled = false;
				label7.Enabled = false;
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupText1 = new System.Windows.Forms.GroupBox();
			this.checkText1 = new System.Windows.Forms.CheckBox();
			this.fontButton1 = new System.Windows.Forms.Button();
			this.fontBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupText2 = new System.Windows.Forms.GroupBox();
			this.fontButton2 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.fontBox2 = new System.Windows.Forms.TextBox();
			this.checkText2 = new System.Windows.Forms.CheckBox();
			this.groupSound = new System.Windows.Forms.GroupBox();
			this.checkSound = new System.Windows.Forms.CheckBox();
			this.groupViewInterval = new System.Windows.Forms.GroupBox();
			this.checkSoundSync = new System.Windows.Forms.CheckBox();
			this.checkRandom = new System.Windows.Forms.CheckBox();
			this.repeatBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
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
			this.textColorBox2 = new System.Windows.Forms.PictureBox();
			this.textColorButton2 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.backColorBox = new System.Windows.Forms.PictureBox();
			this.backColorButton = new System.Windows.Forms.Button();
			this.textColorBox1 = new System.Windows.Forms.PictureBox();
			this.textColorButton1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.groupViewTextOrder = new System.Windows.Forms.GroupBox();
			this.radioViewTextOrder2 = new System.Windows.Forms.RadioButton();
			this.radioViewTextOrder1 = new System.Windows.Forms.RadioButton();
			this.radioViewTextOrder3 = new System.Windows.Forms.RadioButton();
			this.groupText1.SuspendLayout();
			this.groupText2.SuspendLayout();
			this.groupSound.SuspendLayout();
			this.groupViewInterval.SuspendLayout();
			this.groupColor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textColorBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backColorBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textColorBox1)).BeginInit();
			this.groupViewTextOrder.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupText1
			// 
			this.groupText1.BackColor = System.Drawing.Color.Transparent;
			this.groupText1.Controls.Add(this.checkText1);
			this.groupText1.Controls.Add(this.fontButton1);
			this.groupText1.Controls.Add(this.fontBox1);
			this.groupText1.Controls.Add(this.label4);
			this.groupText1.Location = new System.Drawing.Point(12, 120);
			this.groupText1.Name = "groupText1";
			this.groupText1.Size = new System.Drawing.Size(328, 83);
			this.groupText1.TabIndex = 3;
			this.groupText1.TabStop = false;
			this.groupText1.Text = "文字１";
			// 
			// checkText1
			// 
			this.checkText1.AutoSize = true;
			this.checkText1.Location = new System.Drawing.Point(15, 21);
			this.checkText1.Name = "checkText1";
			this.checkText1.Size = new System.Drawing.Size(100, 16);
			this.checkText1.TabIndex = 1;
			this.checkText1.Text = "文字を表示する";
			this.checkText1.UseVisualStyleBackColor = true;
			this.checkText1.CheckedChanged += new System.EventHandler(this.checkText1_CheckedChanged);
			// 
			// fontButton1
			// 
			this.fontButton1.Location = new System.Drawing.Point(264, 43);
			this.fontButton1.Name = "fontButton1";
			this.fontButton1.Size = new System.Drawing.Size(55, 25);
			this.fontButton1.TabIndex = 3;
			this.fontButton1.Text = "変更";
			this.fontButton1.UseVisualStyleBackColor = true;
			this.fontButton1.Click += new System.EventHandler(this.fontButton1_Click);
			// 
			// fontBox1
			// 
			this.fontBox1.Location = new System.Drawing.Point(57, 46);
			this.fontBox1.Name = "fontBox1";
			this.fontBox1.ReadOnly = true;
			this.fontBox1.Size = new System.Drawing.Size(195, 19);
			this.fontBox1.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 12);
			this.label4.TabIndex = 12;
			this.label4.Text = "フォント";
			// 
			// groupText2
			// 
			this.groupText2.BackColor = System.Drawing.Color.Transparent;
			this.groupText2.Controls.Add(this.fontButton2);
			this.groupText2.Controls.Add(this.label3);
			this.groupText2.Controls.Add(this.fontBox2);
			this.groupText2.Controls.Add(this.checkText2);
			this.groupText2.Location = new System.Drawing.Point(12, 209);
			this.groupText2.Name = "groupText2";
			this.groupText2.Size = new System.Drawing.Size(328, 83);
			this.groupText2.TabIndex = 4;
			this.groupText2.TabStop = false;
			this.groupText2.Text = "文字２";
			// 
			// fontButton2
			// 
			this.fontButton2.Location = new System.Drawing.Point(264, 43);
			this.fontButton2.Name = "fontButton2";
			this.fontButton2.Size = new System.Drawing.Size(55, 25);
			this.fontButton2.TabIndex = 3;
			this.fontButton2.Text = "変更";
			this.fontButton2.UseVisualStyleBackColor = true;
			this.fontButton2.Click += new System.EventHandler(this.fontButton2_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 12);
			this.label3.TabIndex = 13;
			this.label3.Text = "フォント";
			// 
			// fontBox2
			// 
			this.fontBox2.Location = new System.Drawing.Point(57, 46);
			this.fontBox2.Name = "fontBox2";
			this.fontBox2.ReadOnly = true;
			this.fontBox2.Size = new System.Drawing.Size(195, 19);
			this.fontBox2.TabIndex = 2;
			// 
			// checkText2
			// 
			this.checkText2.AutoSize = true;
			this.checkText2.Location = new System.Drawing.Point(15, 21);
			this.checkText2.Name = "checkText2";
			this.checkText2.Size = new System.Drawing.Size(100, 16);
			this.checkText2.TabIndex = 1;
			this.checkText2.Text = "文字を表示する";
			this.checkText2.UseVisualStyleBackColor = true;
			this.checkText2.CheckedChanged += new System.EventHandler(this.checkText2_CheckedChanged);
			// 
			// groupSound
			// 
			this.groupSound.BackColor = System.Drawing.Color.Transparent;
			this.groupSound.Controls.Add(this.checkSound);
			this.groupSound.Location = new System.Drawing.Point(12, 353);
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
			this.groupViewInterval.Controls.Add(this.label7);
			this.groupViewInterval.Controls.Add(this.label6);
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
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(207, 71);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(70, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "繰り返し回数";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(13, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 12);
			this.label6.TabIndex = 9;
			this.label6.Text = "表示間隔(秒)";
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
			this.button1.Location = new System.Drawing.Point(260, 469);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 30);
			this.button1.TabIndex = 8;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupColor
			// 
			this.groupColor.BackColor = System.Drawing.Color.Transparent;
			this.groupColor.Controls.Add(this.textColorBox2);
			this.groupColor.Controls.Add(this.textColorButton2);
			this.groupColor.Controls.Add(this.label5);
			this.groupColor.Controls.Add(this.backColorBox);
			this.groupColor.Controls.Add(this.backColorButton);
			this.groupColor.Controls.Add(this.textColorBox1);
			this.groupColor.Controls.Add(this.textColorButton1);
			this.groupColor.Controls.Add(this.label1);
			this.groupColor.Controls.Add(this.label2);
			this.groupColor.Location = new System.Drawing.Point(12, 409);
			this.groupColor.Name = "groupColor";
			this.groupColor.Size = new System.Drawing.Size(328, 50);
			this.groupColor.TabIndex = 7;
			this.groupColor.TabStop = false;
			this.groupColor.Text = "配色";
			// 
			// textColorBox2
			// 
			this.textColorBox2.BackColor = System.Drawing.SystemColors.ControlText;
			this.textColorBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textColorBox2.Enabled = false;
			this.textColorBox2.Location = new System.Drawing.Point(258, 19);
			this.textColorBox2.Name = "textColorBox2";
			this.textColorBox2.Size = new System.Drawing.Size(30, 18);
			this.textColorBox2.TabIndex = 8;
			this.textColorBox2.TabStop = false;
			// 
			// textColorButton2
			// 
			this.textColorButton2.Location = new System.Drawing.Point(253, 15);
			this.textColorButton2.Name = "textColorButton2";
			this.textColorButton2.Size = new System.Drawing.Size(40, 26);
			this.textColorButton2.TabIndex = 7;
			this.textColorButton2.UseVisualStyleBackColor = true;
			this.textColorButton2.Click += new System.EventHandler(this.textColorButton2_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(213, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 12);
			this.label5.TabIndex = 6;
			this.label5.Text = "文字２：";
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
			// textColorBox1
			// 
			this.textColorBox1.BackColor = System.Drawing.SystemColors.ControlText;
			this.textColorBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textColorBox1.Enabled = false;
			this.textColorBox1.Location = new System.Drawing.Point(155, 19);
			this.textColorBox1.Name = "textColorBox1";
			this.textColorBox1.Size = new System.Drawing.Size(30, 18);
			this.textColorBox1.TabIndex = 4;
			this.textColorBox1.TabStop = false;
			// 
			// textColorButton1
			// 
			this.textColorButton1.Location = new System.Drawing.Point(150, 15);
			this.textColorButton1.Name = "textColorButton1";
			this.textColorButton1.Size = new System.Drawing.Size(40, 26);
			this.textColorButton1.TabIndex = 3;
			this.textColorButton1.UseVisualStyleBackColor = true;
			this.textColorButton1.Click += new System.EventHandler(this.textColorButton1_Click);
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
			this.label2.Location = new System.Drawing.Point(110, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "文字１：";
			// 
			// groupViewTextOrder
			// 
			this.groupViewTextOrder.BackColor = System.Drawing.Color.Transparent;
			this.groupViewTextOrder.Controls.Add(this.radioViewTextOrder2);
			this.groupViewTextOrder.Controls.Add(this.radioViewTextOrder1);
			this.groupViewTextOrder.Controls.Add(this.radioViewTextOrder3);
			this.groupViewTextOrder.Location = new System.Drawing.Point(12, 298);
			this.groupViewTextOrder.Name = "groupViewTextOrder";
			this.groupViewTextOrder.Size = new System.Drawing.Size(328, 50);
			this.groupViewTextOrder.TabIndex = 5;
			this.groupViewTextOrder.TabStop = false;
			this.groupViewTextOrder.Text = "文字の表示順";
			// 
			// radioViewTextOrder2
			// 
			this.radioViewTextOrder2.AutoSize = true;
			this.radioViewTextOrder2.Location = new System.Drawing.Point(120, 21);
			this.radioViewTextOrder2.Name = "radioViewTextOrder2";
			this.radioViewTextOrder2.Size = new System.Drawing.Size(99, 16);
			this.radioViewTextOrder2.TabIndex = 2;
			this.radioViewTextOrder2.TabStop = true;
			this.radioViewTextOrder2.Text = "文字２→文字１";
			this.radioViewTextOrder2.UseVisualStyleBackColor = true;
			// 
			// radioViewTextOrder1
			// 
			this.radioViewTextOrder1.AutoSize = true;
			this.radioViewTextOrder1.Location = new System.Drawing.Point(15, 21);
			this.radioViewTextOrder1.Name = "radioViewTextOrder1";
			this.radioViewTextOrder1.Size = new System.Drawing.Size(99, 16);
			this.radioViewTextOrder1.TabIndex = 1;
			this.radioViewTextOrder1.TabStop = true;
			this.radioViewTextOrder1.Text = "文字１→文字２";
			this.radioViewTextOrder1.UseVisualStyleBackColor = true;
			// 
			// radioViewTextOrder3
			// 
			this.radioViewTextOrder3.AutoSize = true;
			this.radioViewTextOrder3.Location = new System.Drawing.Point(225, 21);
			this.radioViewTextOrder3.Name = "radioViewTextOrder3";
			this.radioViewTextOrder3.Size = new System.Drawing.Size(47, 16);
			this.radioViewTextOrder3.TabIndex = 0;
			this.radioViewTextOrder3.TabStop = true;
			this.radioViewTextOrder3.Text = "同時";
			this.radioViewTextOrder3.UseVisualStyleBackColor = true;
			// 
			// CViewTextSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
			this.ClientSize = new System.Drawing.Size(353, 510);
			this.Controls.Add(this.groupViewTextOrder);
			this.Controls.Add(this.groupColor);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupViewInterval);
			this.Controls.Add(this.groupSound);
			this.Controls.Add(this.groupText1);
			this.Controls.Add(this.groupText2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CViewTextSettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "表示設定";
			this.Load += new System.EventHandler(this.CViewTextSettingForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CViewTextSettingForm_FormClosing);
			this.groupText1.ResumeLayout(false);
			this.groupText1.PerformLayout();
			this.groupText2.ResumeLayout(false);
			this.groupText2.PerformLayout();
			this.groupSound.ResumeLayout(false);
			this.groupSound.PerformLayout();
			this.groupViewInterval.ResumeLayout(false);
			this.groupViewInterval.PerformLayout();
			this.groupColor.ResumeLayout(false);
			this.groupColor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textColorBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backColorBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textColorBox1)).EndInit();
			this.groupViewTextOrder.ResumeLayout(false);
			this.groupViewTextOrder.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Mirrors the stored settings into the controls. Assigning Checked raises CheckedChanged
		/// only when the value changes, so each Changed* helper is also called directly to apply
		/// its dependent state.
		/// </summary>
		private void CViewTextSettingForm_Load(object sender, System.EventArgs e)
		{
			if(CSetting.Instance.m_textIntervalType == CSetting.ViewInterval.INTERVAL1)
			{
				radioViewSpeed1.Select();
			}
			else if(CSetting.Instance.m_textIntervalType == CSetting.ViewInterval.INTERVAL2)
			{
				radioViewSpeed2.Select();
			}
			else if(CSetting.Instance.m_textIntervalType == CSetting.ViewInterval.INTERVAL3)
			{
				radioViewSpeed3.Select();
			}
			else if(CSetting.Instance.m_textIntervalType == CSetting.ViewInterval.INTERVAL4)
			{
				radioViewSpeed4.Select();
			}
			else if(CSetting.Instance.m_textIntervalType == CSetting.ViewInterval.INTERVAL5)
			{
				radioViewSpeed5.Select();
			}
			else
			{
				radioViewSpeed6.Select();
				// Any interval type other than the five presets is shown as the custom choice,
				// with its box editable.
				intervalBox.Enabled = true;
			}

			// The stored value is in milliseconds. For example, 1500 becomes 1.5f and is shown
			// with one decimal as "1.5".
			float fInterval = CSetting.Instance.m_textIntervalValue / 1000.0f;
			intervalBox.Text = fInterval.ToString("f1");

			if(CSetting.Instance.m_textSoundSync == true)
			{
				checkSoundSync.Checked = true;
			}
			else
			{
				checkSoundSync.Checked = false;
			}

			ChangedCheckSoundSync();

			repeatBox.Text = CSetting.Instance.m_textRepeatCount.ToString();
			if(CSetting.Instance.m_textRandom == true)
			{
				checkRandom.Checked = true;
			}
			else
			{
				checkRandom.Checked = false;
			}
			
			// With random checked, repeatBox is disabled in FULL mode.
			ChangedCheckRandom();

			if(CSetting.Instance.m_textOutText1 == true)
			{
				checkText1.Checked = true;
			}
			else
			{
				checkText1.Checked = false;
			}
			// If only one text is shown, this forces the order to the simultaneous choice and
			// locks the order group.
			ChangedCheckText1();

			if(CSetting.Instance.m_textOutText2 == true)
			{
				checkText2.Checked = true;
			}
			else
			{
				checkText2.Checked = false;
			}
			ChangedCheckText2();
			
			// Shown as name, size and style, for example "name, 12pt, Bold". The same format is
			// used after a font is picked.
			fontBox1.Text = CSetting.Instance.m_textFontName1 + ", " + CSetting.Instance.m_textFontSize1 + "pt, " + CSetting.Instance.m_textFontStyle1;
			fontBox2.Text = CSetting.Instance.m_textFontName2 + ", " + CSetting.Instance.m_textFontSize2 + "pt, " + CSetting.Instance.m_textFontStyle2;

			// 文字の表示順
			if(CSetting.Instance.m_textViewOrder == CSetting.ViewItemOrder.ITEM1_FIRST)
			{
				// Any stored order other than the two named ones falls to the simultaneous choice.
				radioViewTextOrder1.Checked = true;
			}
			else if(CSetting.Instance.m_textViewOrder == CSetting.ViewItemOrder.ITEM2_FIRST)
			{
				radioViewTextOrder2.Checked = true;
			}
			else
			{
				radioViewTextOrder3.Checked = true;
			}

			// 音声
			if(CSetting.Instance.m_textOutSound == true)
			{
				checkSound.Checked = true;
			}
			else
			{
				checkSound.Checked = false;

				// When sound is on, checkSound.Checked changes from its unchecked designer
				// default, and ChangedCheckSound enables this box.
				checkSoundSync.Enabled = false;
			}

			// 配色カスタム用
			backColorBox.BackColor = Color.FromArgb(CSetting.Instance.m_textBackColor);
			// Colors are stored as ARGB integers and restored with Color.FromArgb.
			textColorBox1.BackColor = Color.FromArgb(CSetting.Instance.m_textColor1);
			textColorBox2.BackColor = Color.FromArgb(CSetting.Instance.m_textColor2);

			// Starts the keyboard focus at the interval group.
			groupViewInterval.Select();
		}

		/// <summary>
		/// Closing raises FormClosing, which can cancel it and keep the form open.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();

			return;
		}

		/// <summary>
		/// Checks and saves the inputs in order: the custom interval, sound sync, the repeat count,
		/// random, at least one text shown, the text order and sound. Each failure warns, focuses
		/// the control, cancels and returns. Values written before the failing check stay written.
		/// </summary>
		private void CViewTextSettingForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 自動表示設定をチェック
			string Msg;
			double intervalValue;
			if(radioViewSpeed6.Checked == true)
			{
				if(intervalBox.Text == "")
				{
					Msg = Properties.Resources.StrUnsetViewInterval;
					CMessage.Warning(Msg);
					intervalBox.Focus();
					e.Cancel = true;
					return;
				}

				// MaxLength 3 and the key filter limit typed input to forms such as "9.9" or "99".
				// A lone "." or pasted text that is not a number gets the range message.
				if( !double.TryParse(intervalBox.Text, out intervalValue) || (intervalValue > 99) || (intervalValue < 0.1) )
				{
					Msg = Properties.Resources.StrViewIntervalRangeError;
					CMessage.Warning(String.Format(Msg, "0.1", "99.0"));
					intervalBox.Focus();
					intervalBox.SelectAll();
					e.Cancel = true;
					return;
				}

				// The truncating cast converts seconds to milliseconds. For example, "2.5" becomes
				// 2500 and "0.1" becomes 100.
				CSetting.Instance.m_textIntervalValue = (int)(intervalValue * 1000);
			}

			// 音声との同期
			if(checkSoundSync.Checked == true)
			{
				// Saved before the later checks, so the sound warning below sees the current
				// checkbox.
				CSetting.Instance.m_textSoundSync = true;
			}
			else
			{
				CSetting.Instance.m_textSoundSync = false;
			}
			
			// 繰り返し回数をチェック
			// This check runs even while repeatBox is disabled by the random option or by LITE
			// mode.
			if(repeatBox.Text == "")
			{
				Msg = Properties.Resources.StrUnsetViewRepeat;
				CMessage.Warning(Msg);
				repeatBox.Focus();
				e.Cancel = true;
				return;
			}

			// MaxLength 2 keeps the count at most 99. Zero, a pasted negative count or pasted
			// text that is not a number is refused, to match the 1 to 99 range in the message.
			int repeatCount;
			if(!int.TryParse(repeatBox.Text, out repeatCount) || repeatCount <= 0)
			{
				Msg = Properties.Resources.StrViewRepeatRangeError;
				CMessage.Warning(String.Format(Msg, "1", "99"));
				repeatBox.Focus();
				repeatBox.SelectAll();
				e.Cancel = true;
				return;
			}

			// Only a count in the range 1 to 99 reaches here.
			CSetting.Instance.m_textRepeatCount = repeatCount;

			// ランダム
			if(checkRandom.Checked == true)
			{
				CSetting.Instance.m_textRandom = true;
			}
			else
			{
				CSetting.Instance.m_textRandom = false;
			}

			// 文字のチェック
			if(checkText1.Checked == false && checkText2.Checked == false)
			{
				// At least one text must be shown.
				Msg = Properties.Resources.StrNoOutText;
				CMessage.Warning(Msg);
				checkText1.Select();
				e.Cancel = true;
				return;
			}

			// 文字種類
			if(checkText1.Checked == true)
			{
				CSetting.Instance.m_textOutText1 = true;
			}
			else
			{
				CSetting.Instance.m_textOutText1 = false;
			}

			if(checkText2.Checked == true)
			{
				CSetting.Instance.m_textOutText2 = true;
			}
			else
			{
				CSetting.Instance.m_textOutText2 = false;
			}

			// 文字の表示順
			if(radioViewTextOrder1.Checked == true)
			{
				CSetting.Instance.m_textViewOrder = CSetting.ViewItemOrder.ITEM1_FIRST;
			}
			else if(radioViewTextOrder2.Checked == true)
			{
				CSetting.Instance.m_textViewOrder = CSetting.ViewItemOrder.ITEM2_FIRST;
			}
			else
			{
				// Also reached when the order group was locked, because the Changed* helpers
				// select the simultaneous choice then.
				CSetting.Instance.m_textViewOrder = CSetting.ViewItemOrder.SAME_TIME;
			}


			// 音声
			if(checkSound.Checked == true)
			{
				// With sound on, an interval under one second without sound sync only warns; sound
				// output is still saved as on. For example, a stored 500 ms warns unless sync is
				// checked.
				if(CSetting.Instance.m_textIntervalValue < 1000 && CSetting.Instance.m_textSoundSync != true)
				{
					Msg = Properties.Resources.StrOutSoundDisabled;
					CMessage.Warning(Msg);
				}

				CSetting.Instance.m_textOutSound = true;
			}
			else
			{
				CSetting.Instance.m_textOutSound = false;
			}

			return;
		}

		/// <summary>
		/// Limits typed input to digits, one decimal point and backspace.
		/// </summary>
		private void intervalBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A full selection is cleared before a typed character is applied, so the character
			// replaces it; a control key such as the copy shortcut keeps it. An empty box also
			// matches, since 0 equals 0.
			if (intervalBox.SelectionLength == intervalBox.Text.Length && !char.IsControl(e.KeyChar))
			{
				intervalBox.Clear();
			}

			if (e.KeyChar == '.') 
			{
				// A point is refused if the box already has one or is empty. So "1", ".", "5"
				// gives "1.5". Typing "." over a fully selected box first clears it and is then
				// refused, which leaves the box empty.
				if (intervalBox.Text.IndexOf(".") >= 0 || intervalBox.Text.Length == 0)
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar < '0' || e.KeyChar > '9') 
			{
				// 0x08 is backspace, the only non-digit key let through.
				if (e.KeyChar != 0x08) 
				{
					e.Handled = true;
				}
			}

			return;
		}

		/// <summary>
		/// Same filter as the interval box, without the decimal point.
		/// </summary>
		private void repeatBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (repeatBox.SelectionLength == repeatBox.Text.Length && !char.IsControl(e.KeyChar))
			{
				repeatBox.Clear();
			}

			if (e.KeyChar < '0' || e.KeyChar > '9') 
			{
				if (e.KeyChar != 0x08) 
				{
					e.Handled = true;
				}
			}

			return;
		}

		/// <summary>
		/// The enum member's integer value is used as the interval in milliseconds, the same unit
		/// FormClosing stores. The box shows it in seconds with one decimal.
		/// </summary>
		private void setViewInterval(CSetting.ViewInterval interval)
		{
			CSetting.Instance.m_textIntervalType = interval;

			// 入力欄に代入
			CSetting.Instance.m_textIntervalValue = (int)interval;
			float fInterval = CSetting.Instance.m_textIntervalValue / 1000.0f;
			intervalBox.Text = fInterval.ToString("f1");

			return;
		}

		private void radioViewSpeed1_CheckedChanged(object sender, System.EventArgs e)
		{
			setViewInterval(CSetting.ViewInterval.INTERVAL1);
			return;
		}

		private void radioViewSpeed2_CheckedChanged(object sender, System.EventArgs e)
		{
			setViewInterval(CSetting.ViewInterval.INTERVAL2);
			return;
		}

		private void radioViewSpeed3_CheckedChanged(object sender, System.EventArgs e)
		{
			setViewInterval(CSetting.ViewInterval.INTERVAL3);
			return;
		}

		private void radioViewSpeed4_CheckedChanged(object sender, System.EventArgs e)
		{
			setViewInterval(CSetting.ViewInterval.INTERVAL4);
			return;
		}

		private void radioViewSpeed5_CheckedChanged(object sender, System.EventArgs e)
		{
			setViewInterval(CSetting.ViewInterval.INTERVAL5);
			return;
		}

		private void radioViewSpeed6_CheckedChanged(object sender, System.EventArgs e)
		{
			// Records the custom type on both check and uncheck. The typed value is stored only
			// when the form closes.
			CSetting.Instance.m_textIntervalType = CSetting.ViewInterval.INTERVAL6;
			if(radioViewSpeed6.Checked == true)
			{
				intervalBox.Enabled = true;
				intervalBox.Focus();
				intervalBox.SelectAll();
			}
			else
			{
				intervalBox.Enabled = false;
			}


			return;
		}

		/// <summary>
		/// Opens the font dialog on the saved font for the first text. OK saves the name, size and
		/// style at once; cancel leaves them unchanged.
		/// </summary>
		private void fontButton1_Click(object sender, System.EventArgs e)
		{
			// Caps the selectable size at 100 points and hides the effects options.
			fontDialog1.MaxSize = 100;
			fontDialog1.ShowEffects = false;
			System.Drawing.Font font = new System.Drawing.Font(CSetting.Instance.m_textFontName1, CSetting.Instance.m_textFontSize1, CSetting.Instance.m_textFontStyle1);
			fontDialog1.Font = font;
			if(fontDialog1.ShowDialog() == DialogResult.OK)
			{
				CSetting.Instance.m_textFontName1 = fontDialog1.Font.Name;
				CSetting.Instance.m_textFontSize1 = fontDialog1.Font.Size;
				CSetting.Instance.m_textFontStyle1 = fontDialog1.Font.Style;

				fontBox1.Text = fontDialog1.Font.Name + ", " + fontDialog1.Font.Size + "pt, " + fontDialog1.Font.Style;
			}
			// The temporary font built from the settings is released after the dialog closes.
			font.Dispose();

			return;
		}

		private void fontButton2_Click(object sender, System.EventArgs e)
		{
			fontDialog1.MaxSize = 100;
			fontDialog1.ShowEffects = false;
			System.Drawing.Font font = new System.Drawing.Font(CSetting.Instance.m_textFontName2, CSetting.Instance.m_textFontSize2, CSetting.Instance.m_textFontStyle2);
			fontDialog1.Font = font;
			if(fontDialog1.ShowDialog() == DialogResult.OK)
			{
				CSetting.Instance.m_textFontName2 = fontDialog1.Font.Name;
				CSetting.Instance.m_textFontSize2 = fontDialog1.Font.Size;
				CSetting.Instance.m_textFontStyle2 = fontDialog1.Font.Style;

				fontBox2.Text = fontDialog1.Font.Name + ", " + fontDialog1.Font.Size + "pt, " + fontDialog1.Font.Style;
			}
			font.Dispose();

			return;
		}

		private void backColorButton_Click(object sender, System.EventArgs e)
		{
			// A picked color updates the preview box and is stored at once as ARGB.
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
				backColorBox.BackColor = colorDialog1.Color;
				CSetting.Instance.m_textBackColor = colorDialog1.Color.ToArgb();
			}
			return;
		}

		private void textColorButton1_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
				textColorBox1.BackColor = colorDialog1.Color;
				CSetting.Instance.m_textColor1 = colorDialog1.Color.ToArgb();
			}
			return;
		}

		private void textColorButton2_Click(object sender, System.EventArgs e)
		{
			if(colorDialog1.ShowDialog() == DialogResult.OK)
			{
				textColorBox2.BackColor = colorDialog1.Color;
				CSetting.Instance.m_textColor2 = colorDialog1.Color.ToArgb();
			}
			return;
		}

		/// <summary>
		/// Font changes for the first text are allowed only while it is shown. The order choice is
		/// open only when both texts are shown; otherwise the simultaneous choice is selected and
		/// the group is locked.
		/// </summary>
		private void ChangedCheckText1()
		{
			if(checkText1.Checked == true)
			{
				fontButton1.Enabled = true;

				if(checkText2.Checked == true)
				{
					groupViewTextOrder.Enabled = true;
				}
				else
				{
					groupViewTextOrder.Enabled = false;
					radioViewTextOrder3.Select();
				}
			}
			else
			{
				fontButton1.Enabled = false;

				groupViewTextOrder.Enabled = false;
				radioViewTextOrder3.Select();
			}

			return;
		}

		private void ChangedCheckText2()
		{
			if(checkText2.Checked == true)
			{
				fontButton2.Enabled = true;

				if(checkText1.Checked == true)
				{
					groupViewTextOrder.Enabled = true;
				}
				else
				{
					groupViewTextOrder.Enabled = false;
					radioViewTextOrder3.Select();
				}
			}
			else
			{
				fontButton2.Enabled = false;

				groupViewTextOrder.Enabled = false;
				radioViewTextOrder3.Select();
			}

			return;
		}

		/// <summary>
		/// When enabling, the interval box is unlocked only if the custom choice is checked.
		/// Disabling locks every interval control.
		/// </summary>
		private void SetViewSpeedEnabled(bool enabled)
		{
			if(enabled == true)
			{
				radioViewSpeed1.Enabled = true;
				radioViewSpeed2.Enabled = true;
				radioViewSpeed3.Enabled = true;
				radioViewSpeed4.Enabled = true;
				radioViewSpeed5.Enabled = true;
				radioViewSpeed6.Enabled = true;
				if(radioViewSpeed6.Checked == true)
				{
					intervalBox.Enabled = true;
				}
			}
			else
			{
				radioViewSpeed1.Enabled = false;
				radioViewSpeed2.Enabled = false;
				radioViewSpeed3.Enabled = false;
				radioViewSpeed4.Enabled = false;
				radioViewSpeed5.Enabled = false;
				radioViewSpeed6.Enabled = false;
				intervalBox.Enabled = false;
			}

			return;
		}

		private void ChangedCheckSoundSync()
		{

			return;
		}

		private void checkSoundSync_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangedCheckSoundSync();
			return;
		}

		private void ChangedCheckRandom()
		{
			// In any mode other than FULL, repeatBox keeps the state the constructor gave it.
			if(CCommon.m_operation == OPERATION_TYPE.FULL)
			{
				if(checkRandom.Checked == true)
				{
					repeatBox.Enabled = false;
				}
				else
				{
					repeatBox.Enabled = true;
				}
			}

			return;
		}

		private void checkRandom_CheckedChanged(object sender, System.EventArgs e)
		{
			// 繰り返し無効の処理をする
			ChangedCheckRandom();

			return;
		}

		

		private void checkText1_CheckedChanged(object sender, System.EventArgs e)
		{
			// 文字１のチェックボックスの状態
			ChangedCheckText1();

			return;
		}

		private void checkText2_CheckedChanged(object sender, System.EventArgs e)
		{
			// 文字２のチェックボックスの状態
			ChangedCheckText2();

			return;
		}

		



		/// <summary>
		/// Sound sync is offered only while sound output is on.
		/// </summary>
		private void ChangedCheckSound()
		{
			if(checkSound.Checked == true)
			{
				checkSoundSync.Enabled = true;
			}
			else
			{
				checkSoundSync.Enabled = false;
				// Unchecking sync as well as disabling it means FormClosing saves sync as off when
				// sound is off.
				checkSoundSync.Checked = false;

				ChangedCheckSoundSync();
			}

			return;
		}

		private void checkSound_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangedCheckSound();

			return;
		}



	}
}
