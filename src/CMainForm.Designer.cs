namespace ImageFlashProject
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class CMainForm
    {
        private IContainer components = null;
        private System.Windows.Forms.Button viewCardSetAutoButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button checkCardSetButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileCloseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewAutoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewManualMenuItem;
        private System.Windows.Forms.Button viewCardSetManualButton;
        private System.Windows.Forms.ToolStripMenuItem cardSetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editCardSetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cardTypeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cardTypeImageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cardTypeTextMenuItem;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripMenuItem helpVersionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpLicenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHelpMenuItem;
        private DataGridViewCheckBoxColumn ViewCheckColumn;
        private DataGridViewTextBoxColumn CardSetNameColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainForm));
            this.viewCardSetAutoButton = new Button();
            this.closeButton = new Button();
            this.checkCardSetButton = new Button();
            this.menuStrip1 = new MenuStrip();
            this.fileMenuItem = new ToolStripMenuItem();
            this.cardTypeMenuItem = new ToolStripMenuItem();
            this.cardTypeImageMenuItem = new ToolStripMenuItem();
            this.cardTypeTextMenuItem = new ToolStripMenuItem();
            this.fileCloseMenuItem = new ToolStripMenuItem();
            this.viewMenuItem = new ToolStripMenuItem();
            this.viewAutoMenuItem = new ToolStripMenuItem();
            this.viewManualMenuItem = new ToolStripMenuItem();
            this.viewListMenuItem = new ToolStripMenuItem();
            this.cardSetMenuItem = new ToolStripMenuItem();
            this.editCardSetMenuItem = new ToolStripMenuItem();
            this.optionMenuItem = new ToolStripMenuItem();
            this.optionViewMenuItem = new ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new ToolStripMenuItem();
            this.helpHelpMenuItem = new ToolStripMenuItem();
            this.helpLicenseMenuItem = new ToolStripMenuItem();
            this.helpVersionMenuItem = new ToolStripMenuItem();
            this.viewCardSetManualButton = new Button();
            this.dataGridView1 = new DataGridView();
            this.ViewCheckColumn = new DataGridViewCheckBoxColumn();
            this.CardSetNameColumn = new DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // viewCardSetAutoButton
            // 
            this.viewCardSetAutoButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.viewCardSetAutoButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.viewCardSetAutoButton.Location = new System.Drawing.Point(412, 73);
            this.viewCardSetAutoButton.Name = "viewCardSetAutoButton";
            this.viewCardSetAutoButton.Size = new System.Drawing.Size(100, 40);
            this.viewCardSetAutoButton.TabIndex = 2;
            this.viewCardSetAutoButton.Text = "自動表示";
            this.viewCardSetAutoButton.UseVisualStyleBackColor = true;
            this.viewCardSetAutoButton.Click += new System.EventHandler(this.viewCardSetAutoButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.closeButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.closeButton.Location = new System.Drawing.Point(412, 305);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 40);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "終了";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // checkCardSetButton
            // 
            this.checkCardSetButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkCardSetButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.checkCardSetButton.Location = new System.Drawing.Point(412, 27);
            this.checkCardSetButton.Name = "checkCardSetButton";
            this.checkCardSetButton.Size = new System.Drawing.Size(100, 40);
            this.checkCardSetButton.TabIndex = 1;
            this.checkCardSetButton.Text = "カード一覧";
            this.checkCardSetButton.UseVisualStyleBackColor = true;
            this.checkCardSetButton.Click += new System.EventHandler(this.checkCardSetButton_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.cardSetMenuItem,
            this.optionMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(521, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cardTypeMenuItem,
            this.fileCloseMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(66, 20);
            this.fileMenuItem.Text = "ファイル(&F)";
            // 
            // cardTypeMenuItem
            // 
            this.cardTypeMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.cardTypeMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.cardTypeImageMenuItem,
            this.cardTypeTextMenuItem});
            this.cardTypeMenuItem.Name = "cardTypeMenuItem";
            this.cardTypeMenuItem.Size = new System.Drawing.Size(148, 22);
            this.cardTypeMenuItem.Text = "カードの種類(&C)";
            // 
            // cardTypeImageMenuItem
            // 
            this.cardTypeImageMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.cardTypeImageMenuItem.Name = "cardTypeImageMenuItem";
            this.cardTypeImageMenuItem.Size = new System.Drawing.Size(109, 22);
            this.cardTypeImageMenuItem.Text = "画像(&P)";
            this.cardTypeImageMenuItem.Click += new System.EventHandler(this.cardTypeImageMenuItem_Click);
            // 
            // cardTypeTextMenuItem
            // 
            this.cardTypeTextMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.cardTypeTextMenuItem.Name = "cardTypeTextMenuItem";
            this.cardTypeTextMenuItem.Size = new System.Drawing.Size(109, 22);
            this.cardTypeTextMenuItem.Text = "文字(&T)";
            this.cardTypeTextMenuItem.Click += new System.EventHandler(this.cardTypeTextMenuItem_Click);
            // 
            // fileCloseMenuItem
            // 
            this.fileCloseMenuItem.Name = "fileCloseMenuItem";
            this.fileCloseMenuItem.Size = new System.Drawing.Size(148, 22);
            this.fileCloseMenuItem.Text = "終了(&X)";
            this.fileCloseMenuItem.Click += new System.EventHandler(this.fileCloseMenuItem_Click);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.viewAutoMenuItem,
            this.viewManualMenuItem,
            this.viewListMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(57, 20);
            this.viewMenuItem.Text = "表示(&V)";
            // 
            // viewAutoMenuItem
            // 
            this.viewAutoMenuItem.Name = "viewAutoMenuItem";
            this.viewAutoMenuItem.Size = new System.Drawing.Size(136, 22);
            this.viewAutoMenuItem.Text = "自動(&A)";
            this.viewAutoMenuItem.Click += new System.EventHandler(this.viewAutoMenuItem_Click);
            // 
            // viewManualMenuItem
            // 
            this.viewManualMenuItem.Name = "viewManualMenuItem";
            this.viewManualMenuItem.Size = new System.Drawing.Size(136, 22);
            this.viewManualMenuItem.Text = "手動(&M)";
            this.viewManualMenuItem.Click += new System.EventHandler(this.viewManualMenuItem_Click);
            // 
            // viewListMenuItem
            // 
            this.viewListMenuItem.Name = "viewListMenuItem";
            this.viewListMenuItem.Size = new System.Drawing.Size(136, 22);
            this.viewListMenuItem.Text = "カード一覧(&L)";
            this.viewListMenuItem.Click += new System.EventHandler(this.viewListMenuItem_Click);
            // 
            // cardSetMenuItem
            // 
            this.cardSetMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.editCardSetMenuItem});
            this.cardSetMenuItem.Name = "cardSetMenuItem";
            this.cardSetMenuItem.Size = new System.Drawing.Size(56, 20);
            this.cardSetMenuItem.Text = "編集(&E)";
            // 
            // editCardSetMenuItem
            // 
            this.editCardSetMenuItem.Name = "editCardSetMenuItem";
            this.editCardSetMenuItem.Size = new System.Drawing.Size(145, 22);
            this.editCardSetMenuItem.Text = "カードセット(&C)...";
            this.editCardSetMenuItem.Click += new System.EventHandler(this.editCardSetMenuItem_Click);
            // 
            // optionMenuItem
            // 
            this.optionMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.optionViewMenuItem});
            this.optionMenuItem.Name = "optionMenuItem";
            this.optionMenuItem.Size = new System.Drawing.Size(76, 20);
            this.optionMenuItem.Text = "オプション(&O)";
            // 
            // optionViewMenuItem
            // 
            this.optionViewMenuItem.Name = "optionViewMenuItem";
            this.optionViewMenuItem.Size = new System.Drawing.Size(140, 22);
            this.optionViewMenuItem.Text = "表示設定(&V)...";
            this.optionViewMenuItem.Click += new System.EventHandler(this.optionViewMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.helpHelpMenuItem,
            this.helpLicenseMenuItem,
            this.helpVersionMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // helpHelpMenuItem
            // 
            this.helpHelpMenuItem.Name = "helpHelpMenuItem";
            this.helpHelpMenuItem.Size = new System.Drawing.Size(153, 22);
            this.helpHelpMenuItem.Text = "ヘルプ(&C)";
            this.helpHelpMenuItem.Click += new System.EventHandler(this.helpHelpMenuItem_Click);
            // 
            // helpLicenseMenuItem
            // 
            this.helpLicenseMenuItem.Name = "helpLicenseMenuItem";
            this.helpLicenseMenuItem.Size = new System.Drawing.Size(153, 22);
            this.helpLicenseMenuItem.Text = "ライセンス登録(&L)";
            this.helpLicenseMenuItem.Click += new System.EventHandler(this.helpLicenseMenuItem_Click);
            // 
            // helpVersionMenuItem
            // 
            this.helpVersionMenuItem.Name = "helpVersionMenuItem";
            this.helpVersionMenuItem.Size = new System.Drawing.Size(153, 22);
            this.helpVersionMenuItem.Text = "バージョン(&A)";
            this.helpVersionMenuItem.Click += new System.EventHandler(this.helpVersionMenuItem_Click);
            // 
            // viewCardSetManualButton
            // 
            this.viewCardSetManualButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.viewCardSetManualButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.viewCardSetManualButton.Location = new System.Drawing.Point(412, 119);
            this.viewCardSetManualButton.Name = "viewCardSetManualButton";
            this.viewCardSetManualButton.Size = new System.Drawing.Size(100, 40);
            this.viewCardSetManualButton.TabIndex = 3;
            this.viewCardSetManualButton.Text = "手動表示";
            this.viewCardSetManualButton.UseVisualStyleBackColor = true;
            this.viewCardSetManualButton.Click += new System.EventHandler(this.viewCardSetManualButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ViewCheckColumn,
            this.CardSetNameColumn});
            this.dataGridView1.Location = new System.Drawing.Point(12, 27);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(391, 318);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // ViewCheckColumn
            // 
            this.ViewCheckColumn.Frozen = true;
            this.ViewCheckColumn.HeaderText = " 表示";
            this.ViewCheckColumn.Name = "ViewCheckColumn";
            this.ViewCheckColumn.Resizable = DataGridViewTriState.False;
            this.ViewCheckColumn.Width = 45;
            // 
            // CardSetNameColumn
            // 
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CardSetNameColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.CardSetNameColumn.HeaderText = "カードセット名";
            this.CardSetNameColumn.Name = "CardSetNameColumn";
            this.CardSetNameColumn.ReadOnly = true;
            this.CardSetNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CardSetNameColumn.Width = 400;
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.ClientSize = new System.Drawing.Size(521, 356);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.viewCardSetManualButton);
            this.Controls.Add(this.viewCardSetAutoButton);
            this.Controls.Add(this.checkCardSetButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "CMainForm";
            this.Text = "めっくる";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
