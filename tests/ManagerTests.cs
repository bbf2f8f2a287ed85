/*
 * Drives the card-set manager opened from the main window's menu. One test reorders and deletes
 * sets; the others import zipped sets with or without a password. ZipSet archives a set's folder
 * with Shift JIS entry names and then deletes the folder, so an import has to recreate it. Given a
 * password, ZipSet wraps that archive in a second, password-protected one. EditTests.FromManager
 * hands the answers in order to the open-file dialog, the password box and the result messages.
 * The imported set is then read back from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class ManagerTests
    {
        static readonly Action<Form> Ok = Ui.Answer(DialogResult.OK);

        /// <summary>
        /// Selects by displayed text. A name that is not in the list gives index -1, which clears
        /// the selection.
        /// </summary>
        static void SelectSet(Form mng, string name)
        {
            var list = Ui.Get<ListBox>(mng, "cardSetListBox");
            list.SelectedIndex = list.Items.IndexOf(name);
        }

        [Fact]
        public void Manager_ReordersAndDeletes_MainWindowFollows()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            Data.ImageSet("a", "x");
            Data.ImageSet("b", "y");
            Data.ImageSet("c", "z");
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "editCardSetMenuItem"), Ui.Then(mng =>
                {
                    // Trace: a,b,c becomes b,a,c after a moves down, then b,a after c is deleted;
                    // moving b up at the top leaves b,a. The Yes answer goes to the next form that
                    // opens after the manager's own.
                    SelectSet(mng, "a");
                    Ui.Click(mng, "downButton");
                    SelectSet(mng, "c");
                    Ui.Click(mng, "delButton");
                    SelectSet(mng, "b");
                    Ui.Click(mng, "upButton");
                }), Ui.Answer(DialogResult.Yes));
                Assert.Equal(new List<string> { "b", "a" }, MainFormTests.Names(main));
                main.Close();
            }
            Assert.Equal(new List<string> { "b", "a" }, CSetting.Instance.m_imageCardSets);
            Assert.False(Directory.Exists(CCommon.GetDataDirFullPath("c")));
        }

        /// <summary>Zips the set's folder as an exported set does (first entry "set/"), and removes the folder.</summary>
        static string ZipSet(string name, string zipPath, string password)
        {
            string dir = CCommon.GetDataDirFullPath(name);
            using (var zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
            {
                zip.AlternateEncoding = Encoding.GetEncoding("shift_jis");
                zip.AlternateEncodingUsage = ZipOption.Always;
                zip.AddDirectoryByName(name);
                // Only direct subfolders get directory entries. Deeper folders appear only through
                // the paths of the files inside them.
                foreach (string sub in Directory.GetDirectories(dir)) zip.AddDirectoryByName(name + "/" + Path.GetFileName(sub));
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    // Each file goes under the set name plus its folder's path relative to the
                    // set. For dir/sub/1.wav the folder part is "/sub", so the entry lands in
                    // name/sub; files directly in dir land in name itself.
                    zip.AddFile(file, name + Path.GetDirectoryName(file).Substring(dir.Length));
                }
                zip.Save(zipPath);
            }
            Directory.Delete(dir, true);
            if (password == null) return zipPath;
            using (var outer = new ZipFile(Encoding.GetEncoding("shift_jis")))
            {
                outer.AlternateEncoding = Encoding.GetEncoding("shift_jis");
                outer.AlternateEncodingUsage = ZipOption.Always;
                outer.Password = password;
                // The inner archive goes at the root of the outer one under its own file name. The
                // outer archive is saved beside it with .pw appended, and that path is returned.
                outer.AddFile(zipPath, "");
                outer.Save(zipPath + ".pw");
            }
            return zipPath + ".pw";
        }

        static Action<Form> Password(string text)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "passwordBox").Text = text;
                Ui.Click(f, "okButton");
            };
        }

        static readonly Action<Form> Import = Ui.Then(f => Ui.Click(f, "importButton"));

        [Fact]
        public void Import_ZippedSet_LandsAndLoads()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            Data.ImageSet("動物", "いぬ", "ねこ");
            // Data.Wav writes a wave file to the temp folder, and the copy puts it in the set's
            // sound folder. The import therefore has to carry sound files as well as the card
            // list.
            File.Copy(Data.Wav(Data.Temp("1.wav"), 100), Path.Combine(CCommon.GetSoundDataDirFullPath("動物"), "1.wav"));
            string zip = ZipSet("動物", Data.Temp("動物.mkli"), null);

            // The answers go to the open-file dialog, then the import window, whose button is
            // pressed, then the OK of the result message.
            EditTests.FromManager("importButton", Ui.OpenFiles(zip), Import, Ok);

            Assert.Equal("カードセット「動物」をインポートしました。", Ui.Messages[0]);
            var set = new CCardSet();
            set.ReadCardSet("動物");
            Assert.Equal(2, set.GetCount());
            Assert.Equal("ねこ", set.GetItem2(1));
            Assert.True(File.Exists(Path.Combine(CCommon.GetSoundDataDirFullPath("動物"), "1.wav")));
            Assert.Contains("動物", CSetting.Instance.m_imageCardSets);
        }

        [Fact]
        public void Import_PasswordZip_RightWrongAndExisting()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Data.TextSet("単語", "いぬ,dog,,1");
            string zip = ZipSet("単語", Data.Temp("単語.mklt"), "secret");

            // A wrong password ends in the import's own message, and nothing lands.
            EditTests.FromManager("importButton", Ui.OpenFiles(zip), Password("wrong"), Ok);
            Assert.Equal(Properties.Resources.StrIllegalPassword, Ui.Messages[0]);
            Assert.False(Directory.Exists(CCommon.GetDataDirFullPath("単語")));

            // An empty password is asked for again; cancelling the box ends the import.
            EditTests.FromManager("importButton", Ui.OpenFiles(zip), f =>
            {
                Ui.Click(f, "okButton");
                Ui.Click(f, "cancelButton");
            }, Ok);
            Assert.Equal(new[] { Properties.Resources.StrUnsetPassword }, Ui.Messages.ToArray());

            // With the right password, the import window opens next and its button is pressed. The
            // card list then reads back as a single row that starts with the number 1.
            EditTests.FromManager("importButton", Ui.OpenFiles(zip), Password("secret"), Import, Ok);
            Assert.Equal("1,いぬ,dog,,1\n", Data.Csv("単語"));

            // The same set again is refused.
            EditTests.FromManager("importButton", Ui.OpenFiles(zip), Password("secret"), Import, Ok);
            Assert.Equal(new[] { Properties.Resources.StrImportAlreadyExist }, Ui.Messages.ToArray());
        }
    }
}
