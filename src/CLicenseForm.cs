/*
 * Shows the user code and the saved license code, checks an entered code with
 * CLicenseCode.CheckLicense and saves it when the result is accepted. "OK" and any result other
 * than "EXPIRE" or "NG" are accepted; the latter two are refused. A CImageFlashException from
 * either call is shown as an error. The code is saved only after an accepted result.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// ライセンス登録。 ユーザーコードを示し、入力されたライセンスコードを CLicenseCode.CheckLicense で検査する。
    /// 正規と試用のコードだけをライセンスファイルに残す。
    /// </summary>
    public class CLicenseForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private Label userCodeLabel;
        private TextBox userCodeBox;
        private Label licenseCodeLabel;
        private TextBox licenseCodeBox;
        private Button registButton;
        private Button closeButton;

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.userCodeLabel = new System.Windows.Forms.Label();
            this.userCodeBox = new System.Windows.Forms.TextBox();
            this.licenseCodeLabel = new System.Windows.Forms.Label();
            this.licenseCodeBox = new System.Windows.Forms.TextBox();
            this.registButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userCodeLabel
            // 
            this.userCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.userCodeLabel.Location = new System.Drawing.Point(12, 15);
            this.userCodeLabel.Name = "userCodeLabel";
            this.userCodeLabel.Size = new System.Drawing.Size(110, 20);
            this.userCodeLabel.TabIndex = 0;
            this.userCodeLabel.Text = "ユーザーコード";
            // 
            // userCodeBox
            // 
            this.userCodeBox.Location = new System.Drawing.Point(128, 12);
            this.userCodeBox.Name = "userCodeBox";
            this.userCodeBox.ReadOnly = true;
            this.userCodeBox.Size = new System.Drawing.Size(150, 19);
            this.userCodeBox.TabIndex = 1;
            // 
            // licenseCodeLabel
            // 
            this.licenseCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.licenseCodeLabel.Location = new System.Drawing.Point(12, 45);
            this.licenseCodeLabel.Name = "licenseCodeLabel";
            this.licenseCodeLabel.Size = new System.Drawing.Size(110, 20);
            this.licenseCodeLabel.TabIndex = 2;
            this.licenseCodeLabel.Text = "ライセンスコード";
            // 
            // licenseCodeBox
            // 
            this.licenseCodeBox.Location = new System.Drawing.Point(128, 42);
            this.licenseCodeBox.MaxLength = 12;
            this.licenseCodeBox.Name = "licenseCodeBox";
            this.licenseCodeBox.Size = new System.Drawing.Size(150, 19);
            this.licenseCodeBox.TabIndex = 3;
            // 
            // registButton
            // 
            this.registButton.Location = new System.Drawing.Point(122, 76);
            this.registButton.Name = "registButton";
            this.registButton.Size = new System.Drawing.Size(75, 25);
            this.registButton.TabIndex = 4;
            this.registButton.Text = "登録(&R)";
            this.registButton.UseVisualStyleBackColor = true;
            this.registButton.Click += new System.EventHandler(this.registButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(203, 76);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 25);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // CLicenseForm
            // 
            this.AcceptButton = this.registButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(290, 113);
            this.Controls.Add(this.userCodeLabel);
            this.Controls.Add(this.userCodeBox);
            this.Controls.Add(this.licenseCodeLabel);
            this.Controls.Add(this.licenseCodeBox);
            this.Controls.Add(this.registButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CLicenseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンス登録";
            this.Load += new System.EventHandler(this.CLicenseForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CLicenseForm()
        {
            InitializeComponent();
        }

        /*-----------------------------------------------------
            Load
         -----------------------------------------------------*/
        private void CLicenseForm_Load(object sender, EventArgs e)
        {
            // Shows the saved code before the user code is fetched, so it appears even if fetching
            // fails.
            licenseCodeBox.Text = CLicenseFile.Instance.m_licenseCode;
            try
            {
                // If the user code cannot be fetched, the error is shown and the box stays empty,
                // but the form stays usable.
                userCodeBox.Text = CLicenseCode.GetUserCode();
            }
            catch (CImageFlashException ex)
            {
                CMessage.Error(ex.Message);
            }
        }

        /*-----------------------------------------------------
            registButton_Click
         -----------------------------------------------------*/
        private void registButton_Click(object sender, EventArgs e)
        {
            string code = licenseCodeBox.Text;
            string result;
            try
            {
                // A failed check shows the error and saves nothing.
                result = CLicenseCode.CheckLicense(code);
            }
            catch (CImageFlashException ex)
            {
                CMessage.Error(ex.Message);
                return;
            }

            switch (result)
            {
                case "OK":
                    CMessage.Information(Properties.Resources.StrLicenseOk);
                    break;
                // EXPIRE and NG return before saving, so the file keeps the previous code.
                case "EXPIRE":
                    CMessage.Warning(Properties.Resources.StrLicenseExpire);
                    return;
                case "NG":
                    CMessage.Warning(Properties.Resources.StrLicenseIllegal);
                    return;
                default:
                    // 試用ライセンスは有効期限の日付が返る
                    CMessage.Information(String.Format(Properties.Resources.StrLicenseTrial, result));
                    break;
            }
            // Reached only for OK and trial results; the file path comes from
            // CCommon.GetLicenseFileFullPath.
            CLicenseFile.Instance.m_licenseCode = code;
            CLicenseFile.Instance.Save(CCommon.GetLicenseFileFullPath());
        }
    }
}
