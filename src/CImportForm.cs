/*
 * Confirms importing one card set from an already opened ZIP and extracts it into the data folder.
 * The caller passes the set's name and the ZipFile. Import refuses a name that already has a
 * folder, otherwise extracts every entry and closes with OK. Cancel closes with Cancel and
 * extracts nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace ImageFlashProject
{
    /// <summary>
    /// ZIPファイルの中のカードセットを確認して、現在のカードの種類のデータフォルダにインポートする。
    /// </summary>
    public class CImportForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private Label titleLabel;
        private Label cardSetNameLabel;
        private Button importButton;
        private Button cancelButton;
        /*----------------------------------------------------*/
        private String m_cardSetName;           // インポートするカードセット名
        private ZipFile m_zip;                  // カードセットのZIP (先頭のエントリは "<カードセット名>/")

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.cardSetNameLabel = new System.Windows.Forms.Label();
            this.importButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Location = new System.Drawing.Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(300, 20);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "次のカードセットをインポートします。";
            // 
            // cardSetNameLabel
            // 
            this.cardSetNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.cardSetNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cardSetNameLabel.Location = new System.Drawing.Point(12, 38);
            this.cardSetNameLabel.Name = "cardSetNameLabel";
            this.cardSetNameLabel.Size = new System.Drawing.Size(300, 20);
            this.cardSetNameLabel.TabIndex = 1;
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(156, 70);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 25);
            this.importButton.TabIndex = 2;
            this.importButton.Text = "インポート";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 70);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // CImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 107);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.cardSetNameLabel);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "インポート";
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CImportForm(String cardSetName, ZipFile zip)
        {
            // The form keeps the caller's ZipFile and never disposes it, so the caller must keep
            // it open until the dialog returns.
            InitializeComponent();
            m_cardSetName = cardSetName;
            m_zip = zip;
            cardSetNameLabel.Text = cardSetName;
        }

        /*-----------------------------------------------------
            importButton_Click
         -----------------------------------------------------*/
        private void importButton_Click(object sender, EventArgs e)
        {
            // 同名のカードセットがある場合は取り込まない
            if (Directory.Exists(CCommon.GetDataDirFullPath(m_cardSetName)))
            {
                // The form stays open, so the user can still cancel; nothing is extracted.
                CMessage.Warning(Properties.Resources.StrImportAlreadyExist);
                return;
            }

            // "<カードセット名>/..." のエントリをデータフォルダに展開する
            m_zip.ExtractAll(CCommon.GetDataDirFullPath());

            CMessage.Information("カードセット「" + m_cardSetName + "」をインポートしました。");
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
