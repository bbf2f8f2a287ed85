namespace ImageFlashProject
{
    partial class CEditForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // 音符画像を解放
            if (disposing && (m_soundImage != null))
            {
                m_soundImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.editImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.editSoundMarkColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.editTextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editCardIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editImageNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editSoundNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editEnabledColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.delButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.setNameLabel = new System.Windows.Forms.Label();
            this.setNameTextBox = new System.Windows.Forms.TextBox();
            this.soundRegistGroup = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.soundFileButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.autoStopBox = new System.Windows.Forms.TextBox();
            this.checkAutoStop = new System.Windows.Forms.CheckBox();
            this.recordButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.imageOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveButton = new System.Windows.Forms.Button();
            this.soundOpenDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.soundRegistGroup.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.editImageColumn,
            this.editSoundMarkColumn,
            this.editTextColumn,
            this.editCardIDColumn,
            this.editImageNameColumn,
            this.editSoundNameColumn,
            this.editEnabledColumn});
            this.dataGridView1.Location = new System.Drawing.Point(0, 45);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(437, 397);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            // 
            // editImageColumn
            // 
            this.editImageColumn.Frozen = true;
            this.editImageColumn.HeaderText = "         画像";
            this.editImageColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.editImageColumn.Name = "editImageColumn";
            this.editImageColumn.ReadOnly = true;
            // 
            // editSoundMarkColumn
            // 
            this.editSoundMarkColumn.Frozen = true;
            this.editSoundMarkColumn.HeaderText = " 音声";
            this.editSoundMarkColumn.Name = "editSoundMarkColumn";
            this.editSoundMarkColumn.ReadOnly = true;
            this.editSoundMarkColumn.Width = 40;
            // 
            // editTextColumn
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.editTextColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.editTextColumn.Frozen = true;
            this.editTextColumn.HeaderText = "                              文字";
            this.editTextColumn.MaxInputLength = 100;
            this.editTextColumn.Name = "editTextColumn";
            this.editTextColumn.Width = 300;
            // 
            // editCardIDColumn
            // 
            this.editCardIDColumn.Frozen = true;
            this.editCardIDColumn.HeaderText = "カードID";
            this.editCardIDColumn.Name = "editCardIDColumn";
            this.editCardIDColumn.Visible = false;
            // 
            // editImageNameColumn
            // 
            this.editImageNameColumn.Frozen = true;
            this.editImageNameColumn.HeaderText = "画像ファイル名";
            this.editImageNameColumn.Name = "editImageNameColumn";
            this.editImageNameColumn.Visible = false;
            // 
            // editSoundNameColumn
            // 
            this.editSoundNameColumn.Frozen = true;
            this.editSoundNameColumn.HeaderText = "音声ファイル名";
            this.editSoundNameColumn.Name = "editSoundNameColumn";
            this.editSoundNameColumn.Visible = false;
            // 
            // editEnabledColumn
            // 
            this.editEnabledColumn.Frozen = true;
            this.editEnabledColumn.HeaderText = "表示";
            this.editEnabledColumn.Name = "editEnabledColumn";
            this.editEnabledColumn.Visible = false;
            // 
            // upButton
            // 
            this.upButton.BackColor = System.Drawing.Color.Transparent;
            this.upButton.Location = new System.Drawing.Point(444, 45);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(80, 30);
            this.upButton.TabIndex = 2;
            this.upButton.Text = "上へ移動(&U)";
            this.upButton.UseVisualStyleBackColor = false;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            this.downButton.BackColor = System.Drawing.Color.Transparent;
            this.downButton.Location = new System.Drawing.Point(444, 81);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(80, 30);
            this.downButton.TabIndex = 3;
            this.downButton.Text = "下へ移動(&D)";
            this.downButton.UseVisualStyleBackColor = false;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.Transparent;
            this.addButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.addButton.Location = new System.Drawing.Point(444, 376);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(80, 30);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "追加(&A)";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // delButton
            // 
            this.delButton.BackColor = System.Drawing.Color.Transparent;
            this.delButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.delButton.Location = new System.Drawing.Point(444, 412);
            this.delButton.Name = "delButton";
            this.delButton.Size = new System.Drawing.Size(80, 30);
            this.delButton.TabIndex = 5;
            this.delButton.Text = "削除(&T)";
            this.delButton.UseVisualStyleBackColor = false;
            this.delButton.Click += new System.EventHandler(this.delButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.setNameLabel);
            this.panel1.Controls.Add(this.setNameTextBox);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.upButton);
            this.panel1.Controls.Add(this.downButton);
            this.panel1.Controls.Add(this.addButton);
            this.panel1.Controls.Add(this.delButton);
            this.panel1.Location = new System.Drawing.Point(12, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(524, 450);
            this.panel1.TabIndex = 5;
            // 
            // setNameLabel
            // 
            this.setNameLabel.AutoSize = true;
            this.setNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.setNameLabel.Location = new System.Drawing.Point(3, 11);
            this.setNameLabel.Name = "setNameLabel";
            this.setNameLabel.Size = new System.Drawing.Size(100, 16);
            this.setNameLabel.TabIndex = 6;
            this.setNameLabel.Text = "カードセット名";
            // 
            // setNameTextBox
            // 
            this.setNameTextBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.setNameTextBox.Location = new System.Drawing.Point(105, 8);
            this.setNameTextBox.MaxLength = 20;
            this.setNameTextBox.Name = "setNameTextBox";
            this.setNameTextBox.Size = new System.Drawing.Size(332, 23);
            this.setNameTextBox.TabIndex = 0;
            this.setNameTextBox.TextChanged += new System.EventHandler(this.setNameTextBox_TextChanged);
            // 
            // soundRegistGroup
            // 
            this.soundRegistGroup.BackColor = System.Drawing.Color.Transparent;
            this.soundRegistGroup.Controls.Add(this.groupBox3);
            this.soundRegistGroup.Controls.Add(this.groupBox2);
            this.soundRegistGroup.Location = new System.Drawing.Point(12, 458);
            this.soundRegistGroup.Name = "soundRegistGroup";
            this.soundRegistGroup.Size = new System.Drawing.Size(336, 85);
            this.soundRegistGroup.TabIndex = 6;
            this.soundRegistGroup.TabStop = false;
            this.soundRegistGroup.Text = "音声登録";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.soundFileButton);
            this.groupBox3.Location = new System.Drawing.Point(232, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(97, 60);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ファイル";
            // 
            // soundFileButton
            // 
            this.soundFileButton.BackColor = System.Drawing.Color.Transparent;
            this.soundFileButton.Location = new System.Drawing.Point(6, 20);
            this.soundFileButton.Name = "soundFileButton";
            this.soundFileButton.Size = new System.Drawing.Size(85, 30);
            this.soundFileButton.TabIndex = 8;
            this.soundFileButton.Text = "読み込み(&F)...";
            this.soundFileButton.UseVisualStyleBackColor = false;
            this.soundFileButton.Click += new System.EventHandler(this.soundFileButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.autoStopBox);
            this.groupBox2.Controls.Add(this.checkAutoStop);
            this.groupBox2.Controls.Add(this.recordButton);
            this.groupBox2.Location = new System.Drawing.Point(7, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(218, 60);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "録音";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(193, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "秒";
            // 
            // autoStopBox
            // 
            this.autoStopBox.Location = new System.Drawing.Point(164, 25);
            this.autoStopBox.MaxLength = 3;
            this.autoStopBox.Name = "autoStopBox";
            this.autoStopBox.Size = new System.Drawing.Size(27, 19);
            this.autoStopBox.TabIndex = 9;
            this.autoStopBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.autoStopBox_KeyPress);
            // 
            // checkAutoStop
            // 
            this.checkAutoStop.AutoSize = true;
            this.checkAutoStop.Location = new System.Drawing.Point(91, 27);
            this.checkAutoStop.Name = "checkAutoStop";
            this.checkAutoStop.Size = new System.Drawing.Size(72, 16);
            this.checkAutoStop.TabIndex = 8;
            this.checkAutoStop.Text = "録音時間";
            this.checkAutoStop.UseVisualStyleBackColor = true;
            this.checkAutoStop.CheckedChanged += new System.EventHandler(this.checkAutoStop_CheckedChanged);
            // 
            // recordButton
            // 
            this.recordButton.BackColor = System.Drawing.Color.Transparent;
            this.recordButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.recordButton.Location = new System.Drawing.Point(10, 20);
            this.recordButton.Name = "recordButton";
            this.recordButton.Size = new System.Drawing.Size(65, 30);
            this.recordButton.TabIndex = 7;
            this.recordButton.Text = "開始(&R)";
            this.recordButton.UseVisualStyleBackColor = false;
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.closeButton.Location = new System.Drawing.Point(456, 496);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 30);
            this.closeButton.TabIndex = 10;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.Transparent;
            this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.saveButton.Location = new System.Drawing.Point(369, 496);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 30);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "保存(&S)";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // CEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.ClientSize = new System.Drawing.Size(549, 555);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.soundRegistGroup);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EditForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CEditForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.soundRegistGroup.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.Button downButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button delButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox soundRegistGroup;
        private System.Windows.Forms.Button soundFileButton;
        private System.Windows.Forms.Button recordButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label setNameLabel;
        private System.Windows.Forms.TextBox setNameTextBox;
        private System.Windows.Forms.OpenFileDialog imageOpenDialog;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.OpenFileDialog soundOpenDialog;
        private System.Windows.Forms.DataGridViewImageColumn editImageColumn;
        private System.Windows.Forms.DataGridViewImageColumn editSoundMarkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn editTextColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn editCardIDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn editImageNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn editSoundNameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn editEnabledColumn;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox autoStopBox;
        private System.Windows.Forms.CheckBox checkAutoStop;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
