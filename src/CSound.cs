/*
 * Plays wave files through a single shared static SoundPlayer, and measures, records and saves
 * audio by sending MCI command strings to winmm under the fixed alias WAVEFILE. Every Play variant
 * first calls Reset, so starting a new sound disposes of the one before it. Recording needs
 * Record, then StopRecord, then Save, because all three use the same alias and Save is the step
 * that closes it. Failed MCI calls are turned into CImageFlashException with the MCI error text.
 */
using System;
using System.IO;
using System.Text;
using System.Media;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using ImageFlashProject.Properties;


namespace ImageFlashProject {
    public class CSound {
        /// <summary>
        /// Holds the current player between calls, so StopPlay can stop a sound that Play or
        /// PlayLooping started; it is null when nothing is held.
        /// </summary>
        private static SoundPlayer m_player;


        // ELEMENT --------------------------------------------------------------
        public static void Reset() {
            if (m_player != null) {
                m_player.Dispose();
                m_player = null;
            }
        }


        // LENGTH ---------------------------------------------------------------
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);


        public static int Length(string fileName) {
            // Opens the file under the WAVEFILE alias so the status query can address it; the
            // alias is closed again before returning, so it is free for recording.
            mciSendString("open \"" + fileName + "\" alias WAVEFILE", null, 0, IntPtr.Zero);

            var returnLength = new StringBuilder(16);
            // MCI writes the length as text into the 16-character buffer, in the device's current
            // time format.
            mciSendString("status WAVEFILE length", returnLength, returnLength.Capacity, IntPtr.Zero);

            mciSendString("close WAVEFILE", null, 0, IntPtr.Zero);

            // If the open or status call failed and left the buffer empty, Int32.Parse throws a
            // FormatException.
            return Int32.Parse(returnLength.ToString());
        }


        // PLAY -----------------------------------------------------------------
        public static void Play(string fileName) {
            // A null or empty name returns at once and leaves any current sound playing.
            if (fileName == null || fileName == "") return;
            Reset();

            // StartPlay
            m_player = new SoundPlayer(fileName);
            // Play returns at once and the sound plays in the background until it ends, StopPlay
            // is called, or another Play call resets the player.
            m_player.Play();
        }


        // PLAYSYNC -------------------------------------------------------------
        public static void PlaySync(string fileName) {
            if (fileName == null || fileName == "") return;
            Reset();

            // Wait
            m_player = new SoundPlayer(fileName);
            // Blocks the calling thread until the whole file has played.
            m_player.PlaySync();
            m_player.Dispose();
        }


        // PLAYLOOPING ----------------------------------------------------------
        public static void PlayLooping(string fileName) {
            if (fileName == null || fileName == "") return;
            Reset();

            // StartPlayLooping
            m_player = new SoundPlayer(fileName);
            m_player.PlayLooping();
        }


        // CANCEL ---------------------------------------------------------------
        public static void StopPlay() {
            // The stop is only attempted when a player is held; Reset then releases it.
            if (m_player != null) {
                m_player.Stop();
            }
            Reset();
        }


        // RECORD ---------------------------------------------------------------
        public static void Record() {
            // RecordSetting
            int errId =
                mciSendString("OPEN NEW TYPE WAVEAUDIO ALIAS WAVEFILE", null, 0, IntPtr.Zero);

            if (errId != 0) {
                throw NewImageFlashException(errId);
            }

            errId = mciSendString(
                "SET WAVEFILE TIME FORMAT MS BITSPERSAMPLE 16 CHANNELS 2 SAMPLESPERSEC 44100 ",
                null, 0, IntPtr.Zero);

            if (errId != 0) {
                // The opened device is closed, so the alias is free for the next call.
                mciSendString("CLOSE WAVEFILE", null, 0, IntPtr.Zero);
                throw NewImageFlashException(errId);
            }

            // StartRecord
            errId = mciSendString("RECORD WAVEFILE",
                null, 0, IntPtr.Zero);

            if (errId != 0) {
                mciSendString("CLOSE WAVEFILE", null, 0, IntPtr.Zero);
                throw NewImageFlashException(errId);
            }
        }


        /// <summary>
        /// Only stops capture; the device stays open under the alias so Save can write the captured
        /// audio.
        /// </summary>
        public static void StopRecord() {
            // EndRecord
            int errId = mciSendString("STOP WAVEFILE",
                null, 0, IntPtr.Zero);

            if (errId != 0) {
                throw NewImageFlashException(errId);
            }
        }


        /// <summary>
        /// Needs an open recording under WAVEFILE from Record, and closes the alias whether or not
        /// the save succeeds.
        /// </summary>
        public static void Save(string fileName) {
            int errId;

            // Save
            errId = mciSendString("SAVE WAVEFILE \"" + fileName + "\"",
                null, 0, IntPtr.Zero);

            if (errId != 0) {
                // The device is closed even though nothing was saved, so a later recording can
                // open it again.
                mciSendString("CLOSE WAVEFILE", null, 0, IntPtr.Zero);
                throw NewImageFlashException(errId);
            }

            // Close
            errId = mciSendString("CLOSE WAVEFILE",
                null, 0, IntPtr.Zero);

            if (errId != 0) {
                throw NewImageFlashException(errId);
            }


            // ModifyChannel
            using (FileStream stream = new FileStream(fileName, FileMode.Open,
                FileAccess.Write)) {
                using (BinaryWriter writer = new BinaryWriter(stream)) {
                    // Byte rate for the recording format set in Record: 44100 samples per second ×
                    // 2 channels × 2 bytes per sample = 176400 = 1764 × 100.
                    int byteRate = 1764 * 100;
                    // In a canonical WAV header the 4-byte byte-rate field is at offset 0x1C, so
                    // only that field is overwritten.
                    writer.Seek(0x1C, SeekOrigin.Begin);
                    writer.Write(byteRate);
                }
            }
        }


        // EXEPTION -------------------------------------------------------------
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        static extern int mciGetErrorString(int errorCode,
            StringBuilder errorText, int errorTextSize);


        /// <summary>
        /// Reads up to 100 characters of MCI error text for the code and pairs it with the
        /// sound-device error string from the resources.
        /// </summary>
        static CImageFlashException NewImageFlashException(
            int errId)
        {

            var err = new StringBuilder(100);
            mciGetErrorString(errId, err, 100);

            string sSource = Resources.StrSoundDeviceError;

            var ex = new CImageFlashException(sSource, err.ToString());

            return ex;
        }
    }
}
