/*
 * Edits the display settings held in CSetting.Instance: interval, repeat count, random order,
 * sound and sync, text with its font and order, image size and colors. Load copies each setting
 * into the controls, then calls the Changed* helpers so that dependent controls are enabled or
 * disabled to match. The CheckedChanged handlers call the same helpers when the user changes a
 * box. Interval presets, font and colors are written to CSetting as soon as they are picked. The
 * other values are written in FormClosing, which first checks the typed interval and repeat count
 * and cancels the close on bad input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ImageFlashProject
{
    public partial class CViewSettingForm : Form
    {
        public CViewSettingForm()
        {
            InitializeComponent();

            // intervalBox starts disabled; only the custom-interval button, in Load or in its own
            // handler, enables it.
            intervalBox.Enabled = false;
            // In SIMPLE mode the interval choices, the random flag and the repeat count are
            // locked; ChangedCheckRandom only changes repeatBox in FULL mode, so it does not undo
            // this.
            if (CCommon.m_operation == OPERATION_TYPE.SIMPLE)
            {
                SetViewSpeedEnabled(false);// 表示速度を変更できないようにする
                checkRandom.Enabled = false;// ランダム再生を変更できないようにする
                repeatBox.Enabled = false;// 表示回数を変更できないようにする
                label5.Enabled = false;
                label6.Enabled = false;
            }
        }

        /// <summary>
        /// 設定表示処理
        /// </summary>
        private void CViewSettingForm_Load(object sender, EventArgs e)
        {
            switch (CSetting.Instance.m_intervalType)
            {
                case CSetting.ViewInterval.INTERVAL1:
                    radioViewSpeed1.Select();
                    break;
                case CSetting.ViewInterval.INTERVAL2:
                    radioViewSpeed2.Select();
                    break;
                case CSetting.ViewInterval.INTERVAL3:
                    radioViewSpeed3.Select();
                    break;
                case CSetting.ViewInterval.INTERVAL4:
                    radioViewSpeed4.Select();
                    break;
                case CSetting.ViewInterval.INTERVAL5:
                    radioViewSpeed5.Select();
                    break;
                default: // CSetting.ViewInterval.INTERVAL6
                    radioViewSpeed6.Select();
                    intervalBox.Enabled = true;
                    break;
            }
            // Milliseconds to seconds with one decimal, e.g. 2500 gives "2.5" and 12000 gives
            // "12.0"; that is four characters, which MaxLength 3 allows because it limits only
            // typing, not text set from code, and it still parses on close.
            float fInterval = CSetting.Instance.m_intervalValue / 1000.0f;
            intervalBox.Text = fInterval.ToString("f1");

            if (CSetting.Instance.m_soundSync)
            {
                checkSoundSync.Checked = true;
            }
            else
            {
                checkSoundSync.Checked = false;
            }
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // helper is called directly to apply the loaded state even when it matches the
            // control's default.
            ChangedCheckSoundSync();// チェックボックスの状態から各種パラメータを変更

            // 繰り返し回数
            repeatBox.Text = CSetting.Instance.m_repeatCount.ToString();

            // ランダム
            if (CSetting.Instance.m_random)
            {
                checkRandom.Checked = true;
            }
            else
            {
                checkRandom.Checked = false;
            }
            // Applies the repeatBox enabling for the loaded random flag; an unchecked box raises
            // no event, so without this call repeatBox would keep its constructor state.
            ChangedCheckRandom();// チェックボックスの状態から各種パラメータを変更

            // 文字を表示するかどうか？
            if (CSetting.Instance.m_outText)
            {
                checkText.Checked = true;
            }
            else
            {
                checkText.Checked = false;
            }
            // Sets the font button and the order group from the loaded text flag, since leaving
            // checkText unchecked raises no event.
            ChangedCheckText();// チェックボックスの状態から各種パラメータを変更

            // フォント
            fontBox.Text = CSetting.Instance.m_viewFontName + ", "
                + CSetting.Instance.m_viewFontSize + "pt, "
                + CSetting.Instance.m_viewFontStyle.ToString();

            // 表示順
            switch (CSetting.Instance.m_viewOrder)
            {
                case CSetting.ViewItemOrder.ITEM1_FIRST:
                    radioViewOrder1.Select();
                    break;
                case CSetting.ViewItemOrder.ITEM2_FIRST:
                    radioViewOrder2.Select();
                    break;
                default: // CSetting.ViewItemOrder.SAME_TIME
                    radioViewOrder3.Select();
                    break;
            }

            // 音声有無
            if (CSetting.Instance.m_outSound)
            {
                checkSound.Checked = true;
            }
            else
            {
                checkSound.Checked = false;
                // Disabled here directly because leaving checkSound unchecked raises no
                // CheckedChanged, so ChangedCheckSound does not run during load.
                checkSoundSync.Enabled = false;
            }

            // 画像のサイズ
            switch (CSetting.Instance.m_viewSizeType)
            {
                case CSetting.ViewSizeType.SMALL:
                    radioImageSizeSmall.Select();
                    break;
                case CSetting.ViewSizeType.MEDIUM:
                    radioImageSizeMedium.Select();
                    break;
                case CSetting.ViewSizeType.LARGE:
                    radioImageSizeLarge.Select();
                    break;
                default: // CSetting.ViewSizeType.MAX
                    radioImageSizeMax.Select();
                    break;
            }

            // 色パレット
            backColorBox.BackColor = Color.FromArgb(CSetting.Instance.m_viewBackColor);
            // Colors are stored as ARGB integers; FromArgb here and ToArgb in the color handlers
            // convert in both directions.
            textColorBox.BackColor = Color.FromArgb(CSetting.Instance.m_viewTextColor);

            //////////////////////////////////////////////////////////////
            // 最後にリターンキー等を押させないために、設定した設定を解除させて終了ボタンにフォーカスをセット
            button1.Select();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Close runs CViewSettingForm_FormClosing, which can cancel, so the form can stay open
            // after OK.
            this.Close();
        }

        /// <summary>
        /// 表示設定ウィンドウ終了イベントの処理
        /// </summary>
        private void CViewSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checks run in order, custom interval first and then repeat count, and stop at the
            // first failure with e.Cancel set so the form stays open. Values written before a
            // failure stay written: the sync flag, and the presets, font and colors set by the
            // handlers. Closing from the title bar takes the same path.
            string errorMessage;

            //////////////////////////////////////////////////////////////
            // 表示間隔について
            if (radioViewSpeed6.Checked)
            {// ユーザー設定の場合にチェックすべき
                // Only the custom choice reads the box; for a preset, m_intervalValue was already
                // set by setViewInterval when the button was checked.
                if (intervalBox.Text == "")
                {
                    errorMessage = ImageFlashProject.Properties.Resources.StrUnsetViewInterval;
                    CMessage.Warning(errorMessage);
                    intervalBox.Focus();
                    e.Cancel = true;
                    return;
                }
                // The box holds at most 3 characters. Typed values look like "99", "9.9" or "0.1";
                // a lone "." or pasted text that is not a number is refused with the range
                // message, like a value outside either end.
                double interval;
                if (!double.TryParse(intervalBox.Text, out interval) || interval > 99.0 || interval < 0.1)
                {
                    errorMessage = ImageFlashProject.Properties.Resources.StrViewIntervalRangeError;
                    CMessage.Warning(string.Format(errorMessage, "0.1", "99.0"));
                    intervalBox.Focus();
                    intervalBox.SelectAll();
                    e.Cancel = true;
                    return;
                }
                // Seconds to milliseconds, truncated to int: "2.5" becomes 2500 and "99" becomes
                // 99000.
                CSetting.Instance.m_intervalValue = (int)(interval * 1000.0);
            }

            // 繰り返し回数について
            if (checkSoundSync.Checked)
            {
                CSetting.Instance.m_soundSync = true;
            }
            else
            {
                CSetting.Instance.m_soundSync = false;
            }
            // The box is checked even when ChangedCheckRandom or SIMPLE mode has disabled it; it
            // still holds the count loaded from the settings.
            if (repeatBox.Text == "")
            {
                errorMessage = ImageFlashProject.Properties.Resources.StrUnsetViewRepeat;
                CMessage.Warning(errorMessage);
                repeatBox.Focus();
                e.Cancel = true;
                return;
            }
            // The box takes at most 2 characters, so the count is at most 99. Zero (including
            // "00"), a pasted negative count or pasted text that is not a number is refused.
            int repeatCount;
            if (!int.TryParse(repeatBox.Text, out repeatCount) || repeatCount <= 0)
            {
                errorMessage = ImageFlashProject.Properties.Resources.StrViewRepeatRangeError;
                CMessage.Warning(string.Format(errorMessage, "1", "99"));
                repeatBox.Focus();
                repeatBox.SelectAll();
                e.Cancel = true;
                return;
            }
            CSetting.Instance.m_repeatCount = repeatCount;

            if (checkRandom.Checked)
            {
                CSetting.Instance.m_random = true;
            }
            else
            {
                CSetting.Instance.m_random = false;
            }

            //////////////////////////////////////////////////////////////
            // 文字の出力について
            CSetting.Instance.m_outText = false;
            if (checkText.Checked)
            {
                CSetting.Instance.m_outText = true;
            }
            if (radioViewOrder1.Checked)
            {
                CSetting.Instance.m_viewOrder = CSetting.ViewItemOrder.ITEM1_FIRST;
            }
            else if (radioViewOrder2.Checked)
            {
                CSetting.Instance.m_viewOrder = CSetting.ViewItemOrder.ITEM2_FIRST;
            }
            else
            {
                CSetting.Instance.m_viewOrder = CSetting.ViewItemOrder.SAME_TIME;
            }

            //////////////////////////////////////////////////////////////
            // 音声の出力について
            CSetting.Instance.m_outSound = false;
            if (checkSound.Checked)
            {
                // Warns when sound is on without sync and the interval is under one second, e.g. a
                // typed "0.8" stored as 800. The warning does not cancel the close, and sound is
                // still saved as on. m_soundSync is the value stored just above.
                if (!CSetting.Instance.m_soundSync && CSetting.Instance.m_intervalValue < 1000)
                {
                    errorMessage = ImageFlashProject.Properties.Resources.StrOutSoundDisabled;
                    CMessage.Warning(errorMessage);
                }
                CSetting.Instance.m_outSound = true;
            }

            //////////////////////////////////////////////////////////////
            // 画像のサイズについて
            if (radioImageSizeSmall.Checked)
            {
                CSetting.Instance.m_viewSizeType = CSetting.ViewSizeType.SMALL;
            }
            else if (radioImageSizeMedium.Checked)
            {
                CSetting.Instance.m_viewSizeType = CSetting.ViewSizeType.MEDIUM;
            }
            else if (radioImageSizeLarge.Checked)
            {
                CSetting.Instance.m_viewSizeType = CSetting.ViewSizeType.LARGE;
            }
            else
            {
                // MAX is the fallback whenever none of the other three buttons is checked.
                CSetting.Instance.m_viewSizeType = CSetting.ViewSizeType.MAX;
            }
        }

        /// <summary>
        /// Keyイベントのハンドラ
        /// </summary>
        private void intervalBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An empty box also matches (0 == 0). A fully selected box is cleared before a typed
            // character is judged, so a rejected character empties it; a control key such as the
            // copy shortcut leaves it as it is.
            if (intervalBox.SelectionLength == intervalBox.Text.Length && !char.IsControl(e.KeyChar))
            {// すでに文字列が選択されていれば一旦削除する
                intervalBox.Clear();
            }
            if (e.KeyChar == '.')
            {
                // A dot is refused when the box already has one or is empty, so it can never come
                // first. After the clearing above, typing "." over a fully selected "1.5" leaves
                // the box empty.
                if (intervalBox.Text.IndexOf(".") >= 0 || intervalBox.Text.Length == 0)
                {
                    e.Handled = true;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                // Key 8 is backspace; every other non-digit, other control characters included, is
                // marked handled and not entered.
                if (e.KeyChar != 8)
                {// BSキー以外は入力させない
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Keyイベントのハンドラ
        /// </summary>
        private void repeatBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same clearing rule as intervalBox_KeyPress. Only digits and backspace get in, so "0"
            // or "00" can be typed and is refused only on close.
            if (repeatBox.SelectionLength == repeatBox.Text.Length && !char.IsControl(e.KeyChar))
            {// すでに文字列が選択されていれば一旦削除する
                repeatBox.Clear();
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                if (e.KeyChar != 8)
                {// BSキー以外は入力させない
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 表示間隔の初期化
        /// </summary>
        private void setViewInterval(CSetting.ViewInterval interval)
        {
            // The enum's numeric value is used as the interval in milliseconds and shown in
            // seconds; a value of 1500 would show as "1.5". Both settings fields are written as
            // soon as a preset is checked, not on close.
            CSetting.Instance.m_intervalType = interval;
            CSetting.Instance.m_intervalValue = (int)interval;
            float fInterval = CSetting.Instance.m_intervalValue / 1000.0f;
            intervalBox.Text = fInterval.ToString("f1");
        }

        /// <summary>
        /// 表示間隔1.5秒設定ボタンのハンドラ
        /// </summary>
        private void radioViewSpeed1_CheckedChanged(object sender, EventArgs e)
        {
            setViewInterval(CSetting.ViewInterval.INTERVAL1);
        }

        /// <summary>
        /// 表示間隔1.0秒設定ボタンのハンドラ
        /// </summary>
        private void radioViewSpeed2_CheckedChanged(object sender, EventArgs e)
        {
            setViewInterval(CSetting.ViewInterval.INTERVAL2);
        }
        /// <summary>
        /// 表示間隔0.7秒設定ボタンのハンドラ
        /// </summary>
        private void radioViewSpeed3_CheckedChanged(object sender, EventArgs e)
        {
            setViewInterval(CSetting.ViewInterval.INTERVAL3);
        }

        /// <summary>
        /// 表示間隔0.5秒設定ボタンのハンドラ
        /// </summary>
        private void radioViewSpeed4_CheckedChanged(object sender, EventArgs e)
        {
            setViewInterval(CSetting.ViewInterval.INTERVAL4);
        }
        /// <summary>
        /// 表示間隔0.3秒設定ボタンのハンドラ
        /// </summary>
        private void radioViewSpeed5_CheckedChanged(object sender, EventArgs e)
        {
            setViewInterval(CSetting.ViewInterval.INTERVAL5);
        }

        /// <summary>
        /// 表示間隔ユーザー設定ボタンのハンドラ
        /// </summary>
        private void radioViewSpeed6_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when this button is checked and when it is unchecked, and assigns
            // INTERVAL6 either way; m_intervalType ends on a preset only if that preset's handler
            // runs after this one. m_intervalValue is not touched here; the typed value is stored
            // on close.
            CSetting.Instance.m_intervalType = CSetting.ViewInterval.INTERVAL6;
            if (radioViewSpeed6.Checked)
            {// ユーザー設定の場合だけ表示間隔を入力可にする
                intervalBox.Enabled = true;
                // The box still holds the last preset's text, selected so that typing replaces it.
                intervalBox.Focus();
                intervalBox.SelectAll();
            }
            else
            {
                intervalBox.Enabled = false;
            }
        }

        /// <summary>
        /// フォント設定ボタンのハンドラ
        /// </summary>
        private void fontButton_Click(object sender, EventArgs e)
        {
            // MaxSize caps the sizes offered at 50 points, and ShowEffects false hides the effect
            // options, so only name, size and style come back.
            fontDialog1.MaxSize = 50;
            fontDialog1.ShowEffects = false;
            // Builds the current setting as the dialog's starting font; it is disposed after the
            // dialog closes, whichever button ended it.
            Font fontOld = new Font(CSetting.Instance.m_viewFontName,
                    CSetting.Instance.m_viewFontSize, CSetting.Instance.m_viewFontStyle);
            fontDialog1.Font = fontOld;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                CSetting.Instance.m_viewFontName = fontDialog1.Font.Name;
                CSetting.Instance.m_viewFontSize = fontDialog1.Font.Size;
                CSetting.Instance.m_viewFontStyle = fontDialog1.Font.Style;
                // Same text layout as in Load, e.g. "MS UI Gothic, 12pt, Bold".
                fontBox.Text = fontDialog1.Font.Name + ", "
                    + fontDialog1.Font.Size + "pt, "
                    + fontDialog1.Font.Style.ToString();
            }
            fontOld.Dispose();
        }

        /// <summary>
        /// 背景色変更ボタンのハンドラ
        /// </summary>
        private void backColorButton_Click(object sender, EventArgs e)
        {
            // The single colorDialog1 serves both color buttons and keeps its last color, so it
            // opens on whichever color was picked last, not on the current background. Cancel
            // leaves both the swatch and the setting unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                backColorBox.BackColor = colorDialog1.Color;
                CSetting.Instance.m_viewBackColor = colorDialog1.Color.ToArgb();
            }
        }

        /// <summary>
        /// 文字色変更ボタンのハンドラ
        /// </summary>
        private void textColorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // The swatch and the setting change together, and the setting is written now
                // rather than on close.
                textColorBox.BackColor = colorDialog1.Color;
                CSetting.Instance.m_viewTextColor = colorDialog1.Color.ToArgb();
            }
        }

        /// <summary>
        /// 表示速度の各ボタン設定を引数により使用できないようにする。
        /// </summary>
        private void SetViewSpeedEnabled(bool enabled)
        {
            // Called in this file only with false, from the SIMPLE branch of the constructor.
            // Enabling re-enables intervalBox only when the custom choice is checked, since a
            // preset keeps it disabled.
            if (enabled)
            {
                radioViewSpeed1.Enabled = true;
                radioViewSpeed2.Enabled = true;
                radioViewSpeed3.Enabled = true;
                radioViewSpeed4.Enabled = true;
                radioViewSpeed5.Enabled = true;
                radioViewSpeed6.Enabled = true;
                if (radioViewSpeed6.Checked)
                {// ユーザー設定の場合だけ表示間隔を入力可にする
                    intervalBox.Enabled = true;
                }
            }
            else
            {
                radioViewSpeed1.Enabled = false;
                radioViewSpeed2.Enabled = false;
                radioViewSpeed3.Enabled = false;
                radioViewSpeed4.Enabled = false;
                radioViewSpeed5.Enabled = false;
                radioViewSpeed6.Enabled = false;
                intervalBox.Enabled = false;
            }
        }

        /// <summary>
        /// 音声と同期しているかどうかのチェックボックスに合わせた各種パラメタの設定
        /// </summary>
        private void ChangedCheckSoundSync()
        {
        }

        /// <summary>
        /// 音声と同期しているかどうかのチェックボックスイベントのハンドラ
        /// </summary>
        private void checkSoundSync_CheckedChanged(object sender, EventArgs e)
        {
            ChangedCheckSoundSync();
        }

        /// <summary>
        /// ランダムのチェックボックスに合わせた各種パラメタの設定
        /// </summary>
        private void ChangedCheckRandom()
        {
            // Only FULL mode toggles repeatBox, disabling the repeat count while random is on. In
            // other modes repeatBox keeps the state set by the constructor.
            if (CCommon.m_operation == OPERATION_TYPE.FULL)
            { // 詳細セットアップなら
                if (checkRandom.Checked)
                {
                    repeatBox.Enabled = false;//連続個数の入力を不可
                }
                else
                {
                    repeatBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ランダムのチェックボックスイベントのハンドラ
        /// </summary>
        private void checkRandom_CheckedChanged(object sender, EventArgs e)
        {
            ChangedCheckRandom();
        }

        /// <summary>
        /// 文字を表示するかどうかのチェックボックスに合わせた各種パラメタの設定
        /// </summary>
        private void ChangedCheckText()
        {
            if (checkText.Checked)
            { // 文字を表示させる設定の場合は、
                fontButton.Enabled = true;//フォント指定を使用可
                groupViewOrder.Enabled = true;
            }
            else
            {
                fontButton.Enabled = false;//フォント指定を使用不可
                groupViewOrder.Enabled = false;
                radioViewOrder3.Select();// 同時表示ラジオボタンを選択状態にする
            }
        }

        /// <summary>
        /// 文字を表示するかどうかのチェックボックスイベントのハンドラ
        /// </summary>
        private void checkText_CheckedChanged(object sender, EventArgs e)
        {
            ChangedCheckText();
        }

        /// <summary>
        /// 音声のチェックボックスに合わせた各種パラメタの設定
        /// </summary>
        private void ChangedCheckSound()
        {
            if (checkSound.Checked)
            {
                checkSoundSync.Enabled = true;
            }
            else
            {
                checkSoundSync.Enabled = false;
                // Clearing sync raises checkSoundSync_CheckedChanged only if it was checked; the
                // direct call below covers the unchanged case.
                checkSoundSync.Checked = false;//出力しないならば同期は不要
                ChangedCheckSoundSync();
            }
        }

        /// <summary>
        /// 音声のチェックボックスイベントのハンドラ
        /// </summary>
        private void checkSound_CheckedChanged(object sender, EventArgs e)
        {
            ChangedCheckSound();
        }
    }
}
