/*
 * Keeps a list of cards that is loaded from and saved to a Shift_JIS comma-separated file, one
 * card per row with an ID, a first item, a second item, a sound name and an enabled flag. The file
 * path comes from the set's name, and image and sound paths are resolved against that name too, so
 * the name has to be set before any path is asked for. A table of used IDs sits beside the list.
 * Reading and Add mark IDs in it, GetNewCardID hands out the lowest free one and FreeCardID
 * releases one. The divide methods rebuild the list so that each card is shown as two consecutive
 * cards sharing one ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace ImageFlashProject
{
    public class CCardSet
    {
        public CCardSet()
        {
            // One flag per possible ID, indexed by the ID itself, so the array is one longer than
            // CARD_ID_MAX; slot 0 is never handed out by GetNewCardID.
            m_cardIDUsed = new bool[CCard.CARD_ID_MAX + 1];
            this.Clear();
        }

        /// <summary>
        /// Resets the name, path, list and every ID flag; the flag array itself is kept and cleared
        /// rather than allocated again.
        /// </summary>
        public void Clear()
        {
            m_name = null;
            m_fileName = null;
            m_cards.Clear();
            for (int i = 0; i <= CCard.CARD_ID_MAX; i++)
            {
                m_cardIDUsed[i] = false;
            }
        }

        public void SetName(string name)
        {
            m_name = name;
        }

        public int GetCardID(int idx)
        {
            return m_cards[idx].GetCardID();
        }

        /// <summary>
        /// The path is built from the card's first item and the set name, so the name should be set
        /// first, as ReadCardSet does before reading.
        /// </summary>
        public string GetImageFullPath(int idx)
        {
            return m_cards[idx].GetItem1FullPath(m_name);
        }

        public string GetItem1(int idx)
        {
            return m_cards[idx].GetItem1();
        }

        public string GetSoundFullPath(int idx)
        {
            return m_cards[idx].GetSoundFullPath(m_name);
        }

        public string GetSound(int idx)
        {
            return m_cards[idx].GetSound();
        }

        public void SetSound(int idx, string name)
        {
            m_cards[idx].SetSound(name);
        }

        public string GetItem2(int idx)
        {
            return m_cards[idx].GetItem2();
        }

        /// <summary>
        /// Stores the text as the card's second item.
        /// </summary>
        public void SetText(int idx, string text)
        {
            m_cards[idx].SetItem2(text);
        }

        public bool GetEnabled(int idx)
        {
            return m_cards[idx].GetEnabled();
        }

        public void SetEnabled(int idx, bool enabled)
        {
            m_cards[idx].SetEnabled(enabled);
        }

        public int GetCount()
        {
            return m_cards.Count;
        }

        /// <summary>
        /// Scans from 1 upward and claims the first free ID, marking it used at once; with IDs 1
        /// and 2 taken and 3 free it returns 3. Returns -1 when every ID from 1 to CARD_ID_MAX is
        /// taken.
        /// </summary>
        public int GetNewCardID()
        {
            for (int i = 1; i <= CCard.CARD_ID_MAX; i++)
            {
                if (m_cardIDUsed[i] == false)
                {
                    m_cardIDUsed[i] = true;
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Clears only the flag and leaves the list alone, so freeing an ID still held by a card
        /// lets GetNewCardID hand it out again.
        /// </summary>
        public void FreeCardID(int id)
        {
            m_cardIDUsed[id] = false;
        }

        /// <summary>
        /// The name is stored before reading because the image and sound checks in ReadCardSetFile
        /// build their paths from it.
        /// </summary>
        public void ReadCardSet(string name)
        {
            m_name = name;
            m_fileName = CCommon.GetCardSetFileFullPath(name);
            ReadCardSetFile(m_fileName);
        }

        /// <summary>
        /// Cards are appended to the current list and IDs marked in the current flags, with nothing
        /// cleared first, so reading into a non-empty set also checks new IDs against the existing
        /// ones. A bad row throws with a message from the resources, and rows read before it stay
        /// in the list.
        /// </summary>
        public void ReadCardSetFile(string fileName)
        {
            string[] fields;
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            using (TextFieldParser parser = new TextFieldParser(fileName, sjisEnc))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");

                int idx;
                CCard card;

                while (!parser.EndOfData)
                {
                    fields = parser.ReadFields();
                    card = new CCard();
                    // The card goes into the list before it is checked because the path lookups
                    // below reach it by index through m_cards, and idx is that index.
                    m_cards.Add(card);
                    idx = m_cards.Count - 1;

                    if (fields[0] == "")
                    {
                        string msg = Properties.Resources.StrCardSetFormatError;
                        throw new Exception(msg);
                    }
                    // Text that is not a valid integer is turned into the same format error as an
                    // empty ID.
                    try
                    {
                        card.SetCardID(Convert.ToInt32(fields[0]));
                    }
                    catch (Exception)
                    {
                        string msg = Properties.Resources.StrCardSetFormatError;
                        throw new Exception(msg);
                    }
                    // An ID seen earlier in this file, or already in the set, is rejected with the
                    // ID in the message.
                    if (m_cardIDUsed[card.GetCardID()])
                    {
                        string msg = Properties.Resources.StrDuplicateCardId;
                        msg = String.Format(msg, card.GetCardID());
                        throw new Exception(msg);
                    }
                    m_cardIDUsed[card.GetCardID()] = true;

                    if (fields.Length < 2 || fields[1] == "")
                    {
                        string msg = Properties.Resources.StrCardSetFormatError;
                        throw new Exception(msg);
                    }
                    card.SetItem1(fields[1]);
                    // Only image sets need the first item to be an existing file; in other modes
                    // it is kept as plain text.
                    if (CSetting.Instance.m_cardType == CARD_TYPE.IMAGE)
                    {
                        if (!File.Exists(GetImageFullPath(idx)))
                        {
                            string msg = Properties.Resources.StrPictureFileNotFound;
                            msg = String.Format(msg, fields[1]);
                            throw new Exception(msg);
                        }
                    }

                    // A missing third field gives null, but an empty one is kept as an empty
                    // string.
                    card.SetItem2(fields.Length < 3 ? null : fields[2]);

                    // An empty sound field means no sound, while a named sound must exist on disk.
                    if (fields.Length < 4 || fields[3] == "")
                    {
                        card.SetSound(null);
                    }
                    else
                    {
                        card.SetSound(fields[3]);
                        if (File.Exists(GetSoundFullPath(idx)) == false)
                        {
                            string msg = Properties.Resources.StrSoundFileNotFound;
                            msg = string.Format(msg, fields[3]);
                            throw new Exception(msg);
                        }
                    }

                    // Only the exact text 0 disables a card; a missing or empty field, or any
                    // other value such as 1 or no, leaves it enabled.
                    if (fields.Length < 5 || fields[4] == "")
                    {
                        card.SetEnabled(true);
                    }
                    else
                    {
                        if (fields[4] == "0")
                        {
                            card.SetEnabled(false);
                        }
                        else
                        {
                            card.SetEnabled(true);
                        }
                    }
                }
            }
        }

        public void WriteCardSet()
        {
            WriteCardSet(m_name);
        }

        /// <summary>
        /// Overwrites the file named after the set with one row per card, in the field order
        /// ReadCardSetFile expects: ID, first item, second item, sound, then 1 or 0 for enabled. A
        /// null item is written as an empty field, so card 3 with cat.png, text a, b, no sound and
        /// disabled becomes 3,cat.png,"a, b",,0, and a null second item comes back as an empty
        /// string when read.
        /// </summary>
        public void WriteCardSet(string name)
        {
            m_name = name;
            m_fileName = CCommon.GetCardSetFileFullPath(name);
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
            StringBuilder sb = new StringBuilder();

            using (StreamWriter sw = new StreamWriter(m_fileName, false, sjisEnc))
            {
                for (int i = 0; i < GetCount(); i++)
                {
                    CCard card = m_cards[i];
                    // The builder is reused for every row, so it is emptied first.
                    sb.Remove(0, sb.Length);
                    sb.Append(card.GetCardID());
                    sb.Append(",").Append(ToCsvField(card.GetItem1()));
                    sb.Append(",").Append(ToCsvField(card.GetItem2()));
                    sb.Append(",").Append(ToCsvField(card.GetSound()));
                    if (card.GetEnabled())
                    {
                        sb.Append(",1");
                    }
                    else
                    {
                        sb.Append(",0");
                    }
                    sw.WriteLine(sb.ToString());
                }
            }
        }

        // A field holding a comma, a double quote or a line break is written in double quotes,
        // with each double quote doubled, so the reader gets the same text back.
        private static string ToCsvField(string text)
        {
            if (text == null || text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Arguments come in the order first item, sound, second item, which differs from the
        /// file's field order. The ID is not checked against those already in the list.
        /// </summary>
        public void Add(int cardID, string text1, string sound, string text2, bool enabled)
        {
            CCard card = new CCard();
            card.SetCardID(cardID);
            card.SetItem1(text1);
            card.SetSound(sound);
            card.SetItem2(text2);
            card.SetEnabled(enabled);
            m_cards.Add(card);
            // The ID is taken, so GetNewCardID will not hand it out again after a save.
            m_cardIDUsed[cardID] = true;
        }

        /// <summary>
        /// Does nothing when both items show at once. Otherwise each card becomes two consecutive
        /// cards with the same ID, so 4 cards become 8. With ITEM1_FIRST the first card holds only
        /// the first item and the second is the full card. In the other order the first card holds
        /// the sound and second item without the first item, and the second holds both items
        /// without the sound.
        /// </summary>
        public void DivideImageCard()
        {
            if (CSetting.Instance.m_viewOrder == CSetting.ViewItemOrder.SAME_TIME)
            {
                return;
            }

            // The old list is kept in a local and a fresh list is put in place before the loop,
            // because Add appends to m_cards.
            List<CCard> cards = m_cards;
            this.m_cards = new List<CCard>();

            if (CSetting.Instance.m_viewOrder == CSetting.ViewItemOrder.ITEM1_FIRST)
            {
                for (int i = 0; i < cards.Count; i++)
                {
                    CCard card = cards[i];
                    Add(card.GetCardID(), card.GetItem1(), null, null, card.GetEnabled());
                    Add(card.GetCardID(), card.GetItem1(), card.GetSound(), card.GetItem2(), card.GetEnabled());
                }
            }
            else
            {
                for (int i = 0; i < cards.Count; i++)
                {
                    CCard card = cards[i];
                    Add(card.GetCardID(), null, card.GetSound(), card.GetItem2(), card.GetEnabled());
                    Add(card.GetCardID(), card.GetItem1(), null, card.GetItem2(), card.GetEnabled());
                }
            }
        }

        /// <summary>
        /// Splits cards like DivideImageCard but follows the text view order. With ITEM1_FIRST the
        /// first card carries the first item and the sound, and the second carries the first and
        /// second items. In the other order the second item takes the first item's place on both
        /// cards, and the second card also carries the sound and the original first item.
        /// </summary>
        public void DivideTextCard()
        {
            if (CSetting.Instance.m_textViewOrder == CSetting.ViewItemOrder.SAME_TIME)
            {
                return;
            }

            List<CCard> cards = m_cards;
            this.m_cards = new List<CCard>();

            if (CSetting.Instance.m_textViewOrder == CSetting.ViewItemOrder.ITEM1_FIRST)
            {
                for (int i = 0; i < cards.Count; i++)
                {
                    CCard card = cards[i];
                    Add(card.GetCardID(), card.GetItem1(), card.GetSound(), null, card.GetEnabled());
                    Add(card.GetCardID(), card.GetItem1(), null, card.GetItem2(), card.GetEnabled());
                }
            }
            else
            {
                for (int i = 0; i < cards.Count; i++)
                {
                    CCard card = cards[i];
                    Add(card.GetCardID(), card.GetItem2(), null, null, card.GetEnabled());
                    Add(card.GetCardID(), card.GetItem2(), card.GetSound(), card.GetItem1(), card.GetEnabled());
                }
            }
        }

        private string m_name;
        private string m_fileName;
        private bool[] m_cardIDUsed;
        private List<CCard> m_cards = new List<CCard>();
    }
}
