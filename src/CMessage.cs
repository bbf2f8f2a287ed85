/*
 * Static helpers that show a message box with a single OK button and CCommon.GetMyName() as its
 * caption, differing only in the icon; the private constructor keeps the class from being
 * instantiated.
 */
using System;
using System.Windows.Forms;

namespace ImageFlashProject {
    class CMessage {
        private CMessage() {
        }

        public static void Information( String msg ) {
            MessageBox.Show( msg, CCommon.GetMyName(), MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        public static void Warning( String msg ) {
            MessageBox.Show( msg, CCommon.GetMyName(), MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }

        public static void Error( String msg ) {
            MessageBox.Show( msg, CCommon.GetMyName(), MessageBoxButtons.OK, MessageBoxIcon.Error );
        }
    }
}
