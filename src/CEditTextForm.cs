/*
 * A Windows Forms editor for one card set. It loads an existing set into a grid, lets the user
 * reorder, import, delete and voice cards, and saves everything back to the set's data folder.
 * Load builds m_cardSet, which hands out and frees card IDs, and fills the grid through AddCard
 * with the grid's new-row placeholder switched off. Cell edits and name changes set m_updated, and
 * RefreshButtonEnabled recomputes the buttons after most actions. Save rebuilds m_cardSet from the
 * visible rows, copies or deletes sound files, handles a rename, and writes the set. Closing asks
 * for confirmation while changes are unsaved.
 */
namespace ImageFlashProject
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	/// <summary>
	/// カードセットの編集フォームです。
	/// </summary>
	public class CEditTextForm : System.Windows.Forms.Form
	{
		// カードセット名
		private string m_cardSetName;

		// カードセット
		private CCardSet m_cardSet;

		// 削除したカード情報
		private List<CCard> m_delCards;

		// 音声アイコンイメージ
		private System.Drawing.Bitmap m_soundImage;

		// 更新した場合 true
		private bool m_updated;

		// 表示行の直接編集を行なう場合 true
		private bool m_allowDirectEdit;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label setNameLabel;
		private System.Windows.Forms.TextBox setNameTextBox;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button delButton;
		private System.Windows.Forms.GroupBox soundRegistGroup;
		private System.Windows.Forms.Button soundFileButton;
		private System.Windows.Forms.Button recordButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.OpenFileDialog textListOpenDialog;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.OpenFileDialog soundOpenDialog;
        private DataGridViewImageColumn editSoundMarkColumn;
        private DataGridViewTextBoxColumn editText1Column;
        private DataGridViewTextBoxColumn editText2Column;
        /// <summary>
        /// Hidden column holding the card ID as a string; delete, save and record turn it back into
        /// an int with Convert.ToInt32.
        /// </summary>
        private DataGridViewTextBoxColumn editCardIDColumn;
        /// <summary>
        /// Hidden column holding the sound file path, or null when the card has no sound; the icon
        /// column next to it only mirrors whether this is set.
        /// </summary>
        private DataGridViewTextBoxColumn editSoundNameColumn;
        /// <summary>
        /// Hidden column holding a bool; save casts it with (bool), so AddCard and
        /// DefaultValuesNeeded give every row a value here.
        /// </summary>
        private DataGridViewCheckBoxColumn editEnabledColumn;
		private GroupBox groupBox3;
		private GroupBox groupBox2;
		private CheckBox checkAutoStop;
		private Label label1;
		private TextBox autoStopBox;

		/// <summary>
		/// 新規作成用コンストラクタ
		/// </summary>
		/// <param name="parent">親ウィンドウ</param>
		public CEditTextForm(Form parent)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// A null set name makes Load skip reading. Save then treats the typed name as a new
			// set and asks before overwriting a folder that already exists.
			this.Text = "新規作成";
			this.m_cardSetName = null;
		}

		/// <summary>
		/// 更新用コンストラクタ
		/// </summary>
		/// <param name="parent">親ウィンドウ</param>
		/// <param name="cardSetName">カードセット名</param>
		public CEditTextForm(Form parent, string cardSetName)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.Text = "更新";
			// Keeping the original name lets Load read the set and lets save detect a rename by
			// comparing it with the text box.
			this.m_cardSetName = cardSetName;
		}

		/// <summary>
		/// フォームロード時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void EditForm_Load(object sender, System.EventArgs e)
		{
			// A fresh set on each load; it allocates and frees card IDs while editing and holds
			// the rebuilt card data at save time.
			this.m_cardSet = new CCardSet();
			this.m_delCards = new List<CCard>();
			Assembly myAssembly = Assembly.GetExecutingAssembly();

			// The icon is read once from the embedded resources and shared by every row that has a
			// sound; Dispose releases it.
			m_soundImage = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("ImageFlashProject.icon_onpu.png"));

			// 音声アイコンは未設定時に空白にする。
			this.dataGridView1.Columns["editSoundMarkColumn"].DefaultCellStyle.NullValue = null;
			// The custom cell returns null as its new-row value, so the placeholder row shows a
			// blank instead of the grid's default image.
			this.editSoundMarkColumn.CellTemplate =
				new DataGridViewImageCellBlank(false);
			this.editSoundMarkColumn.DefaultCellStyle.NullValue = null;

			// The placeholder row is removed while cards are added, because AddCard takes
			// Rows.Count - 1 as the index of the row it just appended.
			this.m_allowDirectEdit = false;
			this.dataGridView1.AllowUserToAddRows = false;

			// カードセット読み込み
			if (this.m_cardSetName != null) {
				// カードセット名設定
				this.setNameTextBox.Text = this.m_cardSetName;

				// カードセット読込
				this.m_cardSet.ReadCardSet(this.m_cardSetName);

				// カードセットの内容をグリッドに設定
				for (int i = 0; i < this.m_cardSet.GetCount(); i ++) {
					// Each stored card becomes one row; AddCard leaves the sound empty when the
					// stored file no longer exists.
					AddCard(this.m_cardSet.GetCardID(i),
							  this.m_cardSet.GetItem1(i),
							  this.m_cardSet.GetItem2(i),
							  this.m_cardSet.GetSoundFullPath(i),
							  this.m_cardSet.GetEnabled(i));
				}
			}

			// 編集可能行を追加
			if (this.dataGridView1.Rows.Count < CCard.CARD_ID_MAX)
				this.dataGridView1.AllowUserToAddRows = true;

			// Setting cell values in AddCard raised CellValueChanged and set m_updated, so the
			// flag is cleared only after the grid is filled.
			this.m_allowDirectEdit = true;
			this.m_updated = false;

			// 録音時間は1秒
			this.checkAutoStop.Checked = true;
			// Auto-stop is checked, so its CheckedChanged handler enables the seconds box, which
			// starts at one second.
			this.autoStopBox.Text = "1";

			// Computes the first button states once the grid and flags are ready.
			RefreshButtonEnabled();
		}

		/// <summary>
		/// フォームを閉じる際の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void CEditTextForm_FormClosing(object sender,
										 System.Windows.Forms.FormClosingEventArgs e)
		{
			// 更新確認を行います。
			if (this.m_updated) {
				// 保存していない場合は確認します。
				if (MessageBox.Show("変更を保存せずに終了して良いですか。",
									  "保存の確認", MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question) == DialogResult.No) {
					// 終了をキャンセルします。
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// 閉じるボタンを押された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// このフォームを閉じる。
			this.Close();
		}

		/// <summary>
		/// 上へボタンを押された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void upButton_Click(object sender, System.EventArgs e)
		{
			if (this.dataGridView1.SelectedRows.Count == 0) {
				return;
			}

			// 選択している行位置を取得
			int pos = this.dataGridView1.SelectedRows[0].Index;
			// The first row has no row above it to swap with.
			if (pos == 0)
				return;

			// 選択行をスワップ用に保存
			object[] upItem = new object[this.dataGridView1.Rows[pos].Cells.Count];
			// Every cell is copied, hidden ones included, so the card ID and sound path move with
			// their texts. The value changes raise CellValueChanged, which marks the set as
			// updated.
			for (int i = 0; i < upItem.Length; i++) {
				upItem[i] = this.dataGridView1.Rows[pos].Cells[i].Value;
			}

			// 選択行を１行上にコピー
			object[] downItem = new object[this.dataGridView1.Rows[pos].Cells.Count];
			for (int i = 0; i < downItem.Length; i++) {
				// The row above is buffered first, so both rows can be overwritten without losing
				// either one.
				downItem[i] = this.dataGridView1.Rows[pos - 1].Cells[i].Value;
			}
			for (int i = 0; i < downItem.Length; i++) {
				this.dataGridView1.Rows[pos].Cells[i].Value = downItem[i];
			}

			// スワップ用保存行を１行下にコピー
			for (int i = 0; i < upItem.Length; i++) {
				this.dataGridView1.Rows[pos - 1].Cells[i].Value = upItem[i];
			}

			// 選択カレントセルを移動
			this.dataGridView1.CurrentCell = this.dataGridView1[0, pos - 1];
		}

		/// <summary>
		/// 下へボタンを押された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void downButton_Click(object sender, System.EventArgs e)
		{
			if (this.dataGridView1.SelectedRows.Count == 0) {
				return;
			}

			// 選択している行位置を取得
			int pos = this.dataGridView1.SelectedRows[0].Index;
			// The grid's last index can be the placeholder row; RefreshButtonEnabled keeps the
			// Down button off for the last real row.
			if (pos == this.dataGridView1.Rows.Count - 1)
				return;

			// 選択行をスワップ用に保存
			object[] upItem = new object[this.dataGridView1.Rows[pos].Cells.Count];
			for (int i = 0; i < upItem.Length; i++) {
				upItem[i] = this.dataGridView1.Rows[pos].Cells[i].Value;
			}

			// 選択行を１行下にコピー
			object[] downItem = new object[this.dataGridView1.Rows[pos].Cells.Count];
			for (int i = 0; i < downItem.Length; i++) {
				// Same swap as moving up, with the row below as the partner.
				downItem[i] = this.dataGridView1.Rows[pos + 1].Cells[i].Value;
			}
			for (int i = 0; i < downItem.Length; i++) {
				this.dataGridView1.Rows[pos].Cells[i].Value = downItem[i];
			}

			// スワップ用保存行を１行上にコピー
			for (int i = 0; i < upItem.Length; i++) {
				this.dataGridView1.Rows[pos + 1].Cells[i].Value = upItem[i];
			}

			// 選択カレントセルを移動
			this.dataGridView1.CurrentCell = this.dataGridView1[0, pos + 1];
		}

		/// <summary>
		/// 追加ボタンのクリック時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			// With the placeholder present this is its index, which is also where the first
			// imported card will land. For example, 3 cards plus the placeholder give a count of
			// 4, so curRow is 3.
			int curRow = this.dataGridView1.Rows.Count - 1;

			// The placeholder and direct-edit handling are turned off so that imported rows are
			// appended at the end and CellValueChanged skips its row-limit check.
			this.m_allowDirectEdit = false;
			this.dataGridView1.AllowUserToAddRows = false;

			// ファイル選択ダイアログを表示
			this.textListOpenDialog.Filter = "*|*";
			// Only one list file can be imported per click.
			this.textListOpenDialog.Multiselect = false;
			if (this.textListOpenDialog.ShowDialog() == DialogResult.OK) {
				// テキストリストに登録する行を選択
				this.Refresh();

				// カードセットを読込
				CCardSet cardSet = new CCardSet();
				// Only the two texts of each imported card are used. IDs are allocated from this
				// form's set, sounds start empty and cards start shown.
				cardSet.ReadCardSetFile(this.textListOpenDialog.FileName);

				for (int i = 0; i < cardSet.GetCount(); i ++) {
					int cardID = this.m_cardSet.GetNewCardID();
					// A result of -1 means no free card ID is left; the warning shows the limit
					// and the remaining cards are skipped.
					if (cardID == -1) {
						string fmt = Properties.Resources.StrCardIdOver;
						string msg = string.Format(fmt, CCard.CARD_ID_MAX);
						CMessage.Warning(msg);
						break;
					}

					AddCard(cardID, cardSet.GetItem1(i),
							  cardSet.GetItem2(i),
							  null, true);
				}
			}

			// カレント移動
			if (this.dataGridView1.Rows.Count > 0 && curRow < this.dataGridView1.Rows.Count)
				this.dataGridView1.CurrentCell = this.dataGridView1[0, curRow];

			// 編集可能行を追加
			if (this.dataGridView1.Rows.Count < CCard.CARD_ID_MAX)
				this.dataGridView1.AllowUserToAddRows = true;

			// Direct editing is allowed again only after the placeholder row has been restored (or
			// left off at the limit).
			this.m_allowDirectEdit = true;

			RefreshButtonEnabled();
		}

		/// <summary>
		/// 削除ボタンのクリック時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void delButton_Click(object sender, System.EventArgs e)
		{
			// Deletion needs a selected row; otherwise the user is warned and nothing changes.
			if (this.dataGridView1.SelectedRows.Count == 0) {
				string msg = Properties.Resources.StrUnselectedCard;
				CMessage.Warning(msg);
				return;
			}

			// 選択している行位置を取得
			int curRow = this.dataGridView1.SelectedRows[0].Index;

			// 削除リストに追加
			CCard delCard = new CCard();
			// Only the sound path is kept. Save deletes the file later, and only if it sits in the
			// set's sound folder, so closing without saving leaves the file in place.
			delCard.SetSound((string)this.dataGridView1["editSoundNameColumn", curRow].Value);
			this.m_delCards.Add(delCard);

			// カードセットの対象カードを削除
			this.m_cardSet.FreeCardID(System.Convert.ToInt32((string)this.dataGridView1["editCardIDColumn", curRow].Value));

			// 行を削除
			this.dataGridView1.Rows.RemoveAt(curRow);
			// Removing a row frees a slot below the limit, so the placeholder can come back.
			this.dataGridView1.AllowUserToAddRows = true;

			// Row removal does not go through CellValueChanged, so the set is marked updated here.
			this.m_updated = true;
			RefreshButtonEnabled();
		}

		/// <summary>
		/// 保存ボタンのクリック時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// カードセット名が未設定の場合はエラー
			if (this.setNameTextBox.Text == "") {
				// A set needs a name, because the name decides the data folder.
				string msg = Properties.Resources.StrUnsetCardSetName;
				CMessage.Warning(msg);
				return;
			}

			// 最終行
			int lastRow;
			// The placeholder row holds no card and is left out. For example, 5 cards plus the
			// placeholder give a count of 6, so lastRow is 5.
			if (this.dataGridView1.AllowUserToAddRows == true)
				lastRow = this.dataGridView1.Rows.Count - 1;
			else
				lastRow = this.dataGridView1.Rows.Count;

			//  1行目の文字１が未設定の場合はエラー
			for (int i = 0; i < lastRow; i ++) {
				// The check runs over every real row, not just the first. A null or empty text 1
				// stops the save before any file is touched.
				if ((string)this.dataGridView1["editText1Column", i].Value == null
					  || (string)this.dataGridView1["editText1Column", i].Value == "") {
					string msg = Properties.Resources.StrUnsetText1;
					CMessage.Warning(msg);
					return;
				}
			}

			string dirPath;
			string path;
			string fileName;

			// 保存確認
			if (this.m_cardSetName == null
				   || this.m_cardSetName != this.setNameTextBox.Text) {
				//  指定カードセットが存在する場合
				dirPath = CCommon.GetDataDirFullPath(this.setNameTextBox.Text);
				// The same-name folder of another set is removed with all its contents once the
				// user agrees; declining ends the save with nothing written.
				if (System.IO.Directory.Exists(dirPath)) {
					if (MessageBox.Show("カードセット「" + this.setNameTextBox.Text
										  + "」を上書きしても良いですか。", "上書きの確認",
										 MessageBoxButtons.YesNo,
										 MessageBoxIcon.Question) == DialogResult.No)
						return;

					// 指定カードセットのフォルダを削除
					System.IO.Directory.Delete(dirPath, true);
				}
			}

			// 削除音声ファイルを削除
			string setName;
			// Sound work for an existing set happens in the old name's folder, because the folder
			// is renamed only after the cards are rebuilt.
			if (this.m_cardSetName == null)
				setName = this.setNameTextBox.Text;
			else
				setName = this.m_cardSetName;

			// Only sounds inside the set's own sound folder are deleted; files that were picked
			// from elsewhere stay untouched.
			for (int i = 0; i < this.m_delCards.Count; i ++) {
				//  作業フォルダ内にある場合は、削除する
				path = this.m_delCards[i].GetSound();
				if (System.IO.Path.GetDirectoryName(path)
					  == CCommon.GetSoundDataDirFullPath(setName)) {
					System.IO.File.Delete(path);
				}
			}
			// 削除済みの音声は次の保存で再び削除しない
			this.m_delCards.Clear();

			// 音声フォルダ作成(存在しない場合のみ)
			dirPath = CCommon.GetSoundDataDirFullPath(setName);
			// Created on first save of a new set, or after the overwrite branch deleted the whole
			// data folder.
			if (!System.IO.Directory.Exists(dirPath))
				System.IO.Directory.CreateDirectory(dirPath);

			// カードセットデータ作成
			this.m_cardSet.Clear();
			// Rows are read in grid order, so moving rows up or down changes the saved order.
			for (int i = 0; i < lastRow; i ++) {
				// カードID
				int cardID = System.Convert.ToInt32((string)
						this.dataGridView1["editCardIDColumn", i].Value);

				// 音声ファイル名
				string soundName = (string)this.dataGridView1["editSoundNameColumn", i].Value;
				// A sound outside the set's folder is copied in under the card ID plus its
				// extension, replacing any file already there. For example, card 7 with a chosen
				// file a.wav is stored as 7.wav.
				if (soundName != null) {
					// 元が作業フォルダ以外の場合は、コピーを行います。
					if (System.IO.Path.GetDirectoryName(soundName)
						 != CCommon.GetSoundDataDirFullPath(setName)) {
						fileName = cardID.ToString() + System.IO.Path.GetExtension(soundName);
						System.IO.File.Copy(soundName,
							CCommon.GetSoundDataFileFullPath(setName, fileName), true);
					}
					else
						// 元が作業フォルダの場合は、ファイル名のみ取得します。
						fileName = System.IO.Path.GetFileName(soundName);

					// The card stores the path built by GetSoundDataFilePath from the file name,
					// not the full path shown in the grid.
					soundName = CCommon.GetSoundDataFilePath(fileName);
				}

				// 文字１、文字２
				string item1 = (string)this.dataGridView1["editText1Column", i].Value;
				// Text 2 may be null; only text 1 was required above.
				string item2 = (string)this.dataGridView1["editText2Column", i].Value;

				// 表示
				bool enabled = (bool)this.dataGridView1["editEnabledColumn", i].Value;

				// カードセットに追加
				this.m_cardSet.Add(cardID, item1, soundName, item2, enabled);
			}

			// カードセット名が変更された場合は、カードセットファイルを削除する
			if (this.m_cardSetName != null
				   && this.m_cardSetName != this.setNameTextBox.Text) {
				// カードセットファイルパス生成
				fileName = CCommon.GetCardSetFileFullPath(this.m_cardSetName);
				// On a rename the old set file is deleted and the data folder, with the sounds
				// just written into it, is moved to the new name.
				System.IO.File.Delete(fileName);

				// フォルダ名変更
				string dataDirSrc = CCommon.GetDataDirFullPath(this.m_cardSetName);
				string dataDirDest = CCommon.GetDataDirFullPath(this.setNameTextBox.Text);
				System.IO.Directory.Move(dataDirSrc, dataDirDest);
			}

			// カードセット書込
			this.m_cardSet.WriteCardSet(this.setNameTextBox.Text);
			// Adopting the saved name makes the next save and name check compare against it.
			this.m_cardSetName = this.setNameTextBox.Text;

			// グリッドの音声ファイルを更新
			for (int i = 0; i < this.m_cardSet.GetCount(); i ++) {
				// The grid gets full paths inside the set folder back, so a second save finds the
				// sounds in place and does not copy them again; row i matches card i because the
				// set was just built from the rows.
				this.dataGridView1["editSoundNameColumn", i].Value
					= this.m_cardSet.GetSoundFullPath(i);
			}

			// The confirmation is shown only after the set file has been written.
			MessageBox.Show("カードセット「" + this.m_cardSetName + "」を保存しました");

			this.m_updated = false;
			// The Save button is switched off directly; the next edit turns it back on through
			// RefreshButtonEnabled.
			this.saveButton.Enabled = false;
		}

		/// <summary>
		/// 音声を再生ボタンを押された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void playButton_Click(object sender, System.EventArgs e)
		{
			// 全ボタンを使用不可
			AllButtonDisable();

			// All buttons stay disabled while PlaySync blocks, then RefreshButtonEnabled restores
			// them.
			int curRow = this.dataGridView1.SelectedRows[0].Index;

			// 選択した音声を１回同期再生
			CSound.PlaySync((string)this.dataGridView1["editSoundNameColumn", curRow].Value);

			RefreshButtonEnabled();
		}

		/// <summary>
		/// 録音ボタンを押された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void recordButton_Click(object sender, System.EventArgs e)
		{
			// Recording needs a target row; otherwise the user is warned and nothing is recorded.
			if (this.dataGridView1.SelectedRows.Count == 0) {
				string msg = Properties.Resources.StrUnselectedCard;
				CMessage.Warning(msg);
				return;
			}

			// 選択している行位置を取得
			int curRow = this.dataGridView1.SelectedRows[0].Index;

			// Every take goes to the same temporary file in the work folder; a later take
			// overwrites it.
			string soundName = CCommon.GetWorkDirFullPath() + Path.DirectorySeparatorChar + "tmp.wav";
			// 600000 ms is the limit used when auto-stop is unchecked, that is 600 seconds.
			int maxTime = 600000;

			if (this.checkAutoStop.Checked) {
				if (this.autoStopBox.Text == "") {
					// 録音時間が未設定です
					string fmt = Properties.Resources.StrUnsetValue;
					string msg = string.Format(fmt, "録音時間");
					CMessage.Warning(msg);
					this.autoStopBox.Focus();
					return;
				}

				// Seconds become milliseconds, e.g. "5" gives 5000; with at most 3 characters,
				// "0", "000" or pasted text that is not a number is outside 1 to 999 seconds.
				int autoStopSec;
				int.TryParse(this.autoStopBox.Text, out autoStopSec);
				maxTime = autoStopSec * 1000;
				if (maxTime <= 0 || maxTime > 999000) {
					//  録音時間は1～999秒の間にする必要があります
					string fmt = Properties.Resources.StrRangeError;
					string msg = string.Format(fmt, "録音時間", "1", "999");
					CMessage.Warning(msg);
					this.autoStopBox.Focus();
					return;
				}
			}

			// 録音
			CRecSoundForm rcForm = new CRecSoundForm(soundName, maxTime);
			// The recording form is modal, so playback only starts after it closes.
			rcForm.ShowDialog();

			// 録音した音声を再生
			CSound.PlayLooping(soundName);

			// The take loops until the user answers, and both answers stop playback.
			if (MessageBox.Show("この声で良いですか。", "録音した声の再生中",
							 MessageBoxButtons.YesNo, MessageBoxIcon.Question)
				   == DialogResult.Yes) {
				// 再生を中止
				CSound.StopPlay();
				// An accepted take is copied to the work folder under the card ID padded to three
				// digits. For example, ID 7 gives 007.wav, which keeps it apart from tmp.wav.
				int id = System.Convert.ToInt32(
					   (string)this.dataGridView1["editCardIDColumn", curRow].Value);
				string sndFile = CCommon.GetWorkDirFullPath() + Path.DirectorySeparatorChar + id.ToString("000") + ".wav";
				System.IO.File.Copy(soundName, sndFile, true);
				// Setting the cell raises CellValueChanged, which marks the set as updated; the
				// file reaches the set folder only at save.
				this.dataGridView1["editSoundNameColumn", curRow].Value = sndFile;
				this.dataGridView1["editSoundMarkColumn", curRow].Value = m_soundImage;
			}
			else {
				// 再生を中止
				CSound.StopPlay();
			}
		}

		/// <summary>
		/// 読み込みボタンを押された時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void soundFileButton_Click(object sender, System.EventArgs e)
		{
			if (this.dataGridView1.SelectedRows.Count == 0) {
				string msg = Properties.Resources.StrUnselectedCard;
				CMessage.Warning(msg);
				return;
			}

			// 選択している行位置を取得
			int curRow = this.dataGridView1.SelectedRows[0].Index;

			// ファイル選択ダイアログを表示
			this.soundOpenDialog.Filter = "音声ファイル|*.wav";
			this.soundOpenDialog.Multiselect = false;
			// A cancelled dialog leaves the row's current sound unchanged.
			if (this.soundOpenDialog.ShowDialog() == DialogResult.OK) {

				// 音声として登録
				this.dataGridView1["editSoundNameColumn", curRow].Value = this.soundOpenDialog.FileName;
				this.dataGridView1["editSoundMarkColumn", curRow].Value = m_soundImage;

				// ボタン表示切り替え
				this.RefreshButtonEnabled();
			}
		}

		/// <summary>
		/// データグリッドの選択行変更時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
		{
			// Selection decides which buttons apply, so every change recomputes them.
			RefreshButtonEnabled();
		}

		/// <summary>
		/// DataGridView の RowPrePaint イベントの処理
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void dataGridView1_RowPrePaint(object sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
		{
		}

		/// <summary>
		/// カードを追加します
		/// </summary>
		/// <param name="cardID">カードID</param>
		/// <param name="text1">文字１</param>
		/// <param name="text2">文字２</param>
		/// <param name="sound">音声</param>
		/// <param name="enabled">表示</param>
		private void AddCard(int cardID, string text1, string text2,
							  string sound, bool enabled)
		{
			// データグリッド更新
			this.dataGridView1.Rows.Add();
			// Rows.Count - 1 is the new row only while the placeholder is off, which Load and
			// addButton_Click arrange before calling.
			int last = this.dataGridView1.Rows.Count - 1;
			this.dataGridView1["editCardIDColumn", last].Value = cardID.ToString();
			this.dataGridView1["editText1Column", last].Value = text1;
			this.dataGridView1["editText2Column", last].Value = text2;
			// A missing file leaves both sound cells empty, so a card whose file was removed loads
			// without sound.
			if (sound != null && System.IO.File.Exists(sound)) {
				this.dataGridView1["editSoundNameColumn", last].Value = sound;
				this.dataGridView1["editSoundMarkColumn", last].Value = this.m_soundImage;
			}
			// Enabled is always set, because save casts this cell to bool.
			this.dataGridView1["editEnabledColumn", last].Value = enabled;
		}

		/// <summary>
		/// データグリッドのセル値変更時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void dataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Programmatic changes from AddCard, swaps and sound assignment count as edits too.
			this.m_updated = true;
			RefreshButtonEnabled();

			// During bulk adds the limit check is skipped; otherwise the placeholder is dropped
			// once the row count including it exceeds CARD_ID_MAX.
			if (this.m_allowDirectEdit) {
				if (this.dataGridView1.SelectedRows.Count == 0) {
					return;
				}

				// 編集可能行を削除
				if (this.dataGridView1.Rows.Count > CCard.CARD_ID_MAX)
					this.dataGridView1.AllowUserToAddRows = false;
			}
		}

		/// <summary>
		/// カードセット名テキストボックスの値が変更された場合の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void setNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// 空白不許可
			if (this.setNameTextBox.Text.IndexOf(" ") >= 0) {
				string msg = Properties.Resources.StrUseBlankCardSetName;
				CMessage.Warning(msg);
				// Clearing the text raises TextChanged again with an empty name, which marks the
				// set as updated.
				this.setNameTextBox.Text = "";
				RefreshButtonEnabled();
				return;
			}

			// 名前が変更されていたら更新状態とする
			if (this.m_cardSetName == null
				   || this.m_cardSetName != this.setNameTextBox.Text) {
				// Restoring the original name does not clear an update flag that is already set.
				this.m_updated = true;
				RefreshButtonEnabled();
			}
		}

		/// <summary>
		/// ボタン使用可能を初期化します
		/// </summary>
		private void initButtonEnabled()
		{
			// The baseline state: only Add and Close are usable until RefreshButtonEnabled finds a
			// row to act on.
			this.upButton.Enabled = false;
			this.downButton.Enabled = false;
			this.addButton.Enabled = true;
			this.delButton.Enabled = false;
			this.soundRegistGroup.Enabled = false;
			this.saveButton.Enabled = false;
			this.closeButton.Enabled = true;
		}

		/// <summary>
		/// ボタン使用可能を全て使用不可にします
		/// </summary>
		private void AllButtonDisable()
		{
			// Used while a sound plays synchronously, so no other action can start during
			// playback.
			this.upButton.Enabled = false;
			this.downButton.Enabled = false;
			this.addButton.Enabled = false;
			this.delButton.Enabled = false;
			this.soundRegistGroup.Enabled = false;
			this.saveButton.Enabled = false;
			this.closeButton.Enabled = false;
		}

		/// <summary>
		/// ボタン使用可能を切り替えます
		/// </summary>
		private void RefreshButtonEnabled()
		{
			// 初期化
			initButtonEnabled();

			// 1行(ヘッダのみ)しか無い場合は移動不能
			if (this.dataGridView1.Rows.Count <= 1) {
				// With one row or none, only the baseline remains, which also leaves Save
				// disabled.
				return;
			}

			// 更新されていたら保存ボタンを有効にする
			if (this.m_updated)
				this.saveButton.Enabled = true;
			else
				this.saveButton.Enabled = false;

			// 選択行が無い場合は制御不能
			if (this.dataGridView1.SelectedRows.Count == 0) {
				// Without a selection only Save reflects state. Past this point, Up needs a row
				// after the first that is not the placeholder, and Down needs curRow below Count -
				// 2; for example, 4 rows counting the placeholder enable Down on rows 0 and 1
				// only.
				return;
			}

			// 選択している行位置を取得
			int curRow = this.dataGridView1.SelectedRows[0].Index;

			//  新規行以外で１行目でない場合、上へボタンをを有効にする
			if (curRow != 0 && !this.dataGridView1.CurrentRow.IsNewRow)
				this.upButton.Enabled = true;
			else
				this.upButton.Enabled = false;

			//  新規行以外で最終行でない場合、下へボタンをを有効にする
			// 最終行で無い場合
			if (curRow < this.dataGridView1.Rows.Count - 2)
				this.downButton.Enabled = true;
			else
				this.downButton.Enabled = false;

			// 新規行に設定されていなければ、削除ボタンを使用可に
			if (!this.dataGridView1.CurrentRow.IsNewRow)
				this.delButton.Enabled = true;
			else
				this.delButton.Enabled = false;

			// 音声登録グループを有効にする
			this.soundRegistGroup.Enabled = true;
		}

		/// <summary>
		/// 新規行カードID用
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void dataGridView1_DefaultValuesNeeded(object sender, System.Windows.Forms.DataGridViewRowEventArgs e)
		{
			// This runs when the user starts a new row (under Mono through CellBeginEdit), and
			// reserves a fresh card ID from the set for it.
			e.Row.Cells["editCardIDColumn"].Value = this.m_cardSet.GetNewCardID().ToString();
			// A null value keeps the placeholder's icon cell blank, in line with the custom cell
			// template.
			e.Row.Cells["editSoundMarkColumn"].Value = null;
			// New cards start shown, and the hidden check cell gets the bool that save casts.
			e.Row.Cells["editEnabledColumn"].Value = true;
		}

		/// <summary>
		/// セル編集開始時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void dataGridView1_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			// Mono's grid raises no DefaultValuesNeeded, so a new row gets its values here.
			if (this.dataGridView1["editCardIDColumn", e.RowIndex].Value == null)
				dataGridView1_DefaultValuesNeeded(sender,
					new System.Windows.Forms.DataGridViewRowEventArgs(this.dataGridView1.Rows[e.RowIndex]));
		}

		/// <summary>
		/// 音声再生を行います。
		/// </summary>
		private void playSound()
		{
			// Uses the current cell's row rather than the selection, because it follows a
			// double-click.
			int curRow = this.dataGridView1.CurrentCell.RowIndex;
			string sound = (string)this.dataGridView1["editSoundNameColumn", curRow].Value;
			// The row's stored path, as held in the grid, is handed to a modal player form.
			CPlaySoundForm psForm = new CPlaySoundForm(sound);
			psForm.ShowDialog();
		}

		/// <summary>
		/// データーグリッドのセルダブルクリック時処理
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void dataGridView1_CellDoubleClick(
										   object sender,
										   System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// 音声アイコン列のダブルクリック時、再生を行う
			if (this.dataGridView1.CurrentCell.ColumnIndex == 0)
				playSound();
		}

		/// <summary>
		/// The seconds box is editable only while auto-stop is checked; recordButton_Click reads it
		/// only in that case.
		/// </summary>
		private void ChangedCheckAutoStop()
		{
			if (this.checkAutoStop.Checked) {
				autoStopBox.Enabled = true;
			}
			else {
				autoStopBox.Enabled = false;
			}
		}

		private void checkAutoStop_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the seconds box in step with the check box, including when Load checks it.
			ChangedCheckAutoStop();
		}

		/// <summary>
		/// 録音時間の入力キー制限。
		/// 数値と、退避キー以外を制限します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント</param>
		private void autoStopBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 押されたキーが 0～9 でない場合は、イベントをキャンセルする
			if (e.KeyChar < '0' || '9' < e.KeyChar) {
				// キーコードが BackSpace の場合はキャンセルしない
				if (e.KeyChar != 0x08) {
					// Only digits and BackSpace (0x08) reach the box; every other typed key is
					// swallowed.
					e.Handled = true;
				}
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
				// 音声アイコンを解放
				if (m_soundImage != null) {
					// The icon created in Load is released here; it stays null if Load never ran.
					m_soundImage.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle editSoundMarkColumnCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle editText1ColumnCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle editText2ColumnCellStyle = new DataGridViewCellStyle();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.editSoundMarkColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.editText1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.editText2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.editCardIDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
			this.autoStopBox = new System.Windows.Forms.TextBox();
			this.checkAutoStop = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.recordButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.textListOpenDialog = new System.Windows.Forms.OpenFileDialog();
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
            this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.editSoundMarkColumn,
            this.editText1Column,
            this.editText2Column,
            this.editCardIDColumn,
            this.editSoundNameColumn,
            this.editEnabledColumn});
			this.dataGridView1.Location = new System.Drawing.Point(0, 45);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 25;
			this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(640, 397);
			this.dataGridView1.TabIndex = 2;
			this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
			this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
			this.dataGridView1.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_DefaultValuesNeeded);
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			// 
			// editSoundMarkColumn
			// 
			editSoundMarkColumnCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.editSoundMarkColumn.DefaultCellStyle = editSoundMarkColumnCellStyle;
			this.editSoundMarkColumn.Frozen = true;
			this.editSoundMarkColumn.HeaderText = " 音声";
			this.editSoundMarkColumn.Name = "editSoundMarkColumn";
			this.editSoundMarkColumn.ReadOnly = true;
			this.editSoundMarkColumn.Width = 40;
			// 
			// editText1Column
			// 
			editText1ColumnCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.editText1Column.DefaultCellStyle = editText1ColumnCellStyle;
			this.editText1Column.Frozen = true;
			this.editText1Column.HeaderText = "文字１";
			this.editText1Column.MaxInputLength = 100;
			this.editText1Column.Name = "editText1Column";
			this.editText1Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.editText1Column.Width = 300;
			// 
			// editText2Column
			// 
			editText2ColumnCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.editText2Column.DefaultCellStyle = editText2ColumnCellStyle;
			this.editText2Column.Frozen = true;
			this.editText2Column.HeaderText = "文字２";
			this.editText2Column.MaxInputLength = 100;
			this.editText2Column.Name = "editText2Column";
			this.editText2Column.Width = 600;
			// 
			// editCardIDColumn
			// 
			this.editCardIDColumn.Frozen = true;
			this.editCardIDColumn.HeaderText = "カードID";
			this.editCardIDColumn.Name = "editCardIDColumn";
			this.editCardIDColumn.Visible = false;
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
			this.upButton.Location = new System.Drawing.Point(649, 45);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(80, 30);
			this.upButton.TabIndex = 3;
			this.upButton.Text = "上へ移動(&U)";
			this.upButton.UseVisualStyleBackColor = true;
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// downButton
			// 
			this.downButton.Location = new System.Drawing.Point(649, 81);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(80, 30);
			this.downButton.TabIndex = 4;
			this.downButton.Text = "下へ移動(&D)";
			this.downButton.UseVisualStyleBackColor = true;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// addButton
			// 
			this.addButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.addButton.Location = new System.Drawing.Point(646, 376);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(80, 30);
			this.addButton.TabIndex = 5;
			this.addButton.Text = "追加(&A)";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// delButton
			// 
			this.delButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.delButton.Location = new System.Drawing.Point(646, 412);
			this.delButton.Name = "delButton";
			this.delButton.Size = new System.Drawing.Size(80, 30);
			this.delButton.TabIndex = 6;
			this.delButton.Text = "削除(&T)";
			this.delButton.UseVisualStyleBackColor = true;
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
			this.panel1.Size = new System.Drawing.Size(729, 450);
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
			this.setNameTextBox.Size = new System.Drawing.Size(536, 23);
			this.setNameTextBox.TabIndex = 5;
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
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ファイル";
			// 
			// soundFileButton
			// 
			this.soundFileButton.Location = new System.Drawing.Point(6, 20);
			this.soundFileButton.Name = "soundFileButton";
			this.soundFileButton.Size = new System.Drawing.Size(85, 30);
			this.soundFileButton.TabIndex = 9;
			this.soundFileButton.Text = "読み込み(&F)...";
			this.soundFileButton.UseVisualStyleBackColor = true;
			this.soundFileButton.Click += new System.EventHandler(this.soundFileButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.autoStopBox);
			this.groupBox2.Controls.Add(this.checkAutoStop);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.recordButton);
			this.groupBox2.Location = new System.Drawing.Point(7, 18);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(218, 60);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "録音";
			// 
			// autoStopBox
			// 
			this.autoStopBox.Location = new System.Drawing.Point(164, 25);
			this.autoStopBox.MaxLength = 3;
			this.autoStopBox.Name = "autoStopBox";
			this.autoStopBox.Size = new System.Drawing.Size(27, 19);
			this.autoStopBox.TabIndex = 11;
			this.autoStopBox.KeyPress += new KeyPressEventHandler(this.autoStopBox_KeyPress);
			// 
			// checkAutoStop
			// 
			this.checkAutoStop.AutoSize = true;
			this.checkAutoStop.Location = new System.Drawing.Point(91, 27);
			this.checkAutoStop.Name = "checkAutoStop";
			this.checkAutoStop.Size = new System.Drawing.Size(72, 16);
			this.checkAutoStop.TabIndex = 10;
			this.checkAutoStop.Text = "録音時間";
			this.checkAutoStop.UseVisualStyleBackColor = true;
			this.checkAutoStop.CheckedChanged += new System.EventHandler(this.checkAutoStop_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(193, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "秒";
			// 
			// recordButton
			// 
			this.recordButton.Location = new System.Drawing.Point(10, 20);
			this.recordButton.Name = "recordButton";
			this.recordButton.Size = new System.Drawing.Size(65, 30);
			this.recordButton.TabIndex = 8;
			this.recordButton.Text = "開始(&R)";
			this.recordButton.UseVisualStyleBackColor = true;
			this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.Transparent;
			this.closeButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.closeButton.Location = new System.Drawing.Point(658, 495);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(80, 30);
			this.closeButton.TabIndex = 11;
			this.closeButton.Text = "閉じる";
			this.closeButton.UseVisualStyleBackColor = false;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.BackColor = System.Drawing.Color.Transparent;
			this.saveButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.saveButton.Location = new System.Drawing.Point(572, 495);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(80, 30);
			this.saveButton.TabIndex = 10;
			this.saveButton.Text = "保存(&S)";
			this.saveButton.UseVisualStyleBackColor = false;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// CEditTextForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::ImageFlashProject.Properties.Resources.naname6;
			this.ClientSize = new System.Drawing.Size(752, 554);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.soundRegistGroup);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CEditTextForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.EditForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CEditTextForm_FormClosing);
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

		/// <summary>
		/// 空白をnullに置き換えるDataGridViewImageCell
		/// </summary>
		private class DataGridViewImageCellBlank :
			System.Windows.Forms.DataGridViewImageCell
		{
			public DataGridViewImageCellBlank()
				: base()
			{
			}

			/// <summary>
			/// Load uses this overload with false, so cell values are treated as images rather than
			/// icons.
			/// </summary>
			public DataGridViewImageCellBlank(bool valueIsIcon) :
				base(valueIsIcon)
			{
			}

			/// <summary>
			/// The base image cell supplies an error image for the new-row placeholder; returning
			/// null shows an empty cell instead.
			/// </summary>
			public override object DefaultNewRowValue
			{
				get
				{
					return null;
				}
			}
		}
	}
}
