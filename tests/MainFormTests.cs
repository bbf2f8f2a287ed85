using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class MainFormTests
    {
        internal static List<string> Names(Form main)
        {
            var grid = Ui.Get<DataGridView>(main, "dataGridView1");
            var names = new List<string>();
            foreach (DataGridViewRow row in grid.Rows) names.Add((string)row.Cells["CardSetNameColumn"].Value);
            return names;
        }

        internal static List<bool> Ticks(Form main)
        {
            var grid = Ui.Get<DataGridView>(main, "dataGridView1");
            var ticks = new List<bool>();
            foreach (DataGridViewRow row in grid.Rows) ticks.Add((bool)row.Cells["ViewCheckColumn"].Value);
            return ticks;
        }

        static void RunMain(string[] args, Action<Form> onMainWindow)
        {
            Ui.Run(() => typeof(CMainForm).Assembly.EntryPoint.Invoke(null, new object[] { args }), Ui.Then(onMainWindow));
        }

        [Fact]
        public void Start_FullRestoresSettingsListsSetsAndSavesOnClose()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            Data.ImageSet("b", "x");
            Data.ImageSet("a", "y");
            Directory.CreateDirectory(CCommon.GetDataDirFullPath("stray"));
            CSetting.Instance.m_imageCardSets = new List<string> { "b", "gone" };
            CSetting.Instance.m_checkedImageCardSets = new List<string> { "a" };
            CSetting.Instance.m_intervalValue = 300;
            CSetting.Instance.m_viewFontSize = 20;
            CSetting.Instance.Save(CCommon.GetSettingFileFullPath());
            CLicenseFile.Instance.m_licenseCode = "0123456789AB";
            CLicenseFile.Instance.Save(CCommon.GetLicenseFileFullPath());
            Data.ResetSettingsOnly();

            List<string> names = null;
            List<bool> ticks = null;
            RunMain(new string[0], main =>
            {
                names = Names(main);
                ticks = Ticks(main);
                Ui.Get<DataGridView>(main, "dataGridView1")["ViewCheckColumn", 0].Value = true;
            });

            Assert.Equal(new List<string> { "b", "a" }, names);
            Assert.Equal(new List<bool> { false, true }, ticks);
            Assert.Equal(OPERATION_TYPE.FULL, CCommon.m_operation);
            Assert.Equal(300, CSetting.Instance.m_intervalValue);
            Assert.Equal(20, CSetting.Instance.m_viewFontSize);
            Assert.Equal("0123456789AB", CLicenseFile.Instance.m_licenseCode);
            // Closing stored both ticks in the settings file and removed the work folder.
            Assert.Contains("<string>b</string>", File.ReadAllText(CCommon.GetSettingFileFullPath()).Split(new[] { "m_checkedImageCardSets" }, StringSplitOptions.None)[1]);
            Assert.False(Directory.Exists(CCommon.GetWorkDirFullPath()));
        }

        [Fact]
        public void Start_SimpleKeepsDefaultTimings()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            CSetting.Instance.m_intervalValue = 300;
            CSetting.Instance.m_viewFontSize = 20;
            CSetting.Instance.Save(CCommon.GetSettingFileFullPath());
            Data.ResetSettingsOnly();

            RunMain(new[] { "simple" }, main => { });

            Assert.Equal(OPERATION_TYPE.SIMPLE, CCommon.m_operation);
            Assert.Equal(1000, CSetting.Instance.m_intervalValue);
            Assert.Equal(20, CSetting.Instance.m_viewFontSize);
        }

        [Fact]
        public void CardTypeSwitchKeepsEachTypesTicks()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Data.TextSet("t1", "a,b,,1");
            Data.Reset(CARD_TYPE.IMAGE, keepData: true);
            Data.ImageSet("i1", "x");
            Data.ImageSet("i2", "y");
            CSetting.Instance.m_checkedImageCardSets = new List<string> { "i2" };
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "cardTypeTextMenuItem"), Ui.Answer(DialogResult.Yes));
                Assert.Equal(CARD_TYPE.TEXT, CSetting.Instance.m_cardType);
                Assert.Equal(new List<string> { "t1" }, Names(main));
                Assert.Equal(new List<bool> { false }, Ticks(main));
                Assert.Equal("めっくる (文字)", main.Text);

                Ui.Run(() => Ui.Click(main, "cardTypeImageMenuItem"), Ui.Answer(DialogResult.No));
                Assert.Equal(CARD_TYPE.TEXT, CSetting.Instance.m_cardType);

                Ui.Run(() => Ui.Click(main, "cardTypeImageMenuItem"), Ui.Answer(DialogResult.Yes));
                Assert.Equal(new List<string> { "i1", "i2" }, Names(main));
                Assert.Equal(new List<bool> { false, true }, Ticks(main));
                main.Close();
            }
        }
    }
}
