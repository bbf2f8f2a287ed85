/*
 * Holds one flash card's data (an ID, two item strings, a sound path and an enabled flag) behind
 * get/set pairs. The two full-path getters turn a stored relative path into one under the card
 * set's data directory. They return rooted paths unchanged and convert backslashes to the platform
 * separator, so paths stored with '\' resolve on any system.
 */
using System.IO;

namespace ImageFlashProject
{
    public class CCard
    {
        /// <summary>
        /// Upper bound for card IDs; SetCardID itself does not check against it.
        /// </summary>
        public const int CARD_ID_MAX = 999;
        private int m_cardID;
        private string m_item1;
        private string m_item2;
        private string m_sound;
        private bool m_enabled;
        public void SetCardID(int id)
        {
            m_cardID = id;
        }
        public int GetCardID()
        {
            return m_cardID;
        }
        public void SetItem1(string item)
        {
            m_item1 = item;
        }
        public string GetItem1()
        {
            return m_item1;
        }
        /// <summary>
        /// A null item gives null. Example: item "img\a.png" in set "S" becomes
        /// GetDataDirFullPath("S") + separator + "img/a.png" where the separator is '/'; an item
        /// such as "C:\x.png" that Path.IsPathRooted accepts is returned as is.
        /// </summary>
        public string GetItem1FullPath(string cardSetName)
        {
            if (m_item1 == null)
            { 
                return null; 
            }

            string strReturn;
			if (Path.IsPathRooted(m_item1))
			{
				strReturn = m_item1;
			}
			else
			{
                string dir = CCommon.GetDataDirFullPath(cardSetName);
				// Only the item is rewritten; the directory from CCommon is joined without
				// changing its separators.
				strReturn = dir + Path.DirectorySeparatorChar + m_item1.Replace('\\', Path.DirectorySeparatorChar);
			}
			return strReturn;
        }
        public void SetItem2(string item2)
        {
            m_item2 = item2;
        }
        public string GetItem2()
        {
            return m_item2;
        }
        public void SetSound(string sound)
        {
            m_sound = sound;
        }
        public string GetSound()
        {
            return m_sound;
        }
        /// <summary>
        /// Resolves the sound path by the same rules as GetItem1FullPath; item 2 has no such
        /// resolver and is returned only as stored.
        /// </summary>
        public string GetSoundFullPath(string cardSetName)
        {
            if (m_sound == null)
            {
                return null;
            }
            string strReturn;
			if (Path.IsPathRooted(m_sound))
			{
				strReturn = m_sound;
			}
			else
			{
                string dir = CCommon.GetDataDirFullPath(cardSetName);
				strReturn = dir + Path.DirectorySeparatorChar + m_sound.Replace('\\', Path.DirectorySeparatorChar);
			}
			return strReturn;
        }
        public void SetEnabled(bool enabled)
        {
            m_enabled = enabled;
        }
        public bool GetEnabled()
        {
            return m_enabled;
        }
    }
}
