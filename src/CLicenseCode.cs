/*
 * Produces and checks machine-bound codes derived from an Ethernet adapter's MAC address. Codes
 * are 12 hex digits read as six bytes. Each Encrypt method reorders the bytes and XORs each with a
 * byte of a key; the matching Crypt method applies the reverse order with the same key bytes, so
 * decrypting the hex of an encrypted code returns the original bytes. CheckLicense decodes a
 * license and compares it with each Ethernet adapter's address. An exact match is a full license;
 * a match differing only by the trial key in the first two bytes means the other four bytes carry
 * an expiry date.
 */
using System;
using System.Net.NetworkInformation;
using System.Globalization;

namespace ImageFlashProject
{
    class CLicenseCode
    {
        /// <summary>
        /// Key for user codes; byte i is applied to source byte i in EncryptUserCode and to output
        /// byte i in CryptUserCode, which is what lets one undo the other.
        /// </summary>
        static byte[] m_userCodeKey =
        new byte[]{ 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Key for license codes, used by the same scheme as the user-code key.
        /// </summary>
        static byte[] m_licenseCodeKey =
        new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Two-byte trial marker: a trial license differs from the machine address by exactly these
        /// bytes in positions 0 and 1.
        /// </summary>
        static byte[] m_trialCodeKey =
        new byte[]{ 0x00, 0x00 };

        /// <summary>
        /// Reads the first 12 characters as six hex byte pairs; a shorter string throws. ToSByte
        /// parses "FF" as -1 and the byte cast turns that back into 255, so every pair maps to
        /// 0–255.
        /// </summary>
        private static byte[] ConvStrToBytes(string str)
        {
            byte[] srcBytes = new byte[6];
            srcBytes[0] = (byte)Convert.ToSByte(str.Substring(0, 2), 16);
            srcBytes[1] = (byte)Convert.ToSByte(str.Substring(2, 2), 16);
            srcBytes[2] = (byte)Convert.ToSByte(str.Substring(4, 2), 16);
            srcBytes[3] = (byte)Convert.ToSByte(str.Substring(6, 2), 16);
            srcBytes[4] = (byte)Convert.ToSByte(str.Substring(8, 2), 16);
            srcBytes[5] = (byte)Convert.ToSByte(str.Substring(10, 2), 16);

            return srcBytes;
        }

        /// <summary>
        /// Returns the code for the first Ethernet adapter as 12 uppercase hex digits ("X2" per
        /// byte), or null when no adapter is Ethernet. It throws when no adapters are reported at
        /// all.
        /// </summary>
        public static string GetUserCode()
        {
            NetworkInterface[] niArray = NetworkInterface.GetAllNetworkInterfaces();
            if (niArray == null || niArray.Length < 1)
            {
                string str = Properties.Resources.StrFailedGetUserCode;
                throw new CImageFlashException(str);
            }
            string userCode = null;
            foreach (NetworkInterface ni in niArray)
            {
                IPInterfaceProperties ipProperties = ni.GetIPProperties();
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    PhysicalAddress phyAddr = ni.GetPhysicalAddress();
                    byte[] crypted = EncryptUserCode(phyAddr.GetAddressBytes());
                    userCode =
                      crypted[0].ToString("X2") + crypted[1].ToString("X2")
                    + crypted[2].ToString("X2") + crypted[3].ToString("X2")
                    + crypted[4].ToString("X2") + crypted[5].ToString("X2");
                    break;
                }
            }
            return userCode;
        }

        public static byte[] EncryptUserCode(string src)
        {
            return EncryptUserCode(ConvStrToBytes(src));
        }

        /// <summary>
        /// Output order takes source bytes 2,1,4,3,5,0; each is XORed with the key byte of its
        /// source position.
        /// </summary>
        public static byte[] EncryptUserCode(byte[] srcBytes)
        {

            byte[] destBytes = new byte[6];
            destBytes[0] = (byte)(srcBytes[2] ^ m_userCodeKey[2]);
            destBytes[1] = (byte)(srcBytes[1] ^ m_userCodeKey[1]);
            destBytes[2] = (byte)(srcBytes[4] ^ m_userCodeKey[4]);
            destBytes[3] = (byte)(srcBytes[3] ^ m_userCodeKey[3]);
            destBytes[4] = (byte)(srcBytes[5] ^ m_userCodeKey[5]);
            destBytes[5] = (byte)(srcBytes[0] ^ m_userCodeKey[0]);
            return destBytes;
        }

        /// <summary>
        /// Inverse of EncryptUserCode: code byte 5 returns to position 0, byte 0 to 2 and byte 2 to
        /// 4, and XOR with the same key byte cancels the earlier one.
        /// </summary>
        public static byte[] CryptUserCode(string src)
        {
            byte[] srcBytes = ConvStrToBytes(src);

            byte[] destBytes = new byte[6];
            destBytes[0] = (byte)(srcBytes[5] ^ m_userCodeKey[0]);
            destBytes[1] = (byte)(srcBytes[1] ^ m_userCodeKey[1]);
            destBytes[2] = (byte)(srcBytes[0] ^ m_userCodeKey[2]);
            destBytes[3] = (byte)(srcBytes[3] ^ m_userCodeKey[3]);
            destBytes[4] = (byte)(srcBytes[2] ^ m_userCodeKey[4]);
            destBytes[5] = (byte)(srcBytes[4] ^ m_userCodeKey[5]);
            return destBytes;
        }

        public static byte[] EncryptLicenseCode(string src)
        {
            return EncryptLicenseCode(ConvStrToBytes(src));
        }

        public static byte[] EncryptLicenseCode(byte[] srcBytes)
        {
            byte[] destBytes = new byte[6];
            destBytes[0] = (byte)(srcBytes[2] ^ m_licenseCodeKey[2]);
            destBytes[1] = (byte)(srcBytes[1] ^ m_licenseCodeKey[1]);
            destBytes[2] = (byte)(srcBytes[4] ^ m_licenseCodeKey[4]);
            destBytes[3] = (byte)(srcBytes[3] ^ m_licenseCodeKey[3]);
            destBytes[4] = (byte)(srcBytes[5] ^ m_licenseCodeKey[5]);
            destBytes[5] = (byte)(srcBytes[0] ^ m_licenseCodeKey[0]);
            return destBytes;
        }

        /// <summary>
        /// Writes into the caller's array, then encrypts it. Bytes 0–1 get the trial marker; bytes
        /// 2–3 get the first and last two digits of the expiry year, each read as a decimal number
        /// (digits "47" give 47); bytes 4–5 get month and day. Assumes a four-digit year.
        /// </summary>
        public static byte[] EncryptTrialLicenseCode(byte[] srcBytes, int trialDays)
        {
            DateTime trialDate = (DateTime.Today).AddDays(trialDays);
            srcBytes[0] = (byte)(srcBytes[0] ^ m_trialCodeKey[0]);
            srcBytes[1] = (byte)(srcBytes[1] ^ m_trialCodeKey[1]);
            srcBytes[2] = (byte)(srcBytes[2] ^
                            Convert.ToByte(trialDate.Year.ToString().Substring(0, 2)));
            srcBytes[3] = (byte)(srcBytes[3] ^
                            Convert.ToByte(trialDate.Year.ToString().Substring(2, 2)));
            srcBytes[4] = (byte)(srcBytes[4] ^
                            Convert.ToByte(trialDate.Month.ToString()));
            srcBytes[5] = (byte)(srcBytes[5] ^
                            Convert.ToByte(trialDate.Day.ToString()));
            return EncryptLicenseCode(srcBytes);
        }

        public static byte[] CryptLicenseCode(string src)
        {
            byte[] srcBytes = ConvStrToBytes(src);
            byte[] destBytes = new byte[6];
            destBytes[0] = (byte)(srcBytes[5] ^ m_licenseCodeKey[0]);
            destBytes[1] = (byte)(srcBytes[1] ^ m_licenseCodeKey[1]);
            destBytes[2] = (byte)(srcBytes[0] ^ m_licenseCodeKey[2]);
            destBytes[3] = (byte)(srcBytes[3] ^ m_licenseCodeKey[3]);
            destBytes[4] = (byte)(srcBytes[2] ^ m_licenseCodeKey[4]);
            destBytes[5] = (byte)(srcBytes[4] ^ m_licenseCodeKey[5]);
            return destBytes;

        }

        /// <summary>
        /// Returns "NG" for null or empty input and throws for a code that is not 12 characters or
        /// fails the hex parse. Otherwise it tries each Ethernet adapter in turn and returns the
        /// first result that is not "NG".
        /// </summary>
        public static string CheckLicense(string licenseCode)
        {
            if (licenseCode == null || licenseCode == "")
            {
                return "NG";
            }

            if (licenseCode.Length != 12)
            {
                string str1 = Properties.Resources.StrLicenseFormat;
                throw new CImageFlashException(str1);
            }

            try
            {
                // The parsed value is unused; only the FormatException matters. Twelve hex digits
                // always fit in a long.
                long nDumy = long.Parse(licenseCode, NumberStyles.HexNumber);
            }
            catch (FormatException)
            {
                string str1 = Properties.Resources.StrLicenseFormat;
                throw new CImageFlashException(str1);
            }

            /*ライセンスコードとユーザーIDの検査*/
            NetworkInterface[] niArray = NetworkInterface.GetAllNetworkInterfaces();
            if (niArray == null || niArray.Length < 1)
            {
                string str = Properties.Resources.StrFailedGetUserCode;
                throw new CImageFlashException(str);
            }
            foreach (NetworkInterface ni in niArray)
            {
                IPInterfaceProperties ipProperties = ni.GetIPProperties();
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    PhysicalAddress phyAddr = ni.GetPhysicalAddress();
                    byte[] bt = phyAddr.GetAddressBytes();
                    // The same license is decoded again for each adapter and compared with that
                    // adapter's raw address bytes.
                    string result = CheckLicense(CryptLicenseCode(licenseCode), bt);
                    if (result != "NG")
                    {
                        return result;
                    }
                }
            }
            return "NG";
        }

        /// <summary>
        /// Returns "OK", "EXPIRE", the expiry date string, or "NG". XOR of equal bytes is zero, so
        /// the first test means every byte matches the address.
        /// </summary>
        public static string CheckLicense(byte[] licenseBytes, byte[] userBytes)
        {

            if ((licenseBytes[0] ^ userBytes[0]) == 0 && (licenseBytes[1] ^ userBytes[1]) == 0 &&
                (licenseBytes[2] ^ userBytes[2]) == 0 && (licenseBytes[3] ^ userBytes[3]) == 0 &&
                (licenseBytes[4] ^ userBytes[4]) == 0 && (licenseBytes[5] ^ userBytes[5]) == 0)
            {
                return "OK";
            }
            else
            {
                // Only positions 0 and 1 identify a trial. The remaining four XOR results are then
                // read as date parts, reversing EncryptTrialLicenseCode.
                if ((licenseBytes[0] ^ userBytes[0]) == m_trialCodeKey[0] &&
                    (licenseBytes[1] ^ userBytes[1]) == m_trialCodeKey[1])
                {
                    // The two year halves are rejoined as h*100+l, e.g. 12 and 34 give 1234.
                    int year = (int)(licenseBytes[2] ^ userBytes[2]) * 100 + (int)(licenseBytes[3] ^ userBytes[3]);
                    int month = (int)(licenseBytes[4] ^ userBytes[4]);
                    int day = (int)(licenseBytes[5] ^ userBytes[5]);
                    string dateString = year.ToString() + "/" +
                                        month.ToString() + "/" +
                                        day.ToString();
                    // DateTime.Parse reads the "y/m/d" text under the current culture. Days
                    // truncates toward zero, so the trial stays valid through the whole expiry day
                    // and "EXPIRE" appears from the start of the next day.
                    TimeSpan span = DateTime.Parse(dateString) - DateTime.Now;
                    if (span.Days < 0)
                    {
                        return "EXPIRE";
                    }
                    else
                    {
                        // A valid trial returns its expiry date without zero padding, e.g.
                        // "1234/5/6", which differs from the three fixed results.
                        return dateString;
                    }
                }
                else
                {
                    return "NG";
                }

            }
        }
    }
}
