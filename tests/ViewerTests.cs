/*
 * Exercises the text and image card viewers, both built directly and opened from the main form's
 * buttons and menu items. Each test first fills card sets through Data and the shared
 * CSetting.Instance, then either compares the built card list, written by Cards as
 * item-1-file-name/item-2, or drives the open viewer with keys and clicks and records the current
 * texts after each step. Auto-run tests poll with WaitFor while the viewer advances cards on its
 * own, and Count renders a paint handler into a bitmap to check what is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Turns each entry of the viewer's m_cards into "file/text", keeping only the file name of
        /// item 1 and writing "-" for a missing item, so a card with a picture path ending in 1.png
        /// and text いぬ reads "1.png/いぬ".
        /// </summary>
        static List<string> Cards(Form viewer)
        {
            var list = new List<string>();
            foreach (CCard c in Ui.Get<List<CCard>>(viewer, "m_cards"))
            {
                list.Add((c.GetItem1() == null ? "-" : Path.GetFileName(c.GetItem1())) + "/" + (c.GetItem2() ?? "-"));
            }
            return list;
        }

        /// <summary>Waits on the form's messages until the auto thread has shown a card.</summary>
        static void WaitFor(Func<bool> done)
        {
            // The loop ends when done is true or ten seconds pass; Application.DoEvents keeps the
            // form's messages moving so the viewer can update while the test waits, and the final
            // Assert turns a timeout into a failure.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        static void TextSets()
        {
            Data.Reset(CARD_TYPE.TEXT);
            // The expected lists below hold no b1 card, so the card whose last field is 0 stays
            // out of the view while those ending in 1 are shown.
            Data.TextSet("s1", "a1,a2,,1", "b1,b2,,0");
            Data.TextSet("s2", "c1,c2,,1");
            // Folders found on disk come in the file system's order, so the sets are listed.
            CSetting.Instance.m_textCardSets = new List<string> { "s1", "s2" };
            CSetting.Instance.m_checkedTextCardSets = new List<string> { "s1", "s2" };
        }

        [Fact]
        public void TextViewer_CardListByOrderAndRepeat()
        {
            TextSets();
            CSetting.Instance.m_textViewOrder = CSetting.ViewItemOrder.ITEM1_FIRST;
            CSetting.Instance.m_textRepeatCount = 2;
            using (var v = new CViewTextForm(new List<string> { "s1", "s2" }, 1000, false, false, CSetting.ViewItemOrder.ITEM1_FIRST))
            {
                // ITEM1_FIRST makes two steps per card, item 1 alone and then both, and a repeat
                // count of 2 puts a1's pair in twice before c1's pair from s2.
                Assert.Equal(new List<string> { "a1/-", "a1/a2", "a1/-", "a1/a2", "c1/-", "c1/c2", "c1/-", "c1/c2" }, Cards(v));
            }
            // Random and manual viewing show each card once.
            CSetting.Instance.m_textRandom = true;
            // With m_textRandom on, the list for s1 holds a1's two steps once, although
            // m_textRepeatCount is still 2.
            using (var v = new CViewTextForm(new List<string> { "s1" }, 1000, false, true, CSetting.ViewItemOrder.ITEM1_FIRST))
            {
                Assert.Equal(new List<string> { "a1/-", "a1/a2" }, Cards(v));
            }
        }

        /// <summary>Whether the 停止 button and the lower box lie inside the viewer's window.</summary>
        static bool Fits(Form v)
        {
            // Both bounds are checked against the client area, so a layout that pushes the button
            // or the lower box past the window's edge fails the test.
            return v.ClientRectangle.Contains(Ui.Get<Control>(v, "stopButton").Bounds) && v.ClientRectangle.Contains(Ui.Get<Control>(v, "pictureBox2").Bounds);
        }

        [Fact]
        public void TextViewer_ManualStepsWrapAndDrawWithTheTextSettings()
        {
            TextSets();
            CSetting.Instance.m_textColor1 = Color.Red.ToArgb();
            CSetting.Instance.m_textOutText2 = false;
            var shown = new List<string>();
            int red = 0;
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "viewManualMenuItem"), Ui.Then(v =>
                {
                    Assert.Equal(Color.FromArgb(CSetting.Instance.m_textBackColor).ToArgb(), v.BackColor.ToArgb());
                    Assert.True(Fits(v));
                    Action look = () => shown.Add(Ui.Get<string>(v, "m_crntText1") + "/" + Ui.Get<string>(v, "m_crntText2"));
                    look();
                    // From the first card, Left wraps back to the last card (c1/c2), next returns
                    // to a1/a2, Space moves forward again and prev goes back, giving the sequence
                    // checked after the form closes.
                    Ui.Call(v, "ProcessDialogKey", Keys.Left);
                    look();
                    Ui.Click(v, "nextButton");
                    look();
                    Ui.Call(v, "ProcessDialogKey", Keys.Space);
                    look();
                    Ui.Click(v, "prevButton");
                    look();
                    // Text 1 is drawn in its colour; text 2 is not drawn when it is switched off.
                    var box1 = Ui.Get<PictureBox>(v, "pictureBox1");
                    var box2 = Ui.Get<PictureBox>(v, "pictureBox2");
                    // The difference stays positive only if box 1 draws more red pixels than box
                    // 2, and the black count on box 2 looks for opaque black, which an untouched
                    // bitmap pixel never matches.
                    red = Count(box1, v, "PictureBox1_Paint", Color.Red) - Count(box2, v, "PictureBox2_Paint", Color.Red);
                    Assert.Equal(0, Count(box2, v, "PictureBox2_Paint", Color.Black));
                }));
                main.Close();
            }
            Assert.Equal(new List<string> { "a1/a2", "c1/c2", "a1/a2", "c1/c2", "a1/a2" }, shown);
            Assert.True(red > 0);
        }

        /// <summary>Pixels of a colour that the viewer's paint handler draws into a box-sized bitmap.</summary>
        internal static int Count(PictureBox box, Form v, string paint, Color color)
        {
            // A new Bitmap starts with every pixel zero, that is fully transparent, so only pixels
            // the handler paints can equal an opaque colour.
            using (var bmp = new Bitmap(box.Width, box.Height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    // The handler is invoked directly with a Graphics on the bitmap and a clip
                    // rectangle covering the whole box.
                    Ui.Call(v, paint, box, new PaintEventArgs(g, new Rectangle(Point.Empty, box.Size)));
                }
                int n = 0;
                // Only every second column and row is sampled, so a 100×50 box tests 50×25 = 1250
                // pixels; callers compare the result only with zero or with another count taken
                // the same way.
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) n++;
                return n;
            }
        }

        [Fact]
        public void TextViewer_AutoRunShowsCardsAndStops()
        {
            TextSets();
            CSetting.Instance.m_textIntervalValue = 100;
            // A set, since the same text is read many times while polling.
            var shown = new HashSet<string>();
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "viewCardSetAutoButton"), v =>
                {
                    // In auto mode the next button must already be hidden before any waiting.
                    Assert.False(Ui.Get<Button>(v, "nextButton").Visible);
                    WaitFor(() =>
                    {
                        shown.Add(Ui.Get<string>(v, "m_crntText1"));
                        // Polling stops once the first text of both sets has been seen, a1 from s1
                        // and c1 from s2.
                        return shown.Contains("a1") && shown.Contains("c1");
                    });
                    Ui.Click(v, "stopButton");
                });
                // After 停止 the main form must still be visible.
                Assert.True(main.Visible);
                main.Close();
            }
        }

        static void ImageSets()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            // The dash before ねこ marks the card that none of the expected lists show.
            Data.ImageSet("p1", "いぬ", "-ねこ");
            Data.ImageSet("p2", "とり");
            CSetting.Instance.m_imageCardSets = new List<string> { "p1", "p2" };
            CSetting.Instance.m_checkedImageCardSets = new List<string> { "p1", "p2" };
        }

        [Fact]
        public void ImageViewer_CardListByOrderAndRepeat()
        {
            ImageSets();
            CSetting.Instance.m_repeatCount = 2;
            var sets = new List<string> { "p1", "p2" };
            using (var v = new CViewForm(sets, 1000, false, false, CSetting.ViewItemOrder.SAME_TIME))
            {
                // SAME_TIME gives one step per card with picture and text together, and repeat 2
                // doubles each step.
                Assert.Equal(new List<string> { "1.png/いぬ", "1.png/いぬ", "1.png/とり", "1.png/とり" }, Cards(v));
            }
            CSetting.Instance.m_viewOrder = CSetting.ViewItemOrder.ITEM1_FIRST;
            // Built from the set list alone, the viewer follows m_viewOrder: ITEM1_FIRST yields
            // the picture alone and then picture with text, and the expected list holds each card
            // once although m_repeatCount is still 2.
            using (var v = new CViewForm(sets))
            {
                Assert.Equal(new List<string> { "1.png/-", "1.png/いぬ", "1.png/-", "1.png/とり" }, Cards(v));
            }
            CSetting.Instance.m_viewOrder = CSetting.ViewItemOrder.ITEM2_FIRST;
            using (var v = new CViewForm(sets))
            {
                // ITEM2_FIRST reverses the steps: text alone, then picture with text.
                Assert.Equal(new List<string> { "-/いぬ", "1.png/いぬ", "-/とり", "1.png/とり" }, Cards(v));
            }
        }

        [Fact]
        public void ImageViewer_ManualStepsWrapWithPictureAndText()
        {
            ImageSets();
            var shown = new List<string>();
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "viewManualMenuItem"), Ui.Then(v =>
                {
                    Assert.True(Fits(v));
                    // Each entry records the current picture's width and text.
                    Action look = () => shown.Add(Ui.Get<Bitmap>(v, "m_crntBmp").Width + "/" + Ui.Get<string>(v, "m_crntText"));
                    look();
                    // Left from いぬ wraps back to とり, Right returns to いぬ, and two clicks of next
                    // go to とり and wrap round to いぬ.
                    Ui.Call(v, "ProcessDialogKey", Keys.Left);
                    look();
                    Ui.Call(v, "ProcessDialogKey", Keys.Right);
                    look();
                    Ui.Click(v, "nextButton");
                    look();
                    Ui.Click(v, "nextButton");
                    look();
                    // Painting box 1 for the current card must produce SteelBlue pixels.
                    Assert.True(ViewerTests.Count(Ui.Get<PictureBox>(v, "pictureBox1"), v, "PictureBox1_Paint", Color.SteelBlue) > 0);
                }));
                main.Close();
            }
            // p1's second card is disabled; the picture of card 1 is 41 pixels wide.
            Assert.Equal(new List<string> { "41/いぬ", "41/とり", "41/いぬ", "41/とり", "41/いぬ" }, shown);
        }

        [Fact]
        public void ImageViewer_AutoRunShowsCardsAndStops()
        {
            ImageSets();
            CSetting.Instance.m_intervalValue = 100;
            var shown = new HashSet<string>();
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "viewAutoMenuItem"), v =>
                {
                    WaitFor(() =>
                    {
                        // Polling stops once both いぬ from p1 and とり from p2 have appeared.
                        shown.Add(Ui.Get<string>(v, "m_crntText"));
                        return shown.Contains("いぬ") && shown.Contains("とり");
                    });
                    Ui.Click(v, "stopButton");
                    // A repaint after 停止 must not meet the freed picture.
                    Count(Ui.Get<PictureBox>(v, "pictureBox1"), v, "PictureBox1_Paint", Color.SteelBlue);
                });
                main.Close();
            }
        }
    }
}
