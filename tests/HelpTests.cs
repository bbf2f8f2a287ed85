/*
 * Drives the help menu of a main window through Ui.Run, which hands each form that opens, in
 * order, to the queued answers and records message-box texts in Ui.Messages. One test enters
 * license codes that must all be refused, then checks that no code is kept and no license file is
 * written. The other test reads the version window's labels and expects a message about a missing
 * help file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class HelpTests
    {
        /// <summary>
        /// Opens the license window from the help menu and enters each code in turn. Each press of
        /// registButton is expected to raise one message box, so one OK answer is queued per code,
        /// after the window's own steps and in the same order.
        /// </summary>
        static void Register(CMainForm main, params string[] codes)
        {
            Assert.Contains(Ui.Get<ToolStripMenuItem>(main, "helpLicenseMenuItem"), Ui.Get<ToolStripMenuItem>(main, "ヘルプToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
            var answers = new System.Collections.Generic.List<Action<Form>>();
            answers.Add(Ui.Then(f =>
            {
                // The window must show the user code, or an empty box when GetUserCode returns
                // null.
                Assert.Equal(CLicenseCode.GetUserCode() ?? "", Ui.Get<TextBox>(f, "userCodeBox").Text);
                foreach (string code in codes)
                {
                    Ui.Get<TextBox>(f, "licenseCodeBox").Text = code;
                    Ui.Click(f, "registButton");
                }
            }));
            foreach (string code in codes) answers.Add(Ui.Answer(DialogResult.OK));
            Ui.Run(() => Ui.Click(main, "helpLicenseMenuItem"), answers.ToArray());
        }

        [Fact]
        public void License_RefusesBadCodesAndStoresNothing()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            using (var main = new CMainForm())
            {
                main.Show();
                // The wrong length, not hexadecimal, and a well-formed code that matches no machine
                // (all bits set: no network card has the broadcast address).
                Register(main, "12345", "GHIJKLMNOPQR", "FFFFFFFFFFFF", "");
                Assert.Equal(new[] { Properties.Resources.StrLicenseFormat, Properties.Resources.StrLicenseFormat,
                                     Properties.Resources.StrLicenseIllegal, Properties.Resources.StrLicenseIllegal }, Ui.Messages.ToArray());
                main.Close();
            }
            Assert.Equal("", CLicenseFile.Instance.m_licenseCode);
            Assert.False(File.Exists(CCommon.GetLicenseFileFullPath()));
        }

        [Fact]
        public void VersionAndMissingHelpFile()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            using (var main = new CMainForm())
            {
                main.Show();
                string text = null;
                Ui.Run(() => Ui.Click(main, "helpVersionMenuItem"), Ui.Then(f => text = Ui.Get<Label>(f, "nameLabel").Text + " " + Ui.Get<Label>(f, "versionLabel").Text));
                Assert.Equal("めっくる バージョン 1.0.0", text);

                Ui.Run(() => Ui.Click(main, "helpHelpMenuItem"), Ui.Answer(DialogResult.OK));
                Assert.Equal(new[] { Properties.Resources.StrNotFoundHelpFile }, Ui.Messages.ToArray());
                main.Close();
            }
        }
    }
}
