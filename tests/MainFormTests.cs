/*
 * Starts the main window, either through the program's entry point with command-line arguments or
 * by building CMainForm directly, and checks its card-set grid against the stored settings. Names
 * and Ticks read the grid's name and check columns row by row; the manager tests use them too.
 * Several tests save the settings file and then call Data.ResetSettingsOnly, so the start has to
 * restore the values from disk. Switching card types and the grid's header and check-cell handlers
 * are driven through the menu or called by reflection.
 */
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

        /// <summary>
        /// Invokes the assembly's entry point the way the program is started, with args as its
        /// single string-array argument. The first form that opens is taken as the main window; the
        /// steps run on it and Ui.Then closes it.
        /// </summary>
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
            // Three sources disagree here. The stored list names b and a missing set gone. Set a
            // exists only on disk. The folder stray is created too. The expected grid is b then a:
            // the stored order comes first, gone is dropped, a is added after it, and stray does
            // not appear.
            Directory.CreateDirectory(CCommon.GetDataDirFullPath("stray"));
            CSetting.Instance.m_imageCardSets = new List<string> { "b", "gone" };
            CSetting.Instance.m_checkedImageCardSets = new List<string> { "a" };
            CSetting.Instance.m_intervalValue = 300;
            CSetting.Instance.m_viewFontSize = 20;
            CSetting.Instance.Save(CCommon.GetSettingFileFullPath());
            CLicenseFile.Instance.m_licenseCode = "0123456789AB";
            CLicenseFile.Instance.Save(CCommon.GetLicenseFileFullPath());
            // The in-memory settings are reset after saving, so the start below has to bring the
            // values back from the saved files.
            Data.ResetSettingsOnly();

            List<string> names = null;
            List<bool> ticks = null;
            RunMain(new string[0], main =>
            {
                names = Names(main);
                ticks = Ticks(main);
                // Ticks the first row, b. Set a is already ticked from the settings, so both names
                // must end up in the saved checked list.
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

            // With the argument simple, the interval is expected to go back to its default of
            // 1000, while the font size of 20 is kept from the file.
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
            // The text set is made first and the image sets are added with keepData. Both card
            // types then have data when the window switches between them.
            Data.Reset(CARD_TYPE.IMAGE, keepData: true);
            Data.ImageSet("i1", "x");
            Data.ImageSet("i2", "y");
            CSetting.Instance.m_imageCardSets = new List<string> { "i1", "i2" };
            CSetting.Instance.m_checkedImageCardSets = new List<string> { "i2" };
            using (var main = new CMainForm())
            {
                main.Show();
                // Switching asks for confirmation. Yes changes the type and reloads the grid with
                // the text set, unticked.
                Ui.Run(() => Ui.Click(main, "cardTypeTextMenuItem"), Ui.Answer(DialogResult.Yes));
                Assert.Equal(CARD_TYPE.TEXT, CSetting.Instance.m_cardType);
                Assert.Equal(new List<string> { "t1" }, Names(main));
                Assert.Equal(new List<bool> { false }, Ticks(main));
                Assert.Equal("めっくる (文字)", main.Text);

                Ui.Run(() => Ui.Click(main, "cardTypeImageMenuItem"), Ui.Answer(DialogResult.No));
                Assert.Equal(CARD_TYPE.TEXT, CSetting.Instance.m_cardType);

                // Switching back brings the image sets back with i2 still ticked, so each type
                // keeps its own ticks.
                Ui.Run(() => Ui.Click(main, "cardTypeImageMenuItem"), Ui.Answer(DialogResult.Yes));
                Assert.Equal(new List<string> { "i1", "i2" }, Names(main));
                Assert.Equal(new List<bool> { false, true }, Ticks(main));
                main.Close();
            }
        }

        [Fact]
        public void Ticks_HeaderTogglesAll_IconKeepsOne_NoneTickedOpensNoViewer()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            Data.ImageSet("a", "x");
            Data.ImageSet("b", "y");
            Data.ImageSet("c", "z");
            CSetting.Instance.m_imageCardSets = new List<string> { "a", "b", "c" };
            using (var main = new CMainForm())
            {
                main.Show();
                var grid = Ui.Get<DataGridView>(main, "dataGridView1");
                // Column 0 and row -1 stand for a click on the check column's header. The first
                // click ticks every row and the second clears them all.
                var header = new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Ui.Call(main, "dataGridView1_ColumnHeaderMouseClick", grid, header);
                Assert.Equal(new List<bool> { true, true, true }, Ticks(main));
                Ui.Call(main, "dataGridView1_ColumnHeaderMouseClick", grid, header);
                Assert.Equal(new List<bool> { false, false, false }, Ticks(main));

                // Nothing ticked: a warning, and no viewer opens.
                Ui.Run(() => Ui.Click(main, "viewCardSetAutoButton"), Ui.Answer(DialogResult.OK));
                Assert.Equal(new[] { Properties.Resources.StrUnselectedCardSet }, Ui.Messages.ToArray());

                // ICON: a tick in the check column leaves only the selected row ticked.
                CCommon.m_operation = OPERATION_TYPE.ICON;
                // The header click ticks all three rows again. The check below then shows that the
                // cell click leaves only one tick.
                Ui.Call(main, "dataGridView1_ColumnHeaderMouseClick", grid, header);
                // The current cell is put on row 1 before the click on row 1's check cell, and the
                // expected result keeps b alone.
                grid.CurrentCell = grid[1, 1];
                Ui.Call(main, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal(new List<bool> { false, true, false }, Ticks(main));
                main.Close();
            }
            // After closing, the single remaining tick is what the settings hold.
            Assert.Equal(new List<string> { "b" }, CSetting.Instance.m_checkedImageCardSets);
        }
    }
}
