/*
 * Works the image and text card set editors through the main window and checks what they leave on
 * disk: card set rows, resized pictures with their _s.jpg thumbnails, copied pages with their
 * folders, loaded and recorded sounds, IDs reused after a delete, and refusals of bad input. Each
 * test passes one step per window in the order the windows open, so a message box added to or
 * removed from the editors shifts every answer after it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class EditTests
    {
        static readonly Action<Form> Ok = Ui.Answer(DialogResult.OK);
        static readonly Action<Form> Yes = Ui.Answer(DialogResult.Yes);

        /// <summary>編集 > カードセット on the main window, then the manager's button, then the steps on the editor.</summary>
        internal static void FromManager(string button, Action<Form> next, params Action<Form>[] inner)
        {
            // The manager step presses the button, the next step drives the editor it opens, and
            // the inner steps answer the boxes the editor opens in turn.
            var answers = new System.Collections.Generic.List<Action<Form>>();
            answers.Add(Ui.Then(mng => Ui.Click(mng, button)));
            answers.Add(next);
            answers.AddRange(inner);
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "editCardSetMenuItem"), answers.ToArray());
                main.Close();
            }
        }

        /// <summary>
        /// A hidden column's cell cannot be made current, so the row is chosen through its first
        /// visible column.
        /// </summary>
        static void Select(Form f, int row)
        {
            var grid = Ui.Get<DataGridView>(f, "dataGridView1");
            foreach (DataGridViewColumn c in grid.Columns)
            {
                if (c.Visible)
                {
                    grid.CurrentCell = grid[c.Index, row];
                    return;
                }
            }
        }

        [Fact]
        public void ImageSet_NewFromPictures_ThenRenamed()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            string big = Data.Png(Data.Temp("big.png"), 2048, 1024);
            string small = Data.Png(Data.Temp("small.png"), 320, 240);
            // A page card: Mono's browser has no engine, so its picture is blank, but the page is
            // copied with its folder.
            string page = Data.Temp("page.htm");
            File.WriteAllText(page, "<img src=\"page.files/a.png\">");
            Data.Png(Path.Combine(Directory.CreateDirectory(Data.Temp("page.files")).FullName, "a.png"), 10, 10);

            // Answers in turn: the add button's file dialog gets two pictures and a page, and the
            // save's box gets OK.
            FromManager("newButton", Ui.Then(f =>
            {
                Ui.Click(f, "addButton");
                var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                grid["editTextColumn", 0].Value = "大きい";
                grid["editTextColumn", 1].Value = "小さい";
                Ui.Get<TextBox>(f, "setNameTextBox").Text = "写真";
                Ui.Click(f, "saveButton");
            }), Ui.OpenFiles(big, small, page), Ok);

            string dir = CCommon.GetDataDirFullPath("写真");
            // Cards take ids 1 to 3 in the order the files were given, and each file is renamed to
            // its id with its own extension.
            Assert.Equal("1,Picture/1.png,大きい,,1\n2,Picture/2.png,小さい,,1\n3,Picture/3.htm,,,1\n", Data.Csv("写真"));
            // The 2048x1024 picture comes back at 1024x512, keeping its 2:1 shape, while 320x240
            // is stored unchanged.
            using (var b = new Bitmap(Path.Combine(dir, "Picture", "1.png"))) Assert.Equal(new Size(1024, 512), b.Size);
            using (var b = new Bitmap(Path.Combine(dir, "Picture", "2.png"))) Assert.Equal(new Size(320, 240), b.Size);
            // Each card, the page one too, also gets a thumbnail named id_s.jpg.
            Assert.True(File.Exists(Path.Combine(dir, "Picture", "1_s.jpg")));
            Assert.True(File.Exists(Path.Combine(dir, "Picture", "2_s.jpg")));
            // The copied page's reference follows its folder's new name, 3.files.
            Assert.Equal("<img src=\"3.files/a.png\">", File.ReadAllText(Path.Combine(dir, "Picture", "3.htm")).TrimEnd());
            Assert.True(File.Exists(Path.Combine(dir, "Picture", "3.files", "a.png")));
            Assert.True(File.Exists(Path.Combine(dir, "Picture", "3_s.jpg")));

            // The set loads again in the editor and is saved under a new name: its folder moves.
            FromManager("editButton", Ui.Then(f =>
            {
                Assert.Equal(3, Ui.Get<DataGridView>(f, "dataGridView1").Rows.Count);
                Ui.Get<TextBox>(f, "setNameTextBox").Text = "画像";
                Ui.Click(f, "saveButton");
            }), Ok);
            // Saving under a new name moves the set: the old folder is gone and the new one holds
            // the same rows.
            Assert.False(Directory.Exists(dir));
            // The progress boxes and the page window, closed while the modal editor ran, are gone too
            // (under a window manager Mono used to leave them on the screen).
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => (f is CProgress || f is CHtmlToImage) && f.Visible);
            Assert.Equal("1,Picture/1.png,大きい,,1\n2,Picture/2.png,小さい,,1\n3,Picture/3.htm,,,1\n", Data.Csv("画像"));
            // The card set file is renamed with the folder, so none under the old name is left.
            Assert.False(File.Exists(CCommon.GetCardSetFileFullPath("画像").Replace("画像.csv", "写真.csv")));

            // A picture from the set's own folder is refused. A card is deleted and saved; a new
            // picture then takes its ID and file name, and keeps them through the saves after.
            string picture = CCommon.GetImageDataDirFullPath("画像");
            FromManager("editButton", Ui.Then(f =>
            {
                var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                Ui.Click(f, "addButton");
                // The picture from the set's own folder added no row.
                Assert.Equal(3, grid.Rows.Count);
                Select(f, 0);
                Ui.Click(f, "delButton");
                Ui.Click(f, "saveButton");
                Ui.Click(f, "addButton");
                grid["editTextColumn", 2].Value = "新しい";
                Ui.Click(f, "saveButton");
                grid["editTextColumn", 0].Value = "小";
                Ui.Click(f, "saveButton");
            }), Ui.OpenFiles(Path.Combine(picture, "2.png")), Ok, Ok, Ui.OpenFiles(small), Ok, Ok);
            Assert.Equal(Properties.Resources.StrCannotAddPicture, Ui.Messages[0]);
            // Card 1 was deleted, so the new picture takes id 1 and file 1.png but is listed last;
            // the later saves keep the rows in this order.
            Assert.Equal("2,Picture/2.png,小,,1\n3,Picture/3.htm,,,1\n1,Picture/1.png,新しい,,1\n", Data.Csv("画像"));
            Assert.True(File.Exists(Path.Combine(picture, "1.png")));
        }

        [Fact]
        public void TextSet_FromWordList_WithLoadedAndRecordedSounds()
        {
            Data.Reset(CARD_TYPE.TEXT);
            string list = Data.Temp("words.csv");
            File.WriteAllText(list, "1,りんご,apple\n2,みかん,orange\n", System.Text.Encoding.GetEncoding("Shift_JIS"));
            string wav = Data.Wav(Data.Temp("voice.wav"), 500);

            // Answers in turn: the word list for add, the wav for the sound button, nothing for
            // the recording box, then Yes and the save's OK.
            FromManager("newButton", Ui.Then(f =>
            {
                Ui.Click(f, "addButton");
                Select(f, 0);
                Ui.Click(f, "soundFileButton");
                Select(f, 1);
                // A stop time of 1 second gives the recording checked below as 900 to 1600 ms
                // long.
                Ui.Get<TextBox>(f, "autoStopBox").Text = "1";
                Ui.Click(f, "recordButton");
                Ui.Get<TextBox>(f, "setNameTextBox").Text = "果物";
                Ui.Click(f, "saveButton");
            }), Ui.OpenFiles(list), Ui.OpenFiles(wav), rec => { }, Yes, Ok);

            // Each sound is stored as Sound/<id>.wav, whether it was loaded or recorded.
            Assert.Equal("1,りんご,apple,Sound/1.wav,1\n2,みかん,orange,Sound/2.wav,1\n", Data.Csv("果物"));
            string sound = CCommon.GetSoundDataDirFullPath("果物");
            // A loaded sound is copied byte for byte.
            Assert.Equal(File.ReadAllBytes(wav), File.ReadAllBytes(Path.Combine(sound, "1.wav")));
            int ms = CSound.Length(Path.Combine(sound, "2.wav"));
            Assert.InRange(ms, 900, 1600);

            // Card 1 is deleted with its sound and saved. The word list then gives new cards the
            // free IDs 1 and 3; card 1 gets a sound, which stays through the saves after.
            FromManager("editButton", Ui.Then(f =>
            {
                Select(f, 0);
                Ui.Click(f, "delButton");
                Ui.Click(f, "saveButton");
                Ui.Click(f, "addButton");
                Select(f, 1);
                Ui.Click(f, "soundFileButton");
                Ui.Click(f, "saveButton");
                var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                grid["editText2Column", 0].Value = "mandarin";
                // A card typed into the new row gets the next free ID and 表示.
                grid.CurrentCell = grid["editText1Column", grid.NewRowIndex];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "bird";
                grid.EndEdit();
                Ui.Click(f, "saveButton");
            }), Ok, Ui.OpenFiles(list), Ui.OpenFiles(wav), Ok, Ok);
            // Rows stay in grid order: card 2 with its new item2 first, the two list cards after
            // it, only card 1 with a sound, and the typed card last.
            Assert.Equal("2,みかん,mandarin,Sound/2.wav,1\n1,りんご,apple,Sound/1.wav,1\n3,みかん,orange,,1\n4,bird,,,1\n", Data.Csv("果物"));
            Assert.Equal(File.ReadAllBytes(wav), File.ReadAllBytes(Path.Combine(sound, "1.wav")));
        }

        [Fact]
        public void Editors_RefuseBadInput()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Data.TextSet("単語", "いぬ,dog,,1");
            using (var main = new CMainForm())
            {
                main.Show();
                // Image editor: empty name, a blank in the name.
                Ui.Run(() => new CEditForm(main).ShowDialog(), Ui.Then(f =>
                {
                    // Saving with no name is refused; then a name with a blank is refused as it is
                    // typed and the box is emptied.
                    Ui.Call(f, "saveButton_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(f, "setNameTextBox").Text = "a b";
                    Assert.Equal("", Ui.Get<TextBox>(f, "setNameTextBox").Text);
                }), Ok, Ok, Yes);
                // The two OKs answer those messages, and Yes answers the question asked on closing
                // with unsaved changes.
                Assert.Equal(new[] { Properties.Resources.StrUnsetCardSetName, Properties.Resources.StrUseBlankCardSetName, "変更を保存せずに終了して良いですか。" }, Ui.Messages.ToArray());

                // Text editor: empty 文字1, recording time 0.
                Ui.Run(() => new CEditTextForm(main, "単語").ShowDialog(), Ui.Then(f =>
                {
                    var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                    grid["editText1Column", 0].Value = "";
                    Ui.Click(f, "saveButton");
                    Select(f, 0);
                    Ui.Get<TextBox>(f, "autoStopBox").Text = "0";
                    Ui.Click(f, "recordButton");
                }), Ok, Ok, Yes);
                // The empty 文字1 blocks the save, and a recording time of 0 is outside 1 to 999, so
                // the file keeps its one row.
                Assert.Equal(Properties.Resources.StrUnsetText1, Ui.Messages[0]);
                Assert.Equal(string.Format(Properties.Resources.StrRangeError, "録音時間", "1", "999"), Ui.Messages[1]);
                Assert.Equal("1,いぬ,dog,,1\n", Data.Csv("単語"));
                main.Close();
            }
        }

        [Fact]
        public void SoundMark_DoubleClickPlaysUntilTheBoxCloses_RecordingErrorIsShown()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Data.TextSet("音", "いぬ,dog,Sound/1.wav,1");
            Data.Wav(CCommon.GetSoundDataFileFullPath("音", "1.wav"), 2000);
            object player = null;
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => new CEditTextForm(main, "音").ShowDialog(), Ui.Then(f =>
                {
                    var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                    grid.CurrentCell = grid["editSoundMarkColumn", 0];
                    // Double-clicking the sound mark opens a play box; the player its step records
                    // is found cleared once the editor has closed.
                    Ui.Call(f, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));

                    // The device is already taken: the recording box says so and closes, and
                    // the editor keeps the card as it was.
                    CSound.Record();
                    try
                    {
                        Select(f, 0);
                        Ui.Click(f, "recordButton");
                    }
                    catch (FileNotFoundException)
                    {
                        // Nothing was recorded, so the editor's playback of the new file fails.
                    }
                    finally
                    {
                        // The test's own recording is stopped and saved so none is left running.
                        CSound.StopRecord();
                        CSound.Save(Data.Temp("other.wav"));
                    }
                }), Ui.Then(play => player = Ui.Get<object>(typeof(CSound), "m_player")), Ok);
                main.Close();
            }
            Assert.NotNull(player);
            Assert.Null(Ui.Get<object>(typeof(CSound), "m_player"));
            // The recording box's error shows first, starting with the device error text.
            Assert.StartsWith(Properties.Resources.StrSoundDeviceError, Ui.Messages[0]);
        }
    }
}
