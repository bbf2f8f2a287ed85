/*
 * Drives the main window, which lists the card sets of the current card type (image or text) with
 * a checkbox per row and opens dialogs from buttons and menus. initForm is the central refresh: it
 * adjusts the card-type menu and title, then drawCardSetList rebuilds the grid from CSetting and
 * marks the rows remembered as checked, and finally button and menu states follow whether a row
 * exists and is selected. The checked names are read back from the grid by GetCheckedCardSetsList
 * and written into CSetting before the card type changes, before the card-set editor opens, and on
 * closing. On closing, CSetting is also saved to the settings file. The work directory is emptied
 * on load and deleted on close.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Policy;
using System.Runtime.CompilerServices;
using ImageFlashProject.Properties;


namespace ImageFlashProject
{
    public partial class CMainForm : Form
    {
        /// <summary>
        /// Card-set names in the same order as the grid rows, so a row index from the grid can
        /// index this list directly.
        /// </summary>
        private List<string> m_cardSets;
        /// <summary>
        /// Assigned the list object held in CSetting for the current card type, so it shares that
        /// list rather than holding a copy.
        /// </summary>
        private List<string> m_checkedCardSets;
        /// <summary>
        /// Toggle state for the check column header; it starts false, so the first header click
        /// checks every row.
        /// </summary>
        private bool m_allChecked;

        //---------------------------------------------------------------------
        public CMainForm()
        {
            InitializeComponent();
        }
        //---------------------------------------------------------------------
        private void MainForm_Load(object sender, EventArgs e)
        {
            // initForm runs before the work directory is reset, so the grid is filled even if the
            // directory work below throws.
            this.initForm();

            string strTmpDir = CCommon.GetWorkDirFullPath();
            if (Directory.Exists(strTmpDir)) 
            {
                // Deleting recursively and then recreating gives each run an empty work directory,
                // even if an earlier run left files behind.
                Directory.Delete(strTmpDir, true);
            }
            Directory.CreateDirectory(strTmpDir);

            ProfessionalColorTable pctEx = new ProfessionalColorTableEx();

            // Menu highlight and strip colours come from the green table defined at the end of
            // this class.
            this.menuStrip1.Renderer = new ToolStripProfessionalRenderer(pctEx);
        }
        //---------------------------------------------------------------------
        private void CMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the list for the active card type is refreshed from the grid; the other type's
            // list keeps whatever was stored when the type was last switched away from.
            switch (CSetting.Instance.m_cardType)
            {
                case CARD_TYPE.IMAGE:
                    CSetting.Instance.m_checkedImageCardSets = this.GetCheckedCardSetsList();
                    break;

                case CARD_TYPE.TEXT:
                    CSetting.Instance.m_checkedTextCardSets = this.GetCheckedCardSetsList();
                    break;
            }

            // Settings are written before the work directory is removed, so a failure in the
            // deletion below happens after the save.
            CSetting.Instance.Save(CCommon.GetSettingFileFullPath());

            string strTmpDir = CCommon.GetWorkDirFullPath();
            if (Directory.Exists(strTmpDir))
            {
                Directory.Delete(strTmpDir, true);
            }
        }
        //---------------------------------------------------------------------
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //---------------------------------------------------------------------
        private void checkCardSetButton_Click(object sender, EventArgs e)
        {
            this.showCardSet();
        }
        //---------------------------------------------------------------------
        private void viewCardSetAutoButton_Click(object sender, EventArgs e)
        {
            this.viewCardSetAuto();
        }
        //---------------------------------------------------------------------
        private void viewCardSetManualButton_Click(object sender, EventArgs e)
        {
            this.viewCardSetManual();
        }
        //---------------------------------------------------------------------
        private void cardTypeImageMenuItem_Click(object sender, EventArgs e)
        {
            // The image item is enabled only while the type is text (see initForm), so the grid
            // holds text sets here. The snapshot is taken before the confirmation, so it is stored
            // even when the user answers No.
            CSetting.Instance.m_checkedTextCardSets = this.GetCheckedCardSetsList();

            if (MessageBox.Show("カードの種類を「画像」に変更してもよろしいですか。", "カードの種類の変更確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Changing the type only in memory and then calling initForm reloads the grid with the
            // image sets and their remembered checks.
            CSetting.Instance.m_cardType = CARD_TYPE.IMAGE;

            this.initForm();
        }
        //---------------------------------------------------------------------
        private void cardTypeTextMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the image case: the text item is enabled only while the type is image, so
            // the grid's checks belong to the image sets.
            CSetting.Instance.m_checkedImageCardSets = this.GetCheckedCardSetsList();

            if (MessageBox.Show("カードの種類を「文字」に変更してもよろしいですか。", "カードの種類の変更確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            CSetting.Instance.m_cardType = CARD_TYPE.TEXT;

            this.initForm();
        }
        //---------------------------------------------------------------------
        private void fileCloseMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //---------------------------------------------------------------------
        private void viewListMenuItem_Click(object sender, EventArgs e)
        {
            this.showCardSet();
        }
        //---------------------------------------------------------------------
        private void viewAutoMenuItem_Click(object sender, EventArgs e)
        {
            this.viewCardSetAuto();
        }
        //---------------------------------------------------------------------
        private void viewManualMenuItem_Click(object sender, EventArgs e)
        {
            this.viewCardSetManual();
        }
        //---------------------------------------------------------------------
        private void editCardSetMenuItem_Click(object sender, EventArgs e)
        {
            // Checks are stored before the editor opens because initForm afterwards rebuilds the
            // grid from CSetting. Without this step, any checks changed since the last save would
            // be lost.
            switch (CSetting.Instance.m_cardType)
            {
                case CARD_TYPE.IMAGE:
                    CSetting.Instance.m_checkedImageCardSets = this.GetCheckedCardSetsList();
                    break;

                case CARD_TYPE.TEXT:
                    CSetting.Instance.m_checkedTextCardSets = this.GetCheckedCardSetsList();
                    break;
            }

            try
            {
                CCardSetsMngForm frm = new CCardSetsMngForm();
                frm.ShowDialog();
                // Redrawing after the dialog picks up card sets that were added, removed or
                // renamed in the editor; names that no longer exist simply match no row.
                this.initForm();
            }
            catch (Exception ex)
            {
                CMessage.Error(ex.Message);
            }
        }
        //---------------------------------------------------------------------
        private void optionViewMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Image and text cards have separate settings dialogs; the choice follows the
                // current card type alone.
                switch (CSetting.Instance.m_cardType)
                {
                    case CARD_TYPE.IMAGE:
                        {
                            CViewSettingForm frm = new CViewSettingForm();
                            frm.ShowDialog();
                        }
                        break;

                    case CARD_TYPE.TEXT:
                        {
                            CViewTextSettingForm frm = new CViewTextSettingForm();
                            frm.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CMessage.Error(ex.Message);
            }
        }
        //---------------------------------------------------------------------
        private void helpHelpMenuItem_Click(object sender, EventArgs e)
        {
            string strHelpFile = CCommon.GetHelpFileFullPath();
            if (File.Exists(strHelpFile))
            {
                // Opens the help file with the shell's default handler for its file type.
                Process.Start(strHelpFile);
            }
            else
            {
                string strErrExist = Resources.StrNotFoundHelpFile;
                CMessage.Error(strErrExist);
            }
        }
        //---------------------------------------------------------------------
        private void helpLicenseMenuItem_Click(object sender, EventArgs e)
        {
            CLicenseForm frm = new CLicenseForm();
            frm.ShowDialog();
        }
        //---------------------------------------------------------------------
        private void helpVersionMenuItem_Click(object sender, EventArgs e)
        {
            CVersionForm frm = new CVersionForm();
            frm.ShowDialog();
        }
        //---------------------------------------------------------------------
        private void drawCardSetList()
        {
            //カードデータフォルダ作成
            string strDataDir = CCommon.GetDataDirFullPath();
            if (!Directory.Exists(strDataDir))
            {
                Directory.CreateDirectory(strDataDir);
            }

            //カードセット一覧を作る
            switch (CSetting.Instance.m_cardType)
            {
                case CARD_TYPE.IMAGE:
                    // CreateCardSetList turns the stored set collection for this type into the
                    // name list shown in the grid.
                    m_cardSets = CCommon.CreateCardSetList(CSetting.Instance.m_imageCardSets);
                    m_checkedCardSets = CSetting.Instance.m_checkedImageCardSets;
                    break;

                case CARD_TYPE.TEXT:
                    m_cardSets = CCommon.CreateCardSetList(CSetting.Instance.m_textCardSets);
                    m_checkedCardSets = CSetting.Instance.m_checkedTextCardSets;
                    break;
            }

            // Moving focus to the close button takes it off the grid, so no checkbox cell stays in
            // edit mode while rows are cleared and rewritten.
            this.closeButton.Select();

            this.dataGridView1.Rows.Clear();
            if (m_cardSets.Count > 0)
            {
                // All rows are added in one call and then filled by index. The checks set to true
                // here are only initial values; updateViewCheck overwrites them from the
                // remembered list.
                this.dataGridView1.Rows.Add(m_cardSets.Count);
                for (int i = 0; i < m_cardSets.Count; i++)
                {
                    this.dataGridView1["ViewCheckColumn", i].Value = true;
                    this.dataGridView1["CardSetNameColumn", i].Value = m_cardSets[i];
                }
                // Making the first row current selects it, which RefreshButtonEnabled and
                // RefreshMenuEnabled need in order to enable the view buttons and menu items.
                this.dataGridView1.CurrentCell = this.dataGridView1[0, 0];
            }

            this.updateViewCheck();
        }
        //---------------------------------------------------------------------
        private void updateViewCheck()
        {
            // Focus leaves the grid so that a checkbox being edited does not keep its pending
            // state while the values are rewritten.
            this.closeButton.Select();

            int i;
            // For each row, the name is looked up by exact, case-sensitive string comparison in
            // the remembered list. Example: rows A, B, C with remembered list C, A gives A
            // checked, B unchecked, C checked.
            for (i = 0; i < m_cardSets.Count; i++)
            {
                int j;
                for (j = 0; j < m_checkedCardSets.Count; j++)
                {
                    if ((string)(this.dataGridView1["CardSetNameColumn", i].Value) == m_checkedCardSets[j])
                    {
                        break;
                    }
                }
                // j reaches the list count only when the inner loop ended without a match, so this
                // test tells a found name from a missing one.
                if (j < m_checkedCardSets.Count)
                {
                    this.dataGridView1["ViewCheckColumn", i].Value = true;
                }
                else
                {
                    this.dataGridView1["ViewCheckColumn", i].Value = false;
                }
            }
        }
        //---------------------------------------------------------------------
        private void showCardSet()
        {
            // With MultiSelect off, at most one row is selected; none is selected when the grid is
            // empty.
            if (this.dataGridView1.SelectedRows.Count == 0)
            {
                string strErrSelected = Resources.StrUnselectedCardSet;
                CMessage.Warning(strErrSelected);
                return;
            }

            // The row index doubles as an index into m_cardSets, which holds because the grid is
            // filled in list order.
            int nId = this.dataGridView1.SelectedRows[0].Index;

            try
            {
                switch (CSetting.Instance.m_cardType)
                {
                    case CARD_TYPE.IMAGE:
                        {
                            // Only the image card-set form is given this form as a second
                            // argument.
                            CCardSetForm frm = new CCardSetForm(m_cardSets[nId], this);
                            frm.ShowDialog();
                        }
                        break;

                    case CARD_TYPE.TEXT:
                        {
                            CCardSetTextForm frm = new CCardSetTextForm(m_cardSets[nId]);
                            frm.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CMessage.Error(ex.Message);
            }
        }
        //---------------------------------------------------------------------
        private List<string> GetCheckedCardSetsList()
        {
            List<string> CheckedCardSets = new List<string>();
            // Focus is moved off the grid first so that the most recent checkbox click is
            // committed before the Value cells are read.
            this.closeButton.Select();

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // The cast to bool relies on every row's check cell having been given a value,
                // which drawCardSetList does for each row it adds.
                if ((bool)(this.dataGridView1["ViewCheckColumn", i].Value))
                {
                    CheckedCardSets.Add((string)(this.dataGridView1["CardSetNameColumn", i].Value));
                }
            }

            return CheckedCardSets;
        }
        //---------------------------------------------------------------------
        private void viewCardSetAuto()
        {
            // Auto and manual viewing both need at least one checked set; selection of a row alone
            // is not enough.
            List<string> CheckedCardSets = GetCheckedCardSetsList();

            if (CheckedCardSets.Count == 0)
            {
                string strErrSelected = Resources.StrUnselectedCardSet;
                CMessage.Warning(strErrSelected);
                return;
            }

            try
            {
                switch (CSetting.Instance.m_cardType)
                {
                    case CARD_TYPE.IMAGE:
                        {
                            // Auto mode passes the interval, sound sync, random and order
                            // settings. The image and text types each read their own copies of
                            // these from CSetting.
                            CViewForm frm = new CViewForm(CheckedCardSets, CSetting.Instance.m_intervalValue, CSetting.Instance.m_soundSync, CSetting.Instance.m_random, CSetting.Instance.m_viewOrder);
                            // The image viewer takes a stored size type, while the text viewer's
                            // sizing call takes no argument.
                            frm.windowSize_Maximized(CSetting.Instance.m_viewSizeType);
                            frm.ShowDialog();
                        }
                        break;

                    case CARD_TYPE.TEXT:
                        {
                            CViewTextForm frm = new CViewTextForm(CheckedCardSets, CSetting.Instance.m_textIntervalValue, CSetting.Instance.m_textSoundSync, CSetting.Instance.m_textRandom, CSetting.Instance.m_textViewOrder);
                            frm.windowSize_Maximized();
                            frm.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CMessage.Error(ex.Message);
            }
        }
        //---------------------------------------------------------------------
        private void viewCardSetManual()
        {
            List<string> CheckedCardSets = GetCheckedCardSetsList();

            if (CheckedCardSets.Count == 0)
            {
                string strErrSelected = Resources.StrUnselectedCardSet;
                CMessage.Warning(strErrSelected);
                return;
            }

            try
            {
                switch (CSetting.Instance.m_cardType)
                {
                    case CARD_TYPE.IMAGE:
                        {
                            // Manual mode builds the viewers from the checked set names only, with
                            // none of the timing settings used in auto mode.
                            CViewForm frm = new CViewForm(CheckedCardSets);
                            frm.windowSize_Maximized(CSetting.Instance.m_viewSizeType);
                            frm.ShowDialog();
                        }
                        break;

                    case CARD_TYPE.TEXT:
                        {
                            CViewTextForm frm = new CViewTextForm(CheckedCardSets);
                            frm.windowSize_Maximized();
                            frm.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CMessage.Error(ex.Message);
            }
        }
        //---------------------------------------------------------------------
        private void initForm()
        {
            // The menu item for the type already in use is disabled, so switching always goes to
            // the other type. The title shows the active type.
            switch (CSetting.Instance.m_cardType)
            {
                case CARD_TYPE.IMAGE:
                    cardTypeImageMenuItem.Enabled = false;
                    cardTypeTextMenuItem.Enabled = true;
                    this.Text = "めっくる (画像)";
                    break;

                case CARD_TYPE.TEXT:
                    cardTypeImageMenuItem.Enabled = true;
                    cardTypeTextMenuItem.Enabled = false;
                    this.Text = "めっくる (文字)";
                    break;
            }

            // Order matters: the grid is rebuilt first, because both refresh methods decide from
            // its row count and selection.
            this.drawCardSetList();
            this.RefreshButtonEnabled();
            this.RefreshMenuEnabled();

            // With no rows, focus would otherwise stay on the empty grid, so it is moved to the
            // close button.
            if (this.dataGridView1.Rows.Count == 0)
            {
                this.closeButton.Select();
            }
        }
        //---------------------------------------------------------------------
        private void InitButtonEnabled()
        {
            // The list and view buttons are disabled, while the close button stays enabled so the
            // form can always be closed.
            checkCardSetButton.Enabled = false;
            viewCardSetAutoButton.Enabled = false;
            viewCardSetManualButton.Enabled = false;
            closeButton.Enabled = true;
        }
        //---------------------------------------------------------------------
        private void RefreshButtonEnabled()
        {
            // Buttons that act on a card set stay disabled when the grid is empty or has no
            // selected row.
            if (this.dataGridView1.Rows.Count == 0)
            {
                this.InitButtonEnabled();
                return;
            }

            if (this.dataGridView1.SelectedRows.Count == 0)
            {
                this.InitButtonEnabled();
                return;
            }
                
            // The close button is not touched here because InitButtonEnabled is the only place
            // that changes it, and it is left enabled.
            checkCardSetButton.Enabled = true;
            viewCardSetAutoButton.Enabled = true;
            viewCardSetManualButton.Enabled = true;
        }
        //---------------------------------------------------------------------
        private void InitMenuEnabled()
        {
            // Editing card sets and view options stay enabled with an empty grid, since they are
            // how sets are created and configured.
            viewListMenuItem.Enabled = false;
            viewAutoMenuItem.Enabled = false;
            viewManualMenuItem.Enabled = false;
            editCardSetMenuItem.Enabled = true;
            optionViewMenuItem.Enabled = true;
        }
        //---------------------------------------------------------------------
        private void RefreshMenuEnabled()
        {
            // Uses the same two conditions as RefreshButtonEnabled, so buttons and menu items are
            // enabled together.
            if (this.dataGridView1.Rows.Count == 0)
            {
                this.InitMenuEnabled();
                return;
            }

            if (this.dataGridView1.SelectedRows.Count == 0)
            {
                this.InitMenuEnabled();
                return;
            }

            viewListMenuItem.Enabled = true;
            viewAutoMenuItem.Enabled = true;
            viewManualMenuItem.Enabled = true;
        }
        //---------------------------------------------------------------------
        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Clearing the Focus flag stops the dotted focus rectangle from being drawn on rows;
            // the rest of the row paints as usual.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }
        //---------------------------------------------------------------------
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a click on the check column's header, index 0, toggles all checks; header
            // clicks on the name column are ignored.
            if (e.ColumnIndex == 0)
            {
                this.closeButton.Select();

                if (m_allChecked)
                {
                    m_allChecked = false;
                }
                else
                {
                    m_allChecked = true;
                }

                // Every row gets the same new value. Example: after two header clicks,
                // m_allChecked is false again and all rows are unchecked, whatever their checks
                // were before.
                for (int i=0; i<m_cardSets.Count; i++)
                {
                    this.dataGridView1["ViewCheckColumn", i].Value = m_allChecked;
                }
            }
        }
        //---------------------------------------------------------------------
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // In ICON operation mode, a click in the check column clears the checks of every row
            // except the selected one.
            if (CCommon.m_operation == OPERATION_TYPE.ICON)
            {
                if (e.ColumnIndex == 0)
                {
                    // The selected row stands for the clicked row; with full-row selection and
                    // MultiSelect off, it is the one row left alone while all the others are
                    // unchecked.
                    int nId = this.dataGridView1.SelectedRows[0].Index;
                    this.closeButton.Select();
                    for (int i = 0; i < m_cardSets.Count; i++)
                    {
                        if (i != nId)
                        {
                            this.dataGridView1["ViewCheckColumn", i].Value = false;
                        }
                    }
                }
            }
        }
        //---------------------------------------------------------------------
        private class ProfessionalColorTableEx : ProfessionalColorTable
        {
            /// <summary>
            /// Overrides only the selected-item colours and the strip's own gradient; every other
            /// menu colour keeps the ProfessionalColorTable default.
            /// </summary>
            public override Color MenuItemSelected
            {
                get { return Color.LightGreen; }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get { return Color.LightGreen; }
            }

            public override Color MenuItemSelectedGradientEnd
            {
                get { return Color.LimeGreen; }
            }

            public override Color MenuStripGradientBegin
            {
                get { return Color.LightGreen; }
            }

            public override Color MenuStripGradientEnd
            {
                get { return Color.LimeGreen; }
            }
        }

    }
}
