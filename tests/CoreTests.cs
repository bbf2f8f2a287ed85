/*
 * Checks, without windows, the rules the program's jobs rest on: card set files survive a write
 * and read, broken files fail with a given message, image cards need their pictures, the display
 * orders split cards into steps, the set list keeps its saved order, pictures scale to fit a box,
 * and a copied page takes its files folder along.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;

namespace ImageFlashProject.Tests
{
    /// <summary>The rules that every job rests on: the card set file, the division of cards, the set list, pictures and pages.</summary>
    public class CoreTests
    {
        /// <summary>
        /// Flattens a set into space-separated "id:item1/item2/sound/enabled" entries with '-' for
        /// null, so a null field differs from an empty one; Add takes id, item1, sound, item2,
        /// enabled, so (2, "q2", null, "a2", false) gives "2:q2/a2/-/0".
        /// </summary>
        static string Texts(CCardSet set)
        {
            var parts = new List<string>();
            for (int i = 0; i < set.GetCount(); i++)
                parts.Add(set.GetCardID(i) + ":" + (set.GetItem1(i) ?? "-") + "/" + (set.GetItem2(i) ?? "-") + "/" + (set.GetSound(i) ?? "-") + "/" + (set.GetEnabled(i) ? 1 : 0));
            return string.Join(" ", parts);
        }

        [Fact]
        public void CardSet_WriteThenReadKeepsEveryField()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Directory.CreateDirectory(CCommon.GetSoundDataDirFullPath("往復"));
            // The sound must exist on disk, since reading fails on a listed sound with no file.
            Data.Wav(CCommon.GetSoundDataFileFullPath("往復", "2.wav"), 10);
            var set = new CCardSet();
            set.Add(1, "あ", null, "い", true);
            set.Add(2, "う", CCommon.GetSoundDataFilePath("2.wav"), "", false);
            // A comma or a double quote in a text stays inside its field.
            set.Add(3, "え,お", null, "\"か\" と き", true);
            set.WriteCardSet("往復");

            var back = new CCardSet();
            back.ReadCardSet("往復");
            // Card 2's empty item2 comes back empty, not null, and its sound keeps the relative
            // path under Sound.
            Assert.Equal("1:あ/い/-/1 2:う//Sound" + Path.DirectorySeparatorChar + "2.wav/0 3:え,お/\"か\" と き/-/1", Texts(back));
            // Read IDs are taken, so a new card gets the next free one.
            Assert.Equal(4, back.GetNewCardID());
        }

        /// <summary>
        /// An empty id, a non-numeric id and an empty first text are format errors; a repeated id 5
        /// and a sound with no file each name that value in their message.
        /// </summary>
        [Theory]
        [InlineData(",a", "format")]
        [InlineData("x,a", "format")]
        [InlineData("1,", "format")]
        [InlineData("5,a\n5,b", "duplicate")]
        [InlineData("1,a,b,Sound/none.wav", "sound")]
        public void CardSet_FormatErrors(string csv, string error)
        {
            Data.Reset(CARD_TYPE.TEXT);
            Directory.CreateDirectory(CCommon.GetDataDirFullPath("壊れ"));
            File.WriteAllText(CCommon.GetCardSetFileFullPath("壊れ"), csv.Replace("/", Path.DirectorySeparatorChar.ToString()), Encoding.GetEncoding("Shift_JIS"));
            var ex = Assert.Throws<Exception>(() => new CCardSet().ReadCardSet("壊れ"));
            string expected = error == "format" ? Properties.Resources.StrCardSetFormatError
                            : error == "duplicate" ? string.Format(Properties.Resources.StrDuplicateCardId, 5)
                            : string.Format(Properties.Resources.StrSoundFileNotFound, "Sound" + Path.DirectorySeparatorChar + "none.wav");
            Assert.Equal(expected, ex.Message);
        }

        [Fact]
        public void CardSet_ImageCardsNeedTheirPicture_FlagsAndMissingFields()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            Data.ImageSet("絵", "a");
            Data.Wav(CCommon.GetSoundDataFileFullPath("絵", "1.wav"), 10);
            // Row 4 as the program writes it on Windows: its paths are found on every system.
            File.AppendAllText(CCommon.GetCardSetFileFullPath("絵"), "2,Picture" + Path.DirectorySeparatorChar + "1.png\n3,Picture" + Path.DirectorySeparatorChar + "1.png,c,,no\n4,Picture\\1.png,w,Sound\\1.wav,1\n");
            var set = new CCardSet();
            set.ReadCardSet("絵");
            // Row 2 has no text, so item2 reads as null; the missing and the "no" enabled fields
            // both read as enabled; row 4's backslash paths are read too.
            Assert.Equal("1:Picture/1.png/a/-/1 2:Picture/1.png/-/-/1 3:Picture/1.png/c/-/1 4:Picture/1.png/w/Sound/1.wav/1", Texts(set).Replace(Path.DirectorySeparatorChar, '/').Replace('\\', '/'));

            File.AppendAllText(CCommon.GetCardSetFileFullPath("絵"), "5,Picture" + Path.DirectorySeparatorChar + "9.png\n");
            // One card with a missing picture makes the whole read throw, naming that path.
            var ex = Assert.Throws<Exception>(() => new CCardSet().ReadCardSet("絵"));
            Assert.Equal(string.Format(Properties.Resources.StrPictureFileNotFound, "Picture" + Path.DirectorySeparatorChar + "9.png"), ex.Message);
        }

        static CCardSet TwoCards()
        {
            var set = new CCardSet();
            set.Add(1, "q1", "s1", "a1", true);
            set.Add(2, "q2", null, "a2", false);
            return set;
        }

        static string Divided(bool text, CSetting.ViewItemOrder order)
        {
            var set = TwoCards();
            if (text)
            {
                CSetting.Instance.m_textViewOrder = order;
                set.DivideTextCard();
            }
            else
            {
                CSetting.Instance.m_viewOrder = order;
                set.DivideImageCard();
            }
            return Texts(set);
        }

        [Fact]
        public void Divide_EachOrderGivesTwoStepsPerCard()
        {
            // With a first-item order each card becomes two steps with its id and flag. Image
            // cards carry the sound on the step where item2 first shows, text cards where item1
            // first shows, and a text card shown ITEM2_FIRST swaps its items, as in "1:a1/-/-/1
            // 1:a1/q1/s1/1".
            Assert.Equal("1:q1/a1/s1/1 2:q2/a2/-/0", Divided(false, CSetting.ViewItemOrder.SAME_TIME));
            Assert.Equal("1:q1/-/-/1 1:q1/a1/s1/1 2:q2/-/-/0 2:q2/a2/-/0", Divided(false, CSetting.ViewItemOrder.ITEM1_FIRST));
            Assert.Equal("1:-/a1/s1/1 1:q1/a1/-/1 2:-/a2/-/0 2:q2/a2/-/0", Divided(false, CSetting.ViewItemOrder.ITEM2_FIRST));
            Assert.Equal("1:q1/-/s1/1 1:q1/a1/-/1 2:q2/-/-/0 2:q2/a2/-/0", Divided(true, CSetting.ViewItemOrder.ITEM1_FIRST));
            Assert.Equal("1:a1/-/-/1 1:a1/q1/s1/1 2:a2/-/-/0 2:a2/q2/-/0", Divided(true, CSetting.ViewItemOrder.ITEM2_FIRST));
        }

        [Fact]
        public void CardSetList_KeepsOrderDropsGoneSetsAppendsNewFolders()
        {
            Data.Reset(CARD_TYPE.TEXT);
            Data.TextSet("b", "x,y");
            Data.TextSet("a", "x,y");
            Data.TextSet("new", "x,y");
            Directory.CreateDirectory(CCommon.GetDataDirFullPath("no-csv"));
            // Of the saved b, gone, a: b and a keep their places, gone is dropped, new is
            // appended, and no-csv, a folder without a card set file, is left out.
            var list = CCommon.CreateCardSetList(new List<string> { "b", "gone", "a" });
            Assert.Equal(new List<string> { "b", "a", "new" }, list);
        }

        [Fact]
        public void ZoomImage_FitsTheBoxKeepingTheAspect()
        {
            // Each picture scales by the smaller of the two box ratios: 400x300 takes 0.5 for
            // 200x150, 100x400 takes 0.5 for 50x200, and 50x25 is enlarged by 4, not 8, to
            // 200x100.
            using (var wide = new Bitmap(400, 300))
            using (var z = CCommon.ZoomImage(wide, 200, 200)) Assert.Equal(new Size(200, 150), z.Size);
            using (var tall = new Bitmap(100, 400))
            using (var z = CCommon.ZoomImage(tall, 200, 200)) Assert.Equal(new Size(50, 200), z.Size);
            using (var small = new Bitmap(50, 25))
            using (var z = CCommon.ZoomImage(small, 200, 200)) Assert.Equal(new Size(200, 100), z.Size);
        }

        [Fact]
        public void CopyHtml_RenamesTheFilesFolderInPageAndOnDisk()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            string src = Data.Temp("page.htm");
            Directory.CreateDirectory(Data.Temp("page.files"));
            File.WriteAllText(Data.Temp("page.files/img.png"), "png");
            // Only the exact page.files reference is renamed; pageXfiles stays as written.
            File.WriteAllText(src, "<img src=\"page.files/img.png\"><a href=\"pageXfiles\">", Encoding.GetEncoding("Shift_JIS"));
            string dst = Data.Temp("7.htm");

            CCommon.CopyHtml(src, dst);

            Assert.Equal("<img src=\"7.files/img.png\"><a href=\"pageXfiles\">", File.ReadAllText(dst, Encoding.GetEncoding("Shift_JIS")).TrimEnd());
            Assert.Equal("png", File.ReadAllText(Data.Temp("7.files/img.png")));
            Assert.Equal(Data.Temp("7.files"), CCommon.GetHtmlDirFullPath(dst));
        }
    }
}
