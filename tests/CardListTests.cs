/*
 * Opens the card-list window from the main window and checks how its 表示 checkboxes reach the
 * stored card set file and the viewer. The image test unticks one card, reads the file back
 * through Data.Csv, then steps the manual viewer to see that card skipped. The text test unticks
 * every card and expects the close to be refused with a message until one card is ticked again.
 * Each test starts from Data.Reset, which empties the per-user folder and puts the settings back
 * to their start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class CardListTests
    {
        static void Tick(Form f, int row, bool value)
        {
            // Only the cell value is set; the file checks that follow show the change stored with
            // no save step.
            Ui.Get<DataGridView>(f, "dataGridView1")["viewCheckColumn", row].Value = value;
        }

        [Fact]
        public void ImageCardList_UntickedCardIsStoredAndSkippedByTheViewer()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            Data.ImageSet("動物", "いぬ", "ねこ", "とり");
            CSetting.Instance.m_checkedImageCardSets = new List<string> { "動物" };
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "checkCardSetButton"), Ui.Then(f =>
                {
                    // Wholly on the screen, and centred on it: a window manager that centres it on the main
                    // window instead may put it above the screen, which Mono's Bounds do not show.
                    Rectangle screen = Screen.PrimaryScreen.Bounds;
                    Assert.True(screen.Contains(f.Bounds));
                    // The window's centre may be off the screen's centre by one pixel, for the
                    // rounding of odd widths.
                    Assert.InRange(f.Left + f.Width / 2 - screen.Width / 2, -1, 1);
                    var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.NotNull(grid["imageColumn", 0].Value);
                    Assert.Equal("ねこ", grid["textColumn", 1].Value);
                    Tick(f, 1, false);
                }));
                // Only ねこ's last field has become 0, so the tick is written to the file at once.
                Assert.Equal("1,Picture/1.png,いぬ,,1\n2,Picture/2.png,ねこ,,0\n3,Picture/3.png,とり,,1\n", Data.Csv("動物"));

                // 手動表示 then steps through the two shown cards only.
                var texts = new List<string>();
                Ui.Run(() => Ui.Click(main, "viewCardSetManualButton"), Ui.Then(v =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        texts.Add(Ui.Get<string>(v, "m_crntText"));
                        Ui.Click(v, "nextButton");
                    }
                }));
                // Three presses over the two shown cards wrap back to いぬ, and ねこ never appears.
                Assert.Equal(new List<string> { "いぬ", "とり", "いぬ" }, texts);
                main.Close();
            }
        }

        [Fact]
        public void TextCardList_UntickingAllIsRefused()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Data.TextSet("単語", "いぬ,dog,,1", "ねこ,cat,,0");
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "viewListMenuItem"), Ui.Then(f =>
                {
                    var grid = Ui.Get<DataGridView>(f, "dataGridView1");
                    Assert.Equal("cat", grid["text2Column", 1].Value);
                    Assert.Equal(false, grid["viewCheckColumn", 1].Value);
                    Tick(f, 0, false);
                    f.Close();
                    // With no card ticked the close is refused and the window stays; the file
                    // still has いぬ on, as the all-off state was never written.
                    Assert.True(f.Visible);
                    Assert.Equal("1,いぬ,dog,,1\n2,ねこ,cat,,0\n", Data.Csv("単語"));
                    Tick(f, 1, true);
                }), Ui.Answer(DialogResult.OK));
                Assert.Equal(new[] { Properties.Resources.StrCannotAllDisabled }, Ui.Messages.ToArray());
                // Once ねこ is ticked the close goes through, keeping いぬ off.
                Assert.Equal("1,いぬ,dog,,0\n2,ねこ,cat,,1\n", Data.Csv("単語"));
                main.Close();
            }
        }
    }
}
