/*
 * Opens the view settings from the main window's menu and drives their fields by name, for image
 * cards and for text cards. Each invalid value is followed by a close attempt that must be
 * refused, and each refusal raises one message box. OpenSettings therefore queues one OK answer
 * per expected refusal, after the settings form's own steps. The stored values are then read from
 * CSetting, and a theory checks that restricted operation modes disable the timing controls.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ImageFlashProject.Tests
{
    public class SettingsTests
    {
        static void Set(Form f, string box, string text)
        {
            Ui.Get<TextBox>(f, box).Text = text;
        }

        /// <summary>
        /// Some field names hold radio buttons and others check boxes, so the type is tested at run
        /// time. Any other control type fails the cast.
        /// </summary>
        static void Check(Form f, string field, bool value)
        {
            object c = Ui.Get<object>(f, field);
            if (c is RadioButton) ((RadioButton)c).Checked = value; else ((CheckBox)c).Checked = value;
        }

        /// <summary>Closing is refused: the form stays open.</summary>
        static void CloseRefused(Form f)
        {
            f.Close();
            Assert.True(f.Visible);
        }

        /// <summary>
        /// The steps run on the settings form itself. The refusals count must equal the number of
        /// message boxes the steps cause. Ui.Run fails when queued answers go unused, and it closes
        /// any extra box without an answer.
        /// </summary>
        static void OpenSettings(Action<Form> steps, int refusals)
        {
            var answers = new System.Collections.Generic.List<Action<Form>> { steps };
            for (int i = 0; i < refusals; i++) answers.Add(Ui.Answer(DialogResult.OK));
            using (var main = new CMainForm())
            {
                main.Show();
                Ui.Run(() => Ui.Click(main, "optionViewMenuItem"), answers.ToArray());
                main.Close();
            }
        }

        [Fact]
        public void ImageSettings_StoredOnClose_AfterTheRefusals()
        {
            Data.Reset(CARD_TYPE.IMAGE);
            OpenSettings(f =>
            {
                Check(f, "radioViewSpeed6", true);
                // Six refusals follow, each with its own message in this order. An empty interval
                // gives the unset message; 0.0 and a lone point give the range message. For the
                // repeat count, empty gives the unset message, and 0 and x give the range message.
                Set(f, "intervalBox", "");
                CloseRefused(f);
                Set(f, "intervalBox", "0.0");
                CloseRefused(f);
                // A point alone, or pasted letters, is out of range too.
                Set(f, "intervalBox", ".");
                CloseRefused(f);
                // The interval is typed in seconds and is expected to be stored as 2500, in
                // milliseconds.
                Set(f, "intervalBox", "2.5");
                Set(f, "repeatBox", "");
                CloseRefused(f);
                Set(f, "repeatBox", "0");
                CloseRefused(f);
                Set(f, "repeatBox", "x");
                CloseRefused(f);
                Set(f, "repeatBox", "3");
                Check(f, "checkRandom", true);
                Check(f, "checkText", false);
                Check(f, "radioViewOrder2", true);
                Check(f, "radioImageSizeSmall", true);
                // Pressing button1 with every value valid adds no message, since all six expected
                // messages are refusals.
                Ui.Click(f, "button1");
            }, 6);
            // The bounds are passed as strings. The interval range is shown with one decimal, 0.1
            // and 99.0, and the repeat range as the whole numbers 1 and 99.
            string intervalRange = string.Format(Properties.Resources.StrViewIntervalRangeError, "0.1", "99.0");
            string repeatRange = string.Format(Properties.Resources.StrViewRepeatRangeError, "1", "99");
            Assert.Equal(new[] { Properties.Resources.StrUnsetViewInterval, intervalRange, intervalRange,
                                 Properties.Resources.StrUnsetViewRepeat, repeatRange, repeatRange }, Ui.Messages.ToArray());
            Assert.Equal(2500, CSetting.Instance.m_intervalValue);
            Assert.Equal(3, CSetting.Instance.m_repeatCount);
            Assert.True(CSetting.Instance.m_random);
            Assert.False(CSetting.Instance.m_outText);
            Assert.Equal(CSetting.ViewItemOrder.ITEM2_FIRST, CSetting.Instance.m_viewOrder);
            Assert.Equal(CSetting.ViewSizeType.SMALL, CSetting.Instance.m_viewSizeType);
        }

        [Fact]
        public void TextSettings_NoTextShownIsRefused_ValuesStored()
        {
            Data.Reset(CARD_TYPE.TEXT);
            OpenSettings(f =>
            {
                Check(f, "radioViewSpeed6", true);
                Set(f, "intervalBox", ".");
                CloseRefused(f);
                Set(f, "intervalBox", "2.0");
                // A negative repeat count falls outside 1 to 99, as 0 does.
                Set(f, "repeatBox", "-1");
                CloseRefused(f);
                Set(f, "repeatBox", "4");
                Check(f, "checkText1", false);
                Check(f, "checkText2", false);
                // Turning off both texts is refused with its own message. Turning text 2 back on
                // is enough for the close to go through.
                CloseRefused(f);
                Check(f, "checkText2", true);
                Check(f, "radioViewTextOrder1", true);
                Ui.Click(f, "button1");
            }, 3);
            Assert.Equal(new[] { string.Format(Properties.Resources.StrViewIntervalRangeError, "0.1", "99.0"),
                                 string.Format(Properties.Resources.StrViewRepeatRangeError, "1", "99"), Properties.Resources.StrNoOutText }, Ui.Messages.ToArray());
            // 2.0 seconds is stored as 2000 in the separate text-card interval, not in
            // m_intervalValue.
            Assert.Equal(2000, CSetting.Instance.m_textIntervalValue);
            Assert.False(CSetting.Instance.m_textOutText1);
            Assert.True(CSetting.Instance.m_textOutText2);
            Assert.Equal(4, CSetting.Instance.m_textRepeatCount);
            Assert.Equal(CSetting.ViewItemOrder.ITEM1_FIRST, CSetting.Instance.m_textViewOrder);

            // With both texts on, the stored order is the one shown when the settings open again.
            CSetting.Instance.m_textOutText1 = true;
            OpenSettings(f => Ui.Click(f, "button1"), 0);
            Assert.Equal(CSetting.ViewItemOrder.ITEM1_FIRST, CSetting.Instance.m_textViewOrder);
        }

        [Theory]
        [InlineData(CARD_TYPE.IMAGE, OPERATION_TYPE.SIMPLE)]
        [InlineData(CARD_TYPE.TEXT, OPERATION_TYPE.LITE)]
        public void RestrictedOperation_LocksTheTimings(CARD_TYPE type, OPERATION_TYPE operation)
        {
            Data.Reset(type, operation);
            // Each case checks only that the speed, interval, random and repeat controls are
            // disabled. Ui.Then then closes the form, and no refusal is expected.
            OpenSettings(Ui.Then(f =>
            {
                Assert.False(Ui.Get<RadioButton>(f, "radioViewSpeed1").Enabled);
                Assert.False(Ui.Get<TextBox>(f, "intervalBox").Enabled);
                Assert.False(Ui.Get<CheckBox>(f, "checkRandom").Enabled);
                Assert.False(Ui.Get<TextBox>(f, "repeatBox").Enabled);
            }), 0);
        }
    }
}
