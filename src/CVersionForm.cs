/*
 * Shows an about dialog. Its two labels are filled at construction: the program name from
 * CCommon.GetMyName and the version from Application.ProductVersion. OK, Enter and Escape all
 * close it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// バージョン情報。 プログラム名とバージョンを示す。
    /// </summary>
    public class CVersionForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private Label nameLabel;
        private Label versionLabel;
        private Button okButton;

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nameLabel.Location = new System.Drawing.Point(12, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(236, 24);
            this.nameLabel.TabIndex = 0;
            // 
            // versionLabel
            // 
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.Location = new System.Drawing.Point(12, 42);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(236, 20);
            this.versionLabel.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(173, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // CVersionForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(260, 107);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVersionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CVersionForm()
        {
            InitializeComponent();
            nameLabel.Text = CCommon.GetMyName();
            // ProductVersion is read from the running application's assembly attributes.
            versionLabel.Text = "バージョン " + Application.ProductVersion;
        }
    }
}
