/*
 * Shows a modal dialog that asks for a password. OK (or Enter, since it is the AcceptButton) takes
 * only a non-empty entry, stores it and closes with DialogResult.OK. Cancel (or Escape) closes
 * with Cancel and leaves the stored password empty. The caller shows the dialog, checks its
 * result, then reads GetPassword.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// パスワード付きのカードセットをインポートする時のパスワード入力ボックス。
    /// </summary>
    public class CPasswordForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private Label passwordLabel;
        private TextBox passwordBox;
        private Button okButton;
        private Button cancelButton;
        /*----------------------------------------------------*/
        private String m_password;              // 入力されたパスワード (キャンセル時は "")

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // passwordLabel
            // 
            this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordLabel.Location = new System.Drawing.Point(12, 15);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(70, 20);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = "パスワード";
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(88, 12);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.Size = new System.Drawing.Size(180, 19);
            this.passwordBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(112, 44);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(193, 44);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CPasswordForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(280, 81);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パスワードの入力";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CPasswordForm()
        {
            InitializeComponent();
            // Starts empty so that a cancelled dialog gives "" from GetPassword rather than null.
            m_password = "";
        }

        /*-----------------------------------------------------
            入力されたパスワード
         -----------------------------------------------------*/
        public String GetPassword()
        {
            // Holds the typed text only after OK succeeded; otherwise "".
            return m_password;
        }

        /*-----------------------------------------------------
            okButton_Click
         -----------------------------------------------------*/
        private void okButton_Click(object sender, EventArgs e)
        {
            // An empty entry is refused: a warning is shown and focus returns to the box.
            // DialogResult is left unset, so the dialog stays open.
            if (passwordBox.Text == "")
            {
                CMessage.Warning(Properties.Resources.StrUnsetPassword);
                passwordBox.Focus();
                return;
            }
            m_password = passwordBox.Text;
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
