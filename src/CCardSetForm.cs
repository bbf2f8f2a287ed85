/*
 * Shows the cards of one card set in a grid and, when the form closes, writes each card's "表示"
 * check back into that set. The protected constructor builds the controls and loads the set into
 * m_cardSet. The public constructor, or a subclass, then adds its own columns and calls AddCardRow
 * once per card in order, so grid row i always stands for card i. On closing, the checks are
 * committed and at least one must be on. Then every row's check goes to SetEnabled and the set is
 * written back in one step.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// 画像カードセットのカード一覧。 カードごとの「表示」のチェックを閉じる時にカードセットに保存する。
    /// </summary>
    public class CCardSetForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        protected DataGridView dataGridView1;
        /// <summary>
        /// The only column left editable; the image column and every column made by AddTextColumn
        /// are ReadOnly, so these checks are all the user can change here.
        /// </summary>
        private DataGridViewCheckBoxColumn viewCheckColumn;
        private Button closeButton;
        /*----------------------------------------------------*/
        protected CCardSet m_cardSet;           // 一覧のカードセット

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.viewCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.Add(this.viewCheckColumn);
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(560, 400);
            this.dataGridView1.TabIndex = 0;
            // 
            // viewCheckColumn
            // 
            this.viewCheckColumn.HeaderText = "表示";
            this.viewCheckColumn.Name = "viewCheckColumn";
            this.viewCheckColumn.Width = 45;
            // 
            // closeButton
            // 
            this.closeButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.closeButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.closeButton.Location = new System.Drawing.Point(472, 418);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 40);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // CCardSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.ClientSize = new System.Drawing.Size(584, 470);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCardSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CCardSetForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CCardSetForm(String cardSetName, Form parent)
            : this(cardSetName)
        {
            // 画像とテキストの列
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            // The image column is added after the designer's check column, so the order is check,
            // image, text.
            imageColumn.HeaderText = "画像";
            imageColumn.Name = "imageColumn";
            imageColumn.Width = 100;
            imageColumn.ReadOnly = true;
            dataGridView1.Columns.Add(imageColumn);
            AddTextColumn("textColumn", "テキスト", 400);

            // サムネールを作る間はプログレスバーを出す
            CProgress progress = new CProgress();
            progress.Title = "カード一覧表示の準備中";
            progress.Minimum = 0;
            // With 20 cards, Maximum is 20 and the loop raises Value through 1..20, so the bar is
            // full after the last row.
            progress.Maximum = m_cardSet.GetCount();
            progress.Value = 0;
            progress.Message = "カード一覧表示の準備中です。しばらくお待ち下さい。";
            // This form is still being built and is not shown yet, so the progress window is owned
            // by the caller's form.
            progress.Show(parent);
            for (int i = 0; i < m_cardSet.GetCount(); i++)
            {
                int row = AddCardRow(i);
                // 75 pixels matches the 100x75 size used for thumbnails below, so a whole image
                // fits the row.
                dataGridView1.Rows[row].Height = 75;
                // CEditForm.AddCard と同じく、保存済みのサムネールがあればそれを使う
                String image = m_cardSet.GetImageFullPath(i);
                // The thumbnail's path is derived from the image's full path; a saved thumbnail is
                // read as it is, otherwise the original is scaled to 100x75 each time the list
                // opens.
                String thumb = CCommon.ConvToThumbnailPath(image);
                if (File.Exists(thumb))
                {
                    dataGridView1["imageColumn", row].Value = CCommon.ReadImage(thumb);
                }
                else
                {
                    dataGridView1["imageColumn", row].Value = CCommon.ZoomImage(image, 100, 75);
                }
                // The text column gets GetItem2 of the same card index i.
                dataGridView1["textColumn", row].Value = m_cardSet.GetItem2(i);
                progress.Value = i + 1;
            }
            // Closed only after every row is filled; nothing in the loop catches a failure.
            progress.Close();
        }

        /*-----------------------------------------------------
            共通のコンストラクタ (カードの列は呼び出し側で作る)
         -----------------------------------------------------*/
        protected CCardSetForm(String cardSetName)
        {
            // Controls must exist before the title is set and before derived constructors add
            // columns and rows after this constructor returns.
            InitializeComponent();
            this.Text = "カード一覧 - " + cardSetName;
            // m_cardSet is loaded here by name; every later GetCount, GetEnabled and SetEnabled
            // call works on this one instance.
            m_cardSet = new CCardSet();
            m_cardSet.ReadCardSet(cardSetName);
        }

        /*-----------------------------------------------------
            読み取り専用のテキスト列を追加する
         -----------------------------------------------------*/
        protected void AddTextColumn(String name, String header, int width)
        {
            // Used by both this form and CCardSetTextForm; the name is what rows are indexed by,
            // e.g. dataGridView1["textColumn", row].
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = header;
            column.Name = name;
            column.Width = width;
            column.ReadOnly = true;
            column.DefaultCellStyle.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridView1.Columns.Add(column);
        }

        /*-----------------------------------------------------
            idx 番目のカードの行を追加し、「表示」のチェックを付ける
         -----------------------------------------------------*/
        protected int AddCardRow(int idx)
        {
            // Rows.Add returns the new row's index; since rows are only added in card order and
            // the user cannot add or delete rows, the index equals idx, which the closing handler
            // relies on.
            int row = dataGridView1.Rows.Add();
            // The check starts from the card's saved enabled state.
            dataGridView1["viewCheckColumn", row].Value = m_cardSet.GetEnabled(idx);
            return row;
        }

        /*-----------------------------------------------------
            closeButton_Click
         -----------------------------------------------------*/
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which can cancel it, so the button does not always close
            // the form.
            this.Close();
        }

        /*-----------------------------------------------------
            FormClosing
         -----------------------------------------------------*/
        private void CCardSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集中のチェックを確定させる
            dataGridView1.EndEdit();

            // Scans every row; one checked row is enough to allow closing.
            bool anyEnabled = false;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if ((bool)dataGridView1["viewCheckColumn", i].Value)
                {
                    anyEnabled = true;
                }
            }
            // 全カード非表示は不可
            if (!anyEnabled)
            {
                CMessage.Warning(Properties.Resources.StrCannotAllDisabled);
                // Cancel keeps the form open, so the user can tick a card, and nothing is written
                // to the card set.
                e.Cancel = true;
                return;
            }

            // Row i is passed to card i, relying on AddCardRow's row order.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                m_cardSet.SetEnabled(i, (bool)dataGridView1["viewCheckColumn", i].Value);
            }
            // Written only after the check above passes, so a set is never saved with every card
            // hidden through this form.
            m_cardSet.WriteCardSet();
        }
    }
}
