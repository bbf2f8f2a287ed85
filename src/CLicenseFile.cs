/*
 * Keeps one shared license code in a singleton and moves it to and from an XML file with
 * XmlSerializer. Load is tolerant: a missing file leaves the code as it is, and any read or parse
 * failure clears it to an empty string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ImageFlashProject {
    public sealed class CLicenseFile {
        private static readonly CLicenseFile m_instance = new CLicenseFile();

        public String m_licenseCode;

        private CLicenseFile() {
            m_licenseCode = "";
        }

        public static CLicenseFile Instance {
            get { return m_instance; }
        }

        /// <summary>
        /// Only m_licenseCode is copied from the deserialized object, so the singleton that other
        /// code holds stays the same object.
        /// </summary>
        public void Load( String xmlFileName ) {
            if ( !File.Exists( xmlFileName ) ) {
                return;
            }
            FileStream fs = null;
            try {
                XmlSerializer s = new XmlSerializer( typeof( CLicenseFile ) );
                fs = new FileStream( xmlFileName, FileMode.Open );
                Object ret = s.Deserialize( fs );
                m_licenseCode = ( ( CLicenseFile )ret ).m_licenseCode;
            }
            catch ( Exception ) {
                m_licenseCode = "";
                return;
            }
            finally {
                if ( fs != null ) {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file at that path.
        /// </summary>
        public void Save( String xmlFileName ) {
            XmlSerializer s = new XmlSerializer( typeof( CLicenseFile ) );
            FileStream fs = new FileStream( xmlFileName, FileMode.Create );
            s.Serialize( fs, this );
            fs.Close();
        }
    }
}
