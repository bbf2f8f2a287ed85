/*
 * Edits one card set: each card is a grid row holding a thumbnail, a sound mark, its text, and
 * hidden cells for card ID, image path, sound path and an enabled flag. Adding, deleting,
 * reordering, recording or loading sound, and renaming only change the grid, m_delCards and
 * m_updated; nothing touches the set's data folder until the save button is pressed. Saving
 * deletes the files of removed cards, copies outside images and sounds into the set's folders
 * named by card ID, and rebuilds m_cardSet from the rows in their order before writing it. Almost
 * every change calls RefreshButtonEnabled, which recomputes which buttons can be used from the row
 * count, the selection and m_updated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ImageFlashProject
{
    public partial class CEditForm : Form
    {
        /// <summary>
        /// Name of the set as last loaded or saved; null means a new set that has not been saved
        /// yet. Load, add, save and the name box all branch on this.
        /// </summary>
        private String      m_cardSetName;
        /// <summary>
        /// Rebuilt from the grid rows on every save, so between saves it still holds the set as
        /// loaded.
        /// </summary>
        private CCardSet    m_cardSet;
        /// <summary>
        /// Only the image and sound paths are filled in; those files are deleted, and the list
        /// cleared, by the next save.
        /// </summary>
        List<CCard>         m_delCards;  // 削除したカードの一時記憶域
        /// <summary>
        /// Note icon put in the sound mark cell of every row that has a sound; all rows share this
        /// one bitmap, and Dispose releases it.
        /// </summary>
        Bitmap              m_soundImage;
        /// <summary>
        /// Owner window for the progress dialog shown while an existing set is loaded.
        /// </summary>
        Form                m_parent;
        bool                m_updated;   // 更新の有無

        private static readonly object syncObject = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CEditForm( Form parent )
        {
            // Used for a new set: m_cardSetName stays null until the first save.
            InitializeComponent();

            this.Text = "新規作成";
            m_parent = parent;
            m_cardSetName = null;
        }
        public CEditForm( Form parent, String cardSetName )
        {
            // Used to edit an existing set, read from disk by name in EditForm_Load.
            InitializeComponent();

            this.Text = "更新";
            m_parent = parent;
            m_cardSetName = cardSetName;
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>
        private void EditForm_Load(object sender, EventArgs e)
        {
            m_cardSet = new CCardSet();
            m_delCards = new List<CCard>();

            // 音符画像
            var assm = System.Reflection.Assembly.GetExecutingAssembly();
            // Loaded from the assembly's embedded resource rather than from a file on disk.
            m_soundImage = new Bitmap(assm.GetManifestResourceStream("ImageFlashProject.icon_onpu.png"));

            // sound列のデフォルト値を設定
            dataGridView1.Columns["editSoundMarkColumn"].DefaultCellStyle.NullValue = null;

            // カード情報を表示する
            if ( m_cardSetName != null ) {
                // カードセットからカード情報を読み込む
                setNameTextBox.Text = m_cardSetName;
                // The name box is filled before the read; because the text equals m_cardSetName,
                // its TextChanged handler does not flag a change.
                m_cardSet.ReadCardSet(m_cardSetName);

                // 読み込んだカードセットを表示する
                CProgress progress = new CProgress();
                progress.Title      = "カード一覧表示の準備中";
                progress.Minimum    = 1;
                progress.Maximum    = m_cardSet.GetCount();
                progress.Value      = 1;
                progress.Message    = "カード一覧表示の準備中です。しばらくお待ち下さい。";
                progress.Show(m_parent);
                for ( int ii = 0; ii < m_cardSet.GetCount(); ii++ ) {
                    // Rows are added in the set's stored order. New images get null text, but here
                    // each card's stored text is passed in.
                    AddCard(m_cardSet.GetCardID(ii), m_cardSet.GetImageFullPath(ii), m_cardSet.GetItem2(ii), m_cardSet.GetSoundFullPath(ii), m_cardSet.GetEnabled(ii));

                    // プログレスバーの更新
                    progress.Value = ii + 1;
                }
                progress.Close();
            }

            // AddCard's cell writes fire CellValueChanged, which sets the flag, so it is cleared
            // here; a freshly opened set counts as unchanged.
            m_updated = false;
            checkAutoStop.Checked = true;
            // Default recording limit of 1 second, used when the auto stop box is checked.
            autoStopBox.Text      = "1";

            // ボタンの有無
            RefreshButtonEnabled();
        }

        /// <summary>
        /// クローズ時の処理
        /// </summary>
        private void CEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 更新したのに保存していない時は、確認メッセージを表示する
            if ( m_updated ) {
                // Answering Yes closes and loses the unsaved grid; No cancels the close and keeps
                // the form open.
                if ( MessageBox.Show( "変更を保存せずに終了して良いですか。", "保存の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No ) {
                    // 保存しないで終了を選択した場合は、終了を一時停止。
                    e.Cancel = true;
                }
            }
        }
      
        /// <summary>
        /// 閉じるボタンが押された時の処理
        /// </summary>
        private void closeButton_Click( object sender, EventArgs e )
        {
            // Goes through FormClosing, so unsaved changes still prompt.
            this.Close();
        }

        /// <summary>
        /// 上へ移動ボタンが押された時の処理
        /// </summary>
        private void upButton_Click( object sender, EventArgs e )
        {
            // 選択行がない場合
            if ( dataGridView1.SelectedRows.Count == 0 ) {
                return;
            }

            // 先頭行が選択されている場合
            int selecteedRow = dataGridView1.SelectedRows[0].Index;
            // The first row has nothing above it to swap with.
            if (selecteedRow == 0) {
                return;
            }

            // カレント行を退避する
            Object[] currentCells = new Object[dataGridView1.Rows[selecteedRow].Cells.Count];
            // Every cell, hidden ones included, is copied, so the card ID, paths and enabled flag
            // travel with the row and the card keeps its ID.
            for (int ii = 0; ii < currentCells.Length; ii++) {
                currentCells[ii] = dataGridView1.Rows[selecteedRow].Cells[ii].Value;
            }

            // 一つ上の行を退避する
            Object[] upCells = new Object[dataGridView1.Rows[selecteedRow].Cells.Count];
            for (int ii = 0; ii < upCells.Length; ii++) {
                upCells[ii] = dataGridView1.Rows[selecteedRow - 1].Cells[ii].Value;
            }

            // カレント行に、一つ上の行のデータを代入する
            for (int ii = 0; ii < upCells.Length; ii++) {
                // Each cell write fires CellValueChanged, which marks the form as changed.
                dataGridView1.Rows[selecteedRow].Cells[ii].Value = upCells[ii];
            }

            // 一つ上の行に、カレント行のデータを代入する
            for (int ii = 0; ii < currentCells.Length; ii++)
            {
                // Row values are swapped in place; no row object is moved.
                dataGridView1.Rows[selecteedRow - 1].Cells[ii].Value = currentCells[ii];
            }

            // カレントをセットする
            dataGridView1.CurrentCell = dataGridView1[0, selecteedRow - 1];
        }

        /// <summary>
        /// 下へ移動ボタンが押された時の処理
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            // 選択行がない場合
            if ( dataGridView1.SelectedRows.Count == 0 ) {
                // Same as moving up, mirrored: the current row's cells and the row below trade
                // values.
                return;
            }

            // 最終行が選択されている場合
            int selecteedRow = dataGridView1.SelectedRows[0].Index;
            // The last row has nothing below it to swap with.
            if (selecteedRow == dataGridView1.Rows.Count - 1) {
                return;
            }

            // カレント行データを保持する
            Object[] currentCells = new Object[dataGridView1.Rows[selecteedRow].Cells.Count];
            for (int ii = 0; ii < currentCells.Length; ii++)
            {
                currentCells[ii] = dataGridView1.Rows[selecteedRow].Cells[ii].Value;
            }

            // 一つ下の行データを保持する
            Object[] downCells = new Object[dataGridView1.Rows[selecteedRow].Cells.Count];
            for (int ii = 0; ii < downCells.Length; ii++)
            {
                downCells[ii] = dataGridView1.Rows[selecteedRow + 1].Cells[ii].Value;
            }

            // カレント行を一つ下の行データに更新する
            for (int ii = 0; ii < downCells.Length; ii++)
            {
                dataGridView1.Rows[selecteedRow].Cells[ii].Value = downCells[ii];
            }

            // 一つ下の行をカレント行データに更新する
            for (int ii = 0; ii < currentCells.Length; ii++)
            {
                // After this write both rows hold swapped values; the selection is moved next so
                // that it follows the card.
                dataGridView1.Rows[selecteedRow + 1].Cells[ii].Value = currentCells[ii];
            }

            // カレントをセットする
            dataGridView1.CurrentCell = dataGridView1[0, selecteedRow + 1];
        }

        /// <summary>
        /// 追加ボタンが押された時の処理
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // ファイルを開くダイアログ
            imageOpenDialog.Filter      = "*.*|*.bmp;*.jpg;*.jpeg;*.gif;*.tiff;*.png;*.htm;*.html" +
                                          "|ビットマップ (*.bmp)|*.bmp" +
                                          "|JPEG (*.jpg,*.jpeg)|*.jpg;*.jpeg" +
                                          "|GIF (*.gif)|*.gif" +
                                          "|TIFF (*.tiff)|*.tiff" +
                                          "|PNG (*.png)|*.png";
            // Several images can be added at once; each becomes its own card.
            imageOpenDialog.Multiselect = true;

            // 画像を登録する
            if (imageOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {

                this.Refresh();

                // Row count before adding, which is the index of the first new row. For example, 3
                // rows plus 2 new images gives ofs 3 and rows 3 and 4.
                int ofs = dataGridView1.Rows.Count;

                // プログレスバーを起動
                CProgress progress = new CProgress();
                progress.Title = "画像の読み込み中";
                progress.Minimum = 1;
                // The maximum counts every chosen file, including any skipped below.
                progress.Maximum = imageOpenDialog.FileNames.Count();
                progress.Value = 1;
                progress.Message = "画像の読み込み中です。しばらくお待ち下さい。";
                progress.Show(this);

                // New IDs come from the set as loaded or last saved; cards added to the grid
                // before saving are not in it.
                CCardSet  cset = m_cardSet;
                int ii     = 0;
                bool first = false;
                foreach ( String f in imageOpenDialog.FileNames ) {

                    // データファイルを開いている場合
                    if ( m_cardSetName != null && Path.GetDirectoryName(f) == CCommon.GetImageDataDirFullPath(m_cardSetName) )
                    {
                        // The warning for files taken from the set's own image folder is shown
                        // once per batch, and none of those files is added.
                        if ( first == false )
                        {
                            String msg = ImageFlashProject.Properties.Resources.StrCannotAddPicture;
                            CMessage.Warning(msg);
                            first = true;
                        }
                        continue;
                    }

                    // 最大値を超えた場合はここで終了する。
                    int cardID = cset.GetNewCardID();
                    // GetNewCardID returns -1 when no ID is left, CARD_ID_MAX being the count shown
                    // in the message. Cards already added in this batch stay.
                    if ( cardID == -1 ) {
                        String msgow = ImageFlashProject.Properties.Resources.StrCardIdOver;
                        String msg = String.Format(msgow, CCard.CARD_ID_MAX);
                        CMessage.Warning(msg);
                        break;
                    }

                    AddCard(cardID, f, null, null, true);

                    // Advances only for files actually added, since skipped files `continue`
                    // before this point.
                    progress.Value = ii+1;
                    ii++;
                }
                progress.Close();

                // カレントをセットする
                if ( dataGridView1.Rows.Count > 0 && ofs < dataGridView1.Rows.Count ) {
                    // Selects the first new row; if every file was skipped, the row count is
                    // unchanged and the selection stays.
                    dataGridView1.CurrentCell = dataGridView1[0, ofs];
                }
            }

            // Also runs on Cancel; the flag was already set by AddCard's cell writes.
            RefreshButtonEnabled();
        }

        /// <summary>
        /// 削除ボタンが押された時の処理
        /// </summary>
        private void delButton_Click(object sender, EventArgs e)
        {
            // 行が選択されていない場合
            if ( dataGridView1.SelectedRows.Count == 0 ) {
                // 警告
                string msg = ImageFlashProject.Properties.Resources.StrUnselectedCard;
                CMessage.Warning(msg);
                return;
            }

            // 選択行を取得する
            int selecteedRow = dataGridView1.SelectedRows[0].Index;

            // 選択行の情報を削除リストに追加
            CCard card = new CCard();
            // Stores the stored paths, not the cards, so that save can tell whether each file lies
            // inside the set's own folders.
            card.SetItem1((String)dataGridView1["editImageNameColumn", selecteedRow].Value);
            card.SetSound((String)dataGridView1["editSoundNameColumn", selecteedRow].Value);
            m_delCards.Add(card);

            // 選択行を行を削除
            Bitmap img = (Bitmap)dataGridView1["editImageColumn", selecteedRow].Value;
            // The bitmap is read before the row is removed and disposed after, so the grid no
            // longer refers to it when it is released.
            dataGridView1.Rows.RemoveAt(selecteedRow);
            img.Dispose();

            // 変更フラグon
            m_updated = true;

            // ボタンの有無
            RefreshButtonEnabled();
        }

        /// <summary>
        /// 保存ボタンが押された時の処理
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // An empty name is refused here; names with spaces are already cleared by the name box
            // handler.
            if ( setNameTextBox.Text == "" ) {
                // 警告
                string msg = ImageFlashProject.Properties.Resources.StrUnsetCardSetName;
                CMessage.Warning(msg);
                return;
            }

            // セットが既に存在しているか。
            String pathFD = null;
            String pathName;
            // The overwrite check runs only for a new set or a changed name; saving under the
            // loaded name reuses its own folder.
            if ( m_cardSetName == null || m_cardSetName != setNameTextBox.Text ) {
                pathFD = CCommon.GetDataDirFullPath(setNameTextBox.Text);
                // On Yes, the existing folder of that name and all it contains is removed before
                // anything else is written.
                if ( Directory.Exists(pathFD) ) {
                    if ( MessageBox.Show("カードセット「" + setNameTextBox.Text + "」を上書きしても良いですか。", "上書きの確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No ) {
                        return;
                    }

                    // 既にカードセットが存在していた場合は、一旦削除する。
                    Directory.Delete(pathFD, true);
                }
            }

            // For a rename, files are still handled under the old name's folders; the folder is
            // moved to the new name only after the cards are saved.
            if ( m_cardSetName == null ) {
                pathName = setNameTextBox.Text;
            }
            else {
                pathName = m_cardSetName;
            }

            // 削除したファイルを削除する。
            for ( int ii = 0; ii < m_delCards.Count; ii++ ) {

                // 削除した画像ファイルが登録したディレクトリのファイルだったら削除する。
                pathFD = m_delCards[ii].GetItem1();
                // Only files inside this set's image folder are removed, together with their
                // thumbnails; images that came from the user's own folders are left on disk.
                if ( Path.GetDirectoryName(pathFD) == CCommon.GetImageDataDirFullPath(pathName) ) {
                    File.Delete(pathFD);
                    String pathThumb = CCommon.ConvToThumbnailPath(pathFD);
                    if (File.Exists(pathThumb)) {
                        File.Delete(pathThumb);
                    }
                }

                // 削除した音声ファイルが登録したディレクトリのファイルだったら削除する。
                pathFD = m_delCards[ii].GetSound();
                // Likewise for sounds, only a file in the set's sound folder is deleted.
                if ( Path.GetDirectoryName(pathFD) == CCommon.GetSoundDataDirFullPath(pathName) ) {
                    File.Delete(pathFD);
                }
            }
            // 削除済みのファイルは次の保存で再び削除しない
            m_delCards.Clear();

            // ディレクトリ作成
            pathFD = CCommon.GetImageDataDirFullPath(pathName);
            // Created only when missing, for a set being saved for the first time.
            if ( !Directory.Exists(pathFD) ) {
                Directory.CreateDirectory(pathFD);
            }
            pathFD = CCommon.GetSoundDataDirFullPath(pathName);
            if ( !Directory.Exists(pathFD) ) {
                Directory.CreateDirectory(pathFD);
            }

            // プログレスバーを起動
            CProgress progress = new CProgress();
            progress.Title      = "カードセットの保存中";
            progress.Minimum    = 1;
            // One step per grid row, and the rows are saved in their on-screen order.
            progress.Maximum    = dataGridView1.Rows.Count;
            progress.Value      = 1;
            progress.Message    = "カードセットの保存中です。しばらくお待ち下さい。";
            progress.Show(this);

            // カードセットを保存する
            m_cardSet.Clear();
            for ( int ii = 0; ii < dataGridView1.Rows.Count; ii++ ) {
                // The hidden ID cell holds text, because AddCard writes cardID.ToString().
                int    cardID   = Convert.ToInt32((String)dataGridView1["editCardIDColumn", ii].Value);
                String img      = (String)dataGridView1["editImageNameColumn", ii].Value;	// 読み込み元の画像
                String fileName;

                // HTML cards are copied with CopyHtml; other images go through ShrinkBmpCopy.
                if ( CCommon.IsHtml(img) ) {
                
                    // 画像とhtml情報とがディレクトリ情報が異なる場合だけコピー処理する。
                    // ※既にコピー済みであることが前提、新規登録時はここに処理が来る
                    if ( Path.GetDirectoryName(img) != CCommon.GetImageDataDirFullPath(pathName) ) {

                        // The copy is named by card ID: card 7 from C:\pics\page.html becomes
                        // 7.html in the set's image folder.
                        fileName    = cardID + Path.GetExtension(img); // ファイル名を取得する
                        String destHtml = CCommon.GetImageDataFileFullPath(pathName, fileName);
                        CCommon.CopyHtml( img, destHtml );
                        // The grid's already scaled bitmap is written next to the copy, so the
                        // next load takes the quick thumbnail path in AddCard.
                        SaveThumbnail( destHtml, (Bitmap)dataGridView1["editImageColumn", ii].Value );
                    }
                    else {
                        // データ格納先のディレクトリの場合は、画像名（ファイル名）だけにする。
                        fileName = Path.GetFileName(img);
                    }

                }
                else {

                    // 画像と読み込み先の画像のディレクトリ情報が異なる場合だけコピー処理する。
                    // ※既にコピー済みであることが前提、新規登録時はここに処理が来る
                    if ( Path.GetDirectoryName(img) != CCommon.GetImageDataDirFullPath(pathName) ) {

                        fileName = cardID + Path.GetExtension(img); // ファイル名を取得する
                        String destImg = CCommon.GetImageDataFileFullPath(pathName, fileName);
                        // 1024 and 768 are passed as the size limits for the stored copy; card 7
                        // from cat.jpg is stored as 7.jpg.
                        CCommon.ShrinkBmpCopy(img, destImg, 1024, 768);

                        // サムネール分をファイルに残す
                        SaveThumbnail( destImg, (Bitmap)dataGridView1["editImageColumn", ii].Value );
                    }
                    else {
                        // データ格納先のディレクトリの場合は、画像名（ファイル名）だけにする。
                        fileName = Path.GetFileName(img);
                    }
                }
                // From here on, img is the stored file path built from the file name alone, not
                // the source path.
                img = CCommon.GetImageDataFilePath( fileName );

                // 音声名（ファイル名）を切り出し音声名にする。
                // データ格納先のディレクトリだったらファイル名。ユーザのファイルだったらフルパス。
                String snd = (String)dataGridView1["editSoundNameColumn", ii].Value;
                // A null sound cell means the card has no sound, and null is passed on to the set.
                if ( snd != null ) {
                    // 音声のディレクトリ情報が異なる場合だけコピー処理する。
                    // ※既にコピー済みであることが前提、新規登録時はここに処理が来る
                    if ( Path.GetDirectoryName(snd) != CCommon.GetSoundDataDirFullPath(pathName) ) {

                        fileName = cardID + Path.GetExtension(snd); // ファイル名を取得する
                        // Overwrites any file of that name; for example, a recording of card 7
                        // kept as 007.wav in the work folder is stored as 7.wav.
                        File.Copy( snd, CCommon.GetSoundDataFileFullPath(pathName, fileName), true );
                    }
                    else {
                        // データ格納先のディレクトリの場合は、音声名（ファイル名）だけにする。
                        fileName = Path.GetFileName(snd);
                    }

                    snd = CCommon.GetSoundDataFilePath(fileName);
                }

                String text    = (String)dataGridView1["editTextColumn", ii].Value;
                // Cast straight to bool; AddCard always fills this cell.
                bool   enabled = (bool)dataGridView1["editEnabledColumn", ii].Value;
                m_cardSet.Add( cardID, img, snd, text, enabled );

                // プログレスバーの更新
                progress.Value = ii + 1;
            }
            progress.Close();

            // カードセット名を変更していた場合は、
            // 古いカードセットを削除しておく。
            if ( m_cardSetName != null && m_cardSetName != setNameTextBox.Text ) {
                // カードデータファイル削除
                pathFD = CCommon.GetCardSetFileFullPath(m_cardSetName);
                // For a rename, the old set's card data file is deleted before its folder is
                // moved.
                File.Delete(pathFD);

                // カードセットの格納ディレクトリを移動
                string orgCardSetDir = CCommon.GetDataDirFullPath(m_cardSetName);
                string newCardSetDir = CCommon.GetDataDirFullPath(setNameTextBox.Text);
                // The new folder either did not exist or was deleted after the overwrite prompt,
                // so it is free when the move runs.
                Directory.Move(orgCardSetDir, newCardSetDir);
            }
            // Written under the name now in the box, after any rename has moved the folders.
            m_cardSet.WriteCardSet(setNameTextBox.Text);

            // 新規カード登録をした時は、カードセット名が未登録になっている。
            // そこへ、カードセット名を登録しておく。
            m_cardSetName = setNameTextBox.Text;

            // 表には、データディレクトリのフルパスを設定しておく
            for ( int ii = 0; ii < m_cardSet.GetCount(); ii++ ) {
                // The hidden paths now point into the data folders, so a later save sees them as
                // already copied and skips copying them again. These writes fire CellValueChanged,
                // which is why the flag is cleared afterwards.
                dataGridView1["editImageNameColumn", ii].Value = m_cardSet.GetImageFullPath(ii);
                dataGridView1["editSoundNameColumn", ii].Value = m_cardSet.GetSoundFullPath(ii);
            }


            // The set's name is now known, so later saves treat it as an existing set.
            CMessage.Information("カードセット「" + m_cardSetName + "」を保存しました。");

            // 変更フラグOFF
            m_updated = false;

            // ボタンの有無
            saveButton.Enabled = false;
        }

        /// <summary>
        /// サムネールをファイルに保存して表示に使用する事で表示時間を短くする。
        /// </summary>
        private void SaveThumbnail(String orgFileName, Bitmap thumbnailBmp)
        {
            // 保存先のファイル名
            String thumbFile = CCommon.ConvToThumbnailPath(orgFileName);

            // 過去バージョンで生成したサムネールを削除する。
            if (File.Exists(thumbFile)) {
                // Any existing thumbnail is removed before the new one is written in its place.
                File.Delete(thumbFile);
            }

            // サムネールを生成する
            thumbnailBmp.Save(thumbFile);
        }

        /// <summary>
        /// 録音ボタンが押された時の処理
        /// </summary>
        private void recordButton_Click(object sender, EventArgs e)
        {
            // 行が選択されていない場合
            if ( dataGridView1.SelectedRows.Count == 0 ) {
                // 警告
                string msg = ImageFlashProject.Properties.Resources.StrUnselectedCard;
                CMessage.Warning(msg);
                // Recording needs a selected row, because the sound is attached to that card.
                return;
            }

            // 選択行を取得する
            int selecteedRow = dataGridView1.SelectedRows[0].Index;

            // 録音ファイル名
            String recFile = CCommon.GetWorkDirFullPath() + Path.DirectorySeparatorChar + "tmp.wav";

            // 自動終了時間
            int autoStopTime = 600 * 1000;
            // With auto stop off, the limit stays at 600 × 1000 ms, which is ten minutes.
            if (checkAutoStop.Checked)
            {
                if (autoStopBox.Text == "")
                {
                    // 警告
                    string msg = ImageFlashProject.Properties.Resources.StrUnsetValue;
                    string item = string.Format(msg, "録音時間");
                    CMessage.Warning(item);
                    autoStopBox.Focus();
                    // Focus returns to the box so the value can be typed in.
                    return;
                }
                // The box takes at most 3 characters, so the value is at most 999 seconds. For
                // example, "5" gives 5000 ms. 0, or pasted text that is not a number, is rejected
                // below.
                int autoStopSec;
                int.TryParse(autoStopBox.Text, out autoStopSec);
                autoStopTime = (autoStopSec * 1000);
                // The upper bound matches the three-character limit on the box.
                if (autoStopTime <= 0 || autoStopTime > 999 * 1000)
                {
                    // 警告
                    string msg = ImageFlashProject.Properties.Resources.StrRangeError;
                    string checkMsg = string.Format(msg, "録音時間", "1", "999");
                    CMessage.Warning(checkMsg);
                    autoStopBox.Focus();
                    return;
                }
            }

            // 録音する
            CRecSoundForm frm = new CRecSoundForm( recFile, autoStopTime );
            // Modal: records into tmp.wav in the work folder and returns when recording stops.
            frm.ShowDialog();

            // 録音した音声を再生する
            CSound.PlayLooping( recFile );

            // The recording loops while the question is shown, and playback stops on either
            // answer.
            if ( MessageBox.Show("この音声で良いですか。", "録音した音声の再生中", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ) {
                CSound.StopPlay();

                // 録音ファイルを作業フォルダに移動する。（移動しておかないと次の録音で削除されるので。）
                int cardID = Convert.ToInt32((String)dataGridView1["editCardIDColumn", selecteedRow].Value);
                // The card ID is padded to three digits: card 7 gives 007.wav. This keeps the take
                // separate from tmp.wav, which the next recording reuses.
                String workFile = CCommon.GetWorkDirFullPath() + Path.DirectorySeparatorChar + cardID.ToString("000") + ".wav";
                File.Copy(recFile, workFile, true);

                // The work folder is not the set's sound folder, so save copies this file in under
                // the card ID.
                dataGridView1["editSoundNameColumn", selecteedRow].Value = workFile;
                dataGridView1["editSoundMarkColumn", selecteedRow].Value = m_soundImage;
            }
            else {
                // Rejecting the take leaves the row's sound unchanged.
                CSound.StopPlay();
            }
        }

        /// <summary>
        /// 音声ファイル読込ボタンが押された時の処理
        /// </summary>
        private void soundFileButton_Click(object sender, EventArgs e)
        {
            // 行が選択されていない場合
            if ( dataGridView1.SelectedRows.Count == 0 ) {
                // 警告
                string msg = ImageFlashProject.Properties.Resources.StrUnselectedCard;
                CMessage.Warning(msg);
                return;
            }

            // 選択行を取得する
            int selecteedRow = dataGridView1.SelectedRows[0].Index;


            // ファイルを開くダイアログ
            soundOpenDialog.Filter      = "音声ファイル|*.wav";
            // Only one .wav file can be chosen per card.
            soundOpenDialog.Multiselect = false;

            if ( soundOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {

                // The user's full path is stored; save copies it into the set only if it lies
                // outside the set's sound folder.
                dataGridView1["editSoundNameColumn", selecteedRow].Value = soundOpenDialog.FileName;
                dataGridView1["editSoundMarkColumn", selecteedRow].Value = m_soundImage;

                // ボタンの有無
                RefreshButtonEnabled();
            }
        }

        /// <summary>
        /// 行選択が変更された時の処理
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // ボタンの有無
            RefreshButtonEnabled();
        }

        /// <summary>
        /// 行の描画の直前に発生するイベントの処理
        /// </summary>
        // フォーカス枠を描画しない
        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Clearing the Focus flag drops only the dotted focus rectangle; the other parts still
            // paint.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// カード情報を表に表示する
        /// </summary>
        private void AddCard(int cardID, String image, String text, String sound, bool enabled)
        {
            dataGridView1.Rows.Add();
            // The row just added is always the last one.
            int selecteedRow = dataGridView1.Rows.Count - 1;

            // cell
            int    w = dataGridView1.Columns["editImageColumn"].Width;
            // Rows keep a 4:3 shape; for example, a column 100 wide gives rows 75 high.
            int    h = (int)(w * 0.75);
            dataGridView1.Rows[selecteedRow].Height = h;
            // Stored as text; save converts it back with Convert.ToInt32.
            dataGridView1["editCardIDColumn", selecteedRow].Value = cardID.ToString();
            dataGridView1["editImageNameColumn", selecteedRow].Value = image;

            // もしサムネールが存在した場合は、サムネールを表示する
            // 高速で表示できるので。
            String thumb = CCommon.ConvToThumbnailPath(image);
            // A thumbnail written by an earlier save is used first, which avoids scaling the full
            // image again.
            if (File.Exists(thumb)) {
                dataGridView1["editImageColumn", selecteedRow].Value     = CCommon.ReadImage(thumb);

            }
            // htmlの場合は画像に変換して表示する。
            else if ( CCommon.IsHtml(image) ) {
                CHtmlToImage wb = new CHtmlToImage();
                // The converter window is shown with this form as owner, used for one bitmap, and
                // then closed.
                wb.Show(this);
                wb.FileName = image;
                Bitmap bitmap = wb.GetBitmap();
                // Only the scaled copy goes to the grid; the full bitmap is disposed right after.
                dataGridView1["editImageColumn", selecteedRow].Value = CCommon.ZoomImage(bitmap, w, h);
                bitmap.Dispose();
                wb.Close();
            }
            else {
                dataGridView1["editImageColumn", selecteedRow].Value = CCommon.ZoomImage(image, w, h);
            }
            // A sound whose file is missing is dropped: the cell stays null, so save treats the
            // card as having no sound.
            if ( sound != null && File.Exists(sound) ) {
                dataGridView1["editSoundNameColumn", selecteedRow].Value = sound;
                dataGridView1["editSoundMarkColumn", selecteedRow].Value = m_soundImage;
            }
            // Null for images added with the add button.
            dataGridView1["editTextColumn", selecteedRow].Value = text;
            dataGridView1["editEnabledColumn", selecteedRow].Value = enabled;
        }

        /// <summary>
        /// セルのデータが変更された時の処理
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 変更フラグon
            m_updated = true;

            // ボタンの有無
            RefreshButtonEnabled();
        }

        /// <summary>
        /// カードセット名の値が変更された時の処理
        /// </summary>
        private void setNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // 空白を含んでいる場合は、警告してクリアしておく。
            if ( setNameTextBox.Text.IndexOf(" ") >= 0 ) {
                // 警告
                string msg = ImageFlashProject.Properties.Resources.StrUseBlankCardSetName;
                // Setting the text to empty re-enters this handler, and that nested call flags the
                // form as changed unless the name was already empty.
                CMessage.Warning(msg);
                setNameTextBox.Text = "";

                // ボタンの有無
                RefreshButtonEnabled();
                return;
            }

            // 同名ではない場合
            if (m_cardSetName == null || m_cardSetName != setNameTextBox.Text) {
                // 変更フラグon
                m_updated = true;

                // ボタンの有無
                RefreshButtonEnabled();
            }
        }

        /// <summary>
        /// ボタンの有無
        /// </summary>
        private void initButtonEnabled()
        {
            // Baseline state with nothing selected: only add and close can be used.
            upButton.Enabled          = false;
            downButton.Enabled        = false;
            addButton.Enabled         = true;
            delButton.Enabled         = false;
            soundRegistGroup.Enabled  = false;
            saveButton.Enabled        = false;
            closeButton.Enabled       = true;
        }

        /// <summary>
        /// Turns off every control, close and add included, which initButtonEnabled leaves on.
        /// </summary>
        private void AllButtonDisable()
        {
            upButton.Enabled = false;
            downButton.Enabled = false;
            addButton.Enabled = false;
            delButton.Enabled = false;
            soundRegistGroup.Enabled = false;
            saveButton.Enabled = false;
            closeButton.Enabled = false;
        }

        /// <summary>
        /// Starts from the baseline and then turns on controls in turn: save when rows exist and
        /// something changed, then delete, the sound group and the move buttons when a row is
        /// selected.
        /// </summary>
        private void RefreshButtonEnabled()
        {
            initButtonEnabled();

            // 表の行がない場合は、試みる必要がないので終了する。
            if ( dataGridView1.Rows.Count == 0 ) {
                // With no rows, save stays off even if m_updated is set, for example after
                // deleting the last card.
                return;
            }

            // 更新されていれば保存ボタンを使える
            if (m_updated) {
                saveButton.Enabled = true;
            }
            else {
                saveButton.Enabled = false;
            }

            // 選択されていない場合は、何もしない。
            if ( dataGridView1.SelectedRows.Count == 0 ) {
                return;
            }

            // 移動
            int selecteedRow = dataGridView1.SelectedRows[0].Index;
            // For example, with 3 rows and row 2 selected, up is enabled and down is disabled.
            if ( selecteedRow == 0 ) {
                upButton.Enabled = false;
            } else {
                upButton.Enabled = true;
            }
            if ( selecteedRow == dataGridView1.Rows.Count - 1 ) {
                downButton.Enabled = false;
            } else {
                downButton.Enabled = true;
            }
            delButton.Enabled         = true;
            soundRegistGroup.Enabled  = true;
        }

        /// <summary>
        /// 音の再生
        /// </summary>
        private void playSound()
        {
            // 選択セルの行数
            int selecteedRow = dataGridView1.CurrentCell.RowIndex;

            // 音声ファイル
            String soundFile = (String)dataGridView1["editSoundNameColumn", selecteedRow].Value;

            // 音声再生画面を起動
            CPlaySoundForm frm = new CPlaySoundForm(soundFile);
            // Modal, so the form stays blocked until playback is closed.
            frm.ShowDialog();
        }

        /// <summary>
        /// Plays the card's sound on a double-click in the sound mark column.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // カレントセルがない場合
            if ( dataGridView1.CurrentCell == null ) {
                return;
            }

            // The current cell is read instead of e, so the cell the grid treats as current
            // decides.
            int  selecteedColumn = dataGridView1.CurrentCell.ColumnIndex;
 
            // 音マークを押した場合は、音を再生する。
            if ( selecteedColumn == 1 ) {
 
                // Column 1 is the sound mark column in the grid's column order; reordering the
                // columns in the designer would change it.
                playSound();
            }
        }
        /// <summary>
        /// The box is editable only while auto stop is checked; recordButton_Click ignores its
        /// value otherwise.
        /// </summary>
        private void ChangedCheckAutoStop()
        {
            if (checkAutoStop.Checked)
            {
                autoStopBox.Enabled = true;
            }
            else
            {
                autoStopBox.Enabled = false;
            }
        }

        private void checkAutoStop_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangedCheckAutoStop();
        }

        /// <summary>
        /// Lets only digits and backspace (0x08) through; together with the three-character limit,
        /// typed values stay between 0 and 999.
        /// </summary>
        private void autoStopBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 押されたキーが 0～9 以外の場合
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 0x08)
            {
                // KeyPress イベントハンドラに処理済みであることを知らせる
                e.Handled = true;
            }
        }
    }
}
