/*
 * Holds the display settings as one shared instance and persists them as XML through
 * XmlSerializer, which writes every public field. The settings come in two sets, m_view and
 * related fields for image cards and m_text fields for text cards, and m_cardType chooses which
 * card-set list GetCardSetList and SetCardSetList work on. initSetting fills in defaults at
 * construction and again when Load fails, so after any Load the instance holds either file values
 * or defaults. Load copies the timing fields only when CCommon.m_operation is FULL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ImageFlashProject {
    public sealed class CSetting {
        /// <summary>
        /// Created once when the class is initialized; the private constructor means every caller
        /// shares this object through Instance.
        /// </summary>
        private static readonly CSetting m_instance = new CSetting();

        public enum ViewSizeType {
            SMALL,
            MEDIUM,
            LARGE,
            MAX
        };

        // 表示順設定。　ITEM1_FIRST(アイテム表示)、ITEM2_FIRST(答え表示)、SAME_TIME(同時表示)
        public enum ViewItemOrder { ITEM1_FIRST, ITEM2_FIRST, SAME_TIME };

        /// <summary>
        /// Each member carries its own integer value; initSetting casts INTERVAL2 to get 1000 for
        /// m_intervalValue, and INTERVAL6 is 0.
        /// </summary>
        public enum ViewInterval { INTERVAL1 = 1500, INTERVAL2 = 1000, INTERVAL3 = 700, INTERVAL4 = 500, INTERVAL5 = 300, INTERVAL6 = 0 };

        public CARD_TYPE m_cardType;
        /// <summary>
        /// Card-set lists per card type; the m_checked lists are kept and persisted alongside them,
        /// but GetCardSetList does not read them.
        /// </summary>
        public List<string> m_imageCardSets;
        public List<string> m_checkedImageCardSets;
        public List<string> m_textCardSets;
        public List<string> m_checkedTextCardSets;
        public ViewInterval m_intervalType;
        public int m_intervalValue;
        public bool m_soundSync;
        public int m_repeatCount;
        public bool m_random;
        public bool m_outText;
        public bool m_outSound;
        public ViewSizeType m_viewSizeType;
        /// <summary>
        /// Colors are kept as ARGB integers from Color.ToArgb, and readers turn them back with
        /// Color.FromArgb, as CViewFormCommon.LoadForm does for the back colors.
        /// </summary>
        public int m_viewBackColor;
        public int m_viewTextColor;
        public string m_viewFontName;
        public float m_viewFontSize;
        public FontStyle m_viewFontStyle;
        public ViewItemOrder m_viewOrder;
        // LearnText
        public ViewInterval m_textIntervalType;
        public int m_textIntervalValue;
        public bool m_textSoundSync;
        public int m_textRepeatCount;
        public bool m_textRandom;
        public bool m_textOutText1;
        public bool m_textOutText2;
        public bool m_textOutSound;
        public int m_textBackColor;
        public int m_textColor1;
        public int m_textColor2;
        public string m_textFontName1;
        public float m_textFontSize1;
        public FontStyle m_textFontStyle1;
        public string m_textFontName2;
        public float m_textFontSize2;
        public FontStyle m_textFontStyle2;
        public ViewItemOrder m_textViewOrder;

        private CSetting() {
            initSetting();
        }

        public static CSetting Instance {
            get { return m_instance; }
        }

        /// <summary>
        /// Restores every field to its default, including fresh empty card-set lists. Load calls it
        /// on failure, so a partly read file leaves no mix of old and new values.
        /// </summary>
        private void initSetting() {
            m_cardType = CARD_TYPE.IMAGE;
            m_imageCardSets = new List<string>();
            m_checkedImageCardSets = new List<string>();
            m_textCardSets = new List<string>();
            m_checkedTextCardSets = new List<string>();
            m_intervalType = ViewInterval.INTERVAL2;
            m_intervalValue = (int)m_intervalType;
            m_soundSync = false;
            m_repeatCount = 1;
            m_random = false;
            m_outText = true;
            m_outSound = true;
            m_viewSizeType = ViewSizeType.MEDIUM;
            m_viewBackColor = Color.LightGray.ToArgb();
            m_viewTextColor = Color.Black.ToArgb();
            m_viewFontName = "MSゴシック";
            m_viewFontSize = 36;
            m_viewFontStyle = FontStyle.Bold;
            m_viewOrder = ViewItemOrder.SAME_TIME;
            // LearnText
            m_textIntervalType = ViewInterval.INTERVAL2;
            m_textIntervalValue = (int)m_intervalType;
            m_textSoundSync = false;
            m_textRepeatCount = 1;
            m_textRandom = false;
            m_textOutText1 = true;
            m_textOutText2 = true;
            m_textOutSound = true;
            m_textBackColor = Color.LightGray.ToArgb();
            m_textColor1 = Color.Black.ToArgb();
            m_textColor2 = Color.Black.ToArgb();
            m_textFontName1 = "MSゴシック";
            m_textFontSize1 = 36;
            m_textFontStyle1 = FontStyle.Bold;
            m_textFontName2 = "MSゴシック";
            m_textFontSize2 = 36;
            m_textFontStyle2 = FontStyle.Bold;
            m_textViewOrder = ViewItemOrder.SAME_TIME;
        }

        /// <summary>
        /// Picks the image or text card-set list by m_cardType, where every type other than IMAGE
        /// uses the text list, and returns what CCommon.CreateCardSetList builds from it.
        /// </summary>
        public List<String> GetCardSetList() {
            List<string> ret;
            switch ( CSetting.Instance.m_cardType ) {
            case CARD_TYPE.IMAGE:
                ret = CCommon.CreateCardSetList( CSetting.Instance.m_imageCardSets );
                break;
            default:
                ret = CCommon.CreateCardSetList( CSetting.Instance.m_textCardSets );
                break;
            }
            return ret;
        }

        /// <summary>
        /// Stores the given list object itself into the list chosen by m_cardType, so later changes
        /// made by the caller show up in the settings and in what Save writes.
        /// </summary>
        public void SetCardSetList( List<string> cardSets ) {
            switch ( CSetting.Instance.m_cardType ) {
            case CARD_TYPE.IMAGE:
                m_imageCardSets = cardSets;
                break;
            default:
                m_textCardSets = cardSets;
                break;
            }
        }

        /// <summary>
        /// Returns at once when the file does not exist, leaving the current values. Otherwise the
        /// file is deserialized into a separate CSetting and its fields are copied into this
        /// instance one by one, so any new field must also be added here to be loaded.
        /// </summary>
        public void Load( String xmlFileName ) {
            if ( !File.Exists( xmlFileName ) ) {
                return;
            }
            FileStream fs = null;
            try {
                XmlSerializer s = new XmlSerializer( typeof( CSetting ) );
                fs = new FileStream( xmlFileName, FileMode.Open, FileAccess.Read );
                CSetting ret = ( CSetting )s.Deserialize( fs );
                m_cardType = ret.m_cardType;
                m_imageCardSets = ret.m_imageCardSets;
                m_checkedImageCardSets = ret.m_checkedImageCardSets;
                m_textCardSets = ret.m_textCardSets;
                m_checkedTextCardSets = ret.m_checkedTextCardSets;

                // Interval, sound sync, repeat count and random order are taken from the file only
                // in FULL operation; otherwise the values already held here are kept, which are
                // the defaults unless they were changed earlier.
                if ( CCommon.m_operation == OPERATION_TYPE.FULL ) {
                    m_intervalType = ret.m_intervalType;
                    m_intervalValue = ret.m_intervalValue;
                    m_soundSync = ret.m_soundSync;
                    m_repeatCount = ret.m_repeatCount;
                    m_random = ret.m_random;
                }
                m_outText = ret.m_outText;
                m_outSound = ret.m_outSound;
                m_viewSizeType = ret.m_viewSizeType;
                m_viewBackColor = ret.m_viewBackColor;
                m_viewTextColor = ret.m_viewTextColor;
                m_viewFontName = ret.m_viewFontName;
                m_viewFontSize = ret.m_viewFontSize;
                m_viewFontStyle = ret.m_viewFontStyle;
                m_viewOrder = ret.m_viewOrder;
                // The same rule applies to the timing fields for text cards.
                if ( CCommon.m_operation == OPERATION_TYPE.FULL ) {
                    // LearnText
                    m_textIntervalType = ret.m_textIntervalType;
                    m_textIntervalValue = ret.m_textIntervalValue;
                    m_textSoundSync = ret.m_textSoundSync;
                    m_textRepeatCount = ret.m_textRepeatCount;
                    m_textRandom = ret.m_textRandom;
                }
                m_textOutText1 = ret.m_textOutText1;
                m_textOutText2 = ret.m_textOutText2;
                m_textOutSound = ret.m_textOutSound;
                m_textBackColor = ret.m_textBackColor;
                m_textColor1 = ret.m_textColor1;
                m_textColor2 = ret.m_textColor2;
                m_textFontName1 = ret.m_textFontName1;
                m_textFontSize1 = ret.m_textFontSize1;
                m_textFontStyle1 = ret.m_textFontStyle1;
                m_textFontName2 = ret.m_textFontName2;
                m_textFontSize2 = ret.m_textFontSize2;
                m_textFontStyle2 = ret.m_textFontStyle2;
                m_textViewOrder = ret.m_textViewOrder;
            }
            catch ( Exception ) {
                // Any failure, from opening the file to a bad XML body, resets all settings to
                // defaults, including fields already copied above.
                initSetting();
                return;
            }
            finally {
                if ( fs != null ) {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Writes every public field; FileMode.Create replaces any existing file.
        /// </summary>
        public void Save( String xmlFileName ) {
            XmlSerializer s = new XmlSerializer( typeof( CSetting ) );
            FileStream fs = new FileStream( xmlFileName, FileMode.Create );
            s.Serialize( fs, this );
            fs.Close();
        }
    }
}
