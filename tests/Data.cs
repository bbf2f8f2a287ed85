using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace ImageFlashProject.Tests
{
    /// <summary>Card sets and settings for a test, under the per-user folder that .ci/run points at a temporary one.</summary>
    internal static class Data
    {
        public static void Reset(CARD_TYPE type, OPERATION_TYPE operation = OPERATION_TYPE.FULL, bool keepData = false)
        {
            string baseDir = CCommon.GetBaseFolderPath();
            if (Directory.Exists(baseDir) && !keepData) Directory.Delete(baseDir, true);
            Directory.CreateDirectory(baseDir);
            ResetSettingsOnly();
            CSetting.Instance.m_cardType = type;
            CCommon.m_operation = operation;
            Directory.CreateDirectory(CCommon.GetDataDirFullPath());
            Directory.CreateDirectory(CCommon.GetWorkDirFullPath());
        }

        /// <summary>The program's state as at a fresh start: default settings, no licence code, FULL.</summary>
        public static void ResetSettingsOnly()
        {
            typeof(CSetting).GetMethod("initSetting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(CSetting.Instance, null);
            CLicenseFile.Instance.m_licenseCode = "";
            CCommon.m_operation = OPERATION_TYPE.FULL;
        }

        public static string Temp(string name)
        {
            string dir = Path.Combine(CCommon.GetBaseFolderPath(), "user");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        public static string Png(string path, int w, int h)
        {
            using (var bmp = new Bitmap(w, h))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.SteelBlue);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A silent 8 kHz mono WAV of the given length.</summary>
        public static string Wav(string path, int ms)
        {
            int data = 8000 * ms / 1000;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + data); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(data); w.Write(new byte[data]);
            }
            return path;
        }

        /// <summary>An image set: card i gets Picture/i.png and texts[i-1]; a text starting with '-' is a disabled card.</summary>
        public static void ImageSet(string name, params string[] texts)
        {
            string dir = CCommon.GetDataDirFullPath(name);
            Directory.CreateDirectory(Path.Combine(dir, "Picture"));
            Directory.CreateDirectory(Path.Combine(dir, "Sound"));
            var csv = new StringBuilder();
            for (int i = 1; i <= texts.Length; i++)
            {
                Png(Path.Combine(dir, "Picture", i + ".png"), 40 + i, 30);
                string text = texts[i - 1].TrimStart('-');
                csv.Append(i + "," + Path.Combine("Picture", i + ".png") + "," + text + ",," + (texts[i - 1].StartsWith("-") ? "0" : "1") + "\r\n");
            }
            File.WriteAllText(CCommon.GetCardSetFileFullPath(name), csv.ToString(), Encoding.GetEncoding("Shift_JIS"));
        }

        /// <summary>A text set: each line "text1,text2,sound,enabled" without the id, which is the line number.</summary>
        public static void TextSet(string name, params string[] lines)
        {
            string dir = CCommon.GetDataDirFullPath(name);
            Directory.CreateDirectory(Path.Combine(dir, "Sound"));
            var csv = new StringBuilder();
            for (int i = 1; i <= lines.Length; i++)
            {
                csv.Append(i + "," + lines[i - 1] + "\r\n");
            }
            File.WriteAllText(CCommon.GetCardSetFileFullPath(name), csv.ToString(), Encoding.GetEncoding("Shift_JIS"));
        }

        public static string Csv(string name)
        {
            // Line ends and path separators as this machine writes them, compared as "\n" and "/".
            return File.ReadAllText(CCommon.GetCardSetFileFullPath(name), Encoding.GetEncoding("Shift_JIS"))
                .Replace("\r\n", "\n").Replace(Path.DirectorySeparatorChar, '/');
        }
    }
}
