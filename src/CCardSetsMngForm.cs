/*
 * Lists the card sets as names and lets the user create, edit, delete, reorder and import them.
 * m_cardSets holds the names in display order, and list box index i is always m_cardSets[i]. Every
 * action ends by calling drawCardSetList, which re-reads the list from CSetting, stores it again,
 * refills the list box and restores a selection clamped to the new length. The button states
 * follow the selection through RefreshButtonEnabled. Whether a set is image or text comes from
 * CSetting.Instance.m_cardType at each use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// 現在のカードの種類のカードセットを管理する。 新規作成、編集、削除、並べ替え、インポート。
    /// </summary>
    public class CCardSetsMngForm : Form
    {
        /*-- メンバ変数 --------------------------------------*/
        private ListBox cardSetListBox;
        /// <summary>
        /// The buttons are placed and wired by InitButton, not by the designer code.
        /// </summary>
        private Button newButton;
        private Button editButton;
        private Button delButton;
        private Button upButton;
        private Button downButton;
        private Button importButton;
        private Button closeButton;
        /*----------------------------------------------------*/
        private List<string> m_cardSets;        // 表示順のカードセット名

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.cardSetListBox = new System.Windows.Forms.ListBox();
            this.newButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.delButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cardSetListBox
            // 
            this.cardSetListBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cardSetListBox.IntegralHeight = false;
            this.cardSetListBox.Location = new System.Drawing.Point(12, 12);
            this.cardSetListBox.Name = "cardSetListBox";
            this.cardSetListBox.Size = new System.Drawing.Size(300, 330);
            this.cardSetListBox.TabIndex = 0;
            this.cardSetListBox.DoubleClick += new System.EventHandler(this.editButton_Click);
            this.cardSetListBox.SelectedIndexChanged += new System.EventHandler(this.cardSetListBox_SelectedIndexChanged);
            // 
            // ボタン
            // 
            InitButton(this.newButton, "newButton", "新規作成(&N)", 12, 1, this.newButton_Click);
            InitButton(this.editButton, "editButton", "編集(&E)", 58, 2, this.editButton_Click);
            InitButton(this.delButton, "delButton", "削除(&D)", 104, 3, this.delButton_Click);
            InitButton(this.upButton, "upButton", "上へ(&U)", 150, 4, this.upButton_Click);
            InitButton(this.downButton, "downButton", "下へ(&W)", 196, 5, this.downButton_Click);
            InitButton(this.importButton, "importButton", "インポート(&I)", 242, 6, this.importButton_Click);
            InitButton(this.closeButton, "closeButton", "閉じる(&C)", 302, 7, this.closeButton_Click);
            // 
            // CCardSetsMngForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
            this.ClientSize = new System.Drawing.Size(444, 354);
            this.Controls.Add(this.cardSetListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCardSetsMngForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "カードセット";
            this.Load += new System.EventHandler(this.CCardSetsMngForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Puts every button in one column at x 322, all 110x40, at the given y; e.g. 12, 58 and
        /// 104 leave 46 pixels per button. Also adds the button to Controls, since
        /// InitializeComponent adds only the list box itself.
        /// </summary>
        private void InitButton(Button button, string name, string text, int y, int tabIndex, EventHandler click)
        {
            button.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            button.ForeColor = System.Drawing.Color.DarkGreen;
            button.Location = new System.Drawing.Point(322, y);
            button.Name = name;
            button.Size = new System.Drawing.Size(110, 40);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            // The handler is attached here, so each button has exactly one Click handler from this
            // form.
            button.Click += click;
            this.Controls.Add(button);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CCardSetsMngForm()
        {
            InitializeComponent();
        }

        /*-----------------------------------------------------
            Load
         -----------------------------------------------------*/
        private void CCardSetsMngForm_Load(object sender, EventArgs e)
        {
            // The title shows which card type's sets are being managed.
            if (CSetting.Instance.m_cardType == CARD_TYPE.IMAGE)
            {
                this.Text = "カードセット (画像)";
            }
            else
            {
                this.Text = "カードセット (文字)";
            }
            // Selects the first set; with an empty list the clamp in drawCardSetList turns 0 into
            // -1, so nothing is selected.
            drawCardSetList(0);
        }

        /*-----------------------------------------------------
            一覧を作り直し、並び順を設定に残す
         -----------------------------------------------------*/
        private void drawCardSetList(int selectedIndex)
        {
            // The list is read fresh from CSetting on each redraw and stored back at once.
            m_cardSets = CSetting.Instance.GetCardSetList();
            CSetting.Instance.SetCardSetList(m_cardSets);

            cardSetListBox.Items.Clear();
            foreach (string name in m_cardSets)
            {
                cardSetListBox.Items.Add(name);
            }
            // Clamps an index that is now past the end; e.g. after deleting the last of 5 sets at
            // index 4, 4 sets remain and 4 becomes 3. With no sets left, it becomes -1.
            if (selectedIndex >= m_cardSets.Count)
            {
                selectedIndex = m_cardSets.Count - 1;
            }
            // Setting SelectedIndex can raise SelectedIndexChanged, which refreshes the buttons
            // too; the call after it also covers an index that did not change.
            cardSetListBox.SelectedIndex = selectedIndex;
            RefreshButtonEnabled();
        }

        /*-----------------------------------------------------
            ボタンの有無
         -----------------------------------------------------*/
        private void RefreshButtonEnabled()
        {
            int idx = cardSetListBox.SelectedIndex;
            // With 3 sets: index 0 disables Up, index 2 disables Down, index 1 enables both, and
            // -1 disables edit, delete, up and down. New, Import and Close stay enabled.
            editButton.Enabled = (idx >= 0);
            delButton.Enabled = (idx >= 0);
            upButton.Enabled = (idx > 0);
            downButton.Enabled = (idx >= 0 && idx < m_cardSets.Count - 1);
        }

        private void cardSetListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshButtonEnabled();
        }

        /*-----------------------------------------------------
            選択中のカードセット名 (未選択は警告して null)
         -----------------------------------------------------*/
        private string getSelectedCardSet()
        {
            // Callers treat null as "do nothing"; the warning has already been shown here.
            if (cardSetListBox.SelectedIndex < 0)
            {
                CMessage.Warning(Properties.Resources.StrUnselectedCardSet);
                return null;
            }
            // Valid because m_cardSets and the list box items are filled together in
            // drawCardSetList.
            return m_cardSets[cardSetListBox.SelectedIndex];
        }

        /*-----------------------------------------------------
            newButton_Click
         -----------------------------------------------------*/
        private void newButton_Click(object sender, EventArgs e)
        {
            if (CSetting.Instance.m_cardType == CARD_TYPE.IMAGE)
            {
                // An edit form made without a name is used for creating a new set, for the current
                // card type.
                new CEditForm(this).ShowDialog();
            }
            else
            {
                new CEditTextForm(this).ShowDialog();
            }
            // The dialog is modal, so the list is rebuilt only after it closes, with the old index
            // clamped to the new length.
            drawCardSetList(cardSetListBox.SelectedIndex);
        }

        /*-----------------------------------------------------
            editButton_Click
         -----------------------------------------------------*/
        private void editButton_Click(object sender, EventArgs e)
        {
            // Editing is also started by double-clicking the list box, which uses this same
            // handler.
            string name = getSelectedCardSet();
            if (name == null)
            {
                return;
            }
            // A failure while opening or running the edit form is shown as an error, and the list
            // is still redrawn afterwards.
            try
            {
                if (CSetting.Instance.m_cardType == CARD_TYPE.IMAGE)
                {
                    new CEditForm(this, name).ShowDialog();
                }
                else
                {
                    new CEditTextForm(this, name).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                CMessage.Error(ex.Message);
            }
            drawCardSetList(cardSetListBox.SelectedIndex);
        }

        /*-----------------------------------------------------
            delButton_Click
         -----------------------------------------------------*/
        private void delButton_Click(object sender, EventArgs e)
        {
            string name = getSelectedCardSet();
            if (name == null)
            {
                return;
            }
            // Answering No leaves everything unchanged.
            if (MessageBox.Show("カードセット「" + name + "」を削除してもよろしいですか。", "削除の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Deletes the set's whole data folder recursively; there is no undo.
            Directory.Delete(CCommon.GetDataDirFullPath(name), true);
            drawCardSetList(cardSetListBox.SelectedIndex);
        }

        /*-----------------------------------------------------
            upButton_Click / downButton_Click
         -----------------------------------------------------*/
        private void upButton_Click(object sender, EventArgs e)
        {
            moveCardSet(-1);
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            moveCardSet(1);
        }

        /// <summary>
        /// step is -1 for Up and +1 for Down; a move past either end, or with no selection, is
        /// ignored.
        /// </summary>
        private void moveCardSet(int step)
        {
            int idx = cardSetListBox.SelectedIndex;
            if (idx < 0 || idx + step < 0 || idx + step >= m_cardSets.Count)
            {
                return;
            }
            // Swaps two neighbours; e.g. [A,B,C] with index 1 and step -1 becomes [B,A,C], and
            // index 0 is selected.
            string name = m_cardSets[idx];
            m_cardSets[idx] = m_cardSets[idx + step];
            m_cardSets[idx + step] = name;
            // drawCardSetList reads the list back from CSetting, so the new order must be stored
            // first for the swap to appear.
            CSetting.Instance.SetCardSetList(m_cardSets);
            drawCardSetList(idx + step);
        }

        /*-----------------------------------------------------
            importButton_Click
         -----------------------------------------------------*/
        private void importButton_Click(object sender, EventArgs e)
        {
            // Import runs with this form as owner; the list is rebuilt afterwards whatever the
            // outcome.
            new CImport(this).import();
            drawCardSetList(cardSetListBox.SelectedIndex);
        }

        /*-----------------------------------------------------
            closeButton_Click
         -----------------------------------------------------*/
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Closing does nothing else; each change was already stored when it was made.
            this.Close();
        }
    }
}
