/*
 * Static helpers that build every file and folder path the application uses, load and scale
 * images, copy HTML files, and assemble the list of available card sets. Most paths are built from
 * the per-user application data folder returned by GetBaseFolderPath. The data folder also depends
 * on the card type held in CSetting.Instance, so every per-card-set path changes when that setting
 * changes. CreateCardSetList and the copy helpers read and write the file system directly, and
 * exceptions from it reach the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;

namespace ImageFlashProject
{
    // カードの種類。 IMAGE(画像)、TEXT(文字)
    public enum CARD_TYPE { IMAGE, TEXT };

    // 動作モード。 起動時の引数で決まり、指定が無い場合は FULL
    public enum OPERATION_TYPE { FULL, SIMPLE, LITE, ICON };

    /// <summary>
    /// Holds only static members, so it is never instantiated; callers reach everything through the
    /// class name.
    /// </summary>
    class CCommon
    {
        /// <summary>
        /// Process-wide operation mode; until something assigns it, a static enum field holds its
        /// zero value, which is FULL.
        /// </summary>
        public static OPERATION_TYPE m_operation;

        public static string GetMyName()
        //--------------------------------------------
        // アプケーションのタイトル取得
        // Parameters:
        //             なし
        // Return:
        //             アプリケーションのタイトル
        //--------------------------------------------
        {
            return "めっくる";
        }

        public static string GetBaseFolderPath()
        //--------------------------------------------
        // ベースフォルダのフルパス取得
        // Parameters:
        //             なし
        // Return:
        //             ベースフォルダのフルパス
        //--------------------------------------------
        {
            // ApplicationData is the roaming per-user folder, so each Windows user gets a separate
            // base folder.
            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return userPath + Path.DirectorySeparatorChar + "Mekkle";
        }


        public static string GetDataDirFullPath()
        //--------------------------------------------
        // データフォルダのフルパス取得
        // Parameters:
        //             なし
        // Return:
        //             データフォルダのフルパス
        //--------------------------------------------
        {
            string path;
            // The card type setting picks which data subfolder is used, so images and text card
            // sets never share a folder even when their names match.
            CARD_TYPE cardType = CSetting.Instance.m_cardType;

            if (cardType == CARD_TYPE.IMAGE)
            {
                path = GetBaseFolderPath() + Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar + "Type1";
            }
            else
            {
                path = GetBaseFolderPath() + Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar + "Type2";
            }
            return path;
        }

        public static string GetWorkDirFullPath()
        //--------------------------------------------
        // 作業フォルダのフルパス取得
        // Parameters:
        //             なし
        // Return:
        //             作業フォルダのフルパス
        //--------------------------------------------
        {
            return GetBaseFolderPath() + Path.DirectorySeparatorChar + "work";
        }

        public static string GetLicenseFileFullPath()
        //--------------------------------------------
        // ライセンスファイルのフルパス取得
        // Parameters:
        //             なし
        // Return:
        //             ライセンスファイルのフルパス
        //--------------------------------------------
        {
            return GetBaseFolderPath() + Path.DirectorySeparatorChar + "license.xml";
        }

        public static string GetSettingFileFullPath()
        //--------------------------------------------
        // セッティングファイルのフルパス取得
        // Parameters:
        //             なし
        // Return:
        //             セッティングファイルのフルパス
        //--------------------------------------------
        {
            return GetBaseFolderPath() + Path.DirectorySeparatorChar + "mekkle.xml";
        }

        public static string GetDataDirFullPath(string name)
        //--------------------------------------------
        // カードセットが置かれているフォルダのフルパス取得
        // Parameters:
        //             name カードセット名
        // Return:
        //             カードセットが置かれているフォルダのフルパス
        //--------------------------------------------
        {
            // For example, with an IMAGE setting and card set "Animals" this gives
            // <base>\data\Type1\Animals.
            return GetDataDirFullPath() + Path.DirectorySeparatorChar + name;
        }

        public static string GetCardSetFileFullPath(string name)
        //--------------------------------------------
        // カードセット定義ファイル(CSVファイル)のフルパス取得
        // Parameters:
        //             name カードセット名
        // Return:
        //             カードセット定義ファイル(CSVファイル)のフルパス
        //--------------------------------------------
        {
            // The CSV file is named after its card set and sits inside that set's folder, so
            // "Animals" maps to <base>\data\Type1\Animals\Animals.csv; CreateCardSetList relies on
            // this file to decide that a folder is a card set.
            return GetDataDirFullPath(name) + Path.DirectorySeparatorChar + name + ".csv";
        }

        public static string GetCardSetName(string name)
        //--------------------------------------------
        // カードセットファイルからカードセット名の取得
        // Parameters:
        //             name カードセットファイル名、あるいはカードセットファイルのパス名
        // Return:
        //             カードセット名
        //--------------------------------------------
        {
            // Accepts either a bare name or a full path, so "C:\x\Animals.csv" and "Animals.csv"
            // both give "Animals".
            return System.IO.Path.GetFileNameWithoutExtension(name);
        }

        public static string GetImageDataDirFullPath(string name)
        //--------------------------------------------
        // 画像データが置かれているフォルダのフルパス取得
        // Parameters:
        //             name カードセット名
        // Return:
        //             画像データが置かれているフォルダのフルパス
        //--------------------------------------------
        {
            return GetDataDirFullPath(name) + Path.DirectorySeparatorChar + "Picture";
        }

        public static string GetImageDataFileFullPath(string name1, string name2)
        //--------------------------------------------
        // 画像データファイルのフルパス取得
        // Parameters:
        //             name1 カードセット名
        //             name2 画像データファイル名
        // Return:
        //             画像データファイルのフルパス
        //--------------------------------------------
        {
            return GetImageDataDirFullPath(name1) + Path.DirectorySeparatorChar + name2;
        }

        public static string GetImageDataFilePath(string name)
        //--------------------------------------------
        // 画像データファイルの相対パス取得
        // Parameters:
        //             name 画像データファイル名
        // Return:
        //             画像データファイルの相対パス
        //--------------------------------------------
        {
            // Relative to the card set folder, matching the layout GetImageDataFileFullPath builds
            // from GetDataDirFullPath(name).
            return "Picture" + Path.DirectorySeparatorChar + name;
        }

        public static string ConvToThumbnailPath(string path)
        //--------------------------------------------
        // 画像データファイルからサムネイルファイル名の取得
        // Parameters:
        //             path 画像データファイル名
        // Return:
        //             サムネイルファイル名
        //--------------------------------------------
        {
            // "dir\cat.png" becomes "dir\cat_s.jpg"; a bare file name has an empty directory part,
            // so the result then starts with a separator.
            return Path.GetDirectoryName(path) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(path) + "_s.jpg";
        }

        public static string GetHtmlDirFullPath(string path)
        //--------------------------------------------
        // カードセットファイルからHTMLファイルを格納しているフォルダ名の取得
        // Parameters:
        //             path カードセットファイル名とフルパス
        // Return:
        //             HTMLファイルを格納しているフォルダ名
        //--------------------------------------------
        {
            // "C:\a\q1.html" gives "C:\a\q1.files", the companion folder that CopyHtml copies and
            // renames.
            return Path.GetDirectoryName(path) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(path) + ".files";
        }

        public static string GetSoundDataDirFullPath(string name)
        //--------------------------------------------
        // サウンドデータが置かれているフォルダのフルパス取得
        // Parameters:
        //             name カードセット名
        // Return:
        //             サウンドデータが置かれているフォルダのフルパス
        //--------------------------------------------
        {
            return GetDataDirFullPath(name) + Path.DirectorySeparatorChar + "Sound";
        }

        public static string GetSoundDataFileFullPath(string name1, string name2)
        //--------------------------------------------
        // サウンドデータファイルのフルパス取得
        // Parameters:
        //             name1 カードセット名
        //             name2 サウンドデータファイル名
        // Return:
        //             サウンドデータファイルのフルパス
        //--------------------------------------------
        {
            return GetSoundDataDirFullPath(name1) + Path.DirectorySeparatorChar + name2;
        }

        public static string GetSoundDataFilePath(string name)
        //--------------------------------------------
        // サウンドデータファイルの相対パス取得
        // Parameters:
        //             name サウンドデータファイル名
        // Return:
        //             サウンドデータファイルの相対パス
        //--------------------------------------------
        {
            // Relative to the card set folder, matching the layout GetSoundDataFileFullPath
            // builds.
            return "Sound" + Path.DirectorySeparatorChar + name;
        }

        public static string GetImageCardSetZipExtention()
        //--------------------------------------------
        // 画像タイプのカードセットZIPファイルの拡張子取得
        // Parameters:
        //             なし
        // Return:
        //             .mkli
        //--------------------------------------------
        {
            // Extension for exported image card sets; GetTextCardSetZipExtention gives the one for
            // text card sets.
            return ".mkli";
        }

        public static string GetTextCardSetZipExtention()
        //--------------------------------------------
        // テキストタイプのカードセットZIPファイルの拡張子取得
        // Parameters:
        //             なし
        // Return:
        //             .mklt
        //--------------------------------------------
        {
            return ".mklt";
        }

        public static string GetCardSetZipPassword()
        //--------------------------------------------
        // カードセットZIPファイルのパスワード取得
        // Parameters:
        //             なし
        // Return:
        //             カードセットZIPファイルのパスワード
        //--------------------------------------------
        {
            return "<CARD_SET_ZIP_PASSWORD>";
        }

        public static string GetHelpFileFullPath()
        //--------------------------------------------
        // ヘルプファイルのフルパス取得
        // Parameters:
        //             なし
        // Return:
        //             ヘルプファイルのフルパス
        //--------------------------------------------
        {
            // Uses the executable's folder, not the per-user base folder, so the help file is
            // expected to be installed beside the program.
            return Application.StartupPath + Path.DirectorySeparatorChar + "mekkle_help.chm";
        }

        public static Bitmap ReadImage(string fileName)
        //--------------------------------------------
        // 通常のクラスでは、透明の画像での処理を行うと
        // ガベージコレクション内でエラーを引き起こす可能性が
        // 高くなります。
        // この関数では透明の画像を受けた場合、あらかじめ
        // ロックエラーが起きないように対処して処理を行います。
        //--------------------------------------------
        {
            // Image.FromFile keeps the file locked until the image is disposed, so the pixels are
            // copied into a new Bitmap and the original is released at once, leaving the file free
            // to be moved or deleted.
            Image image = Image.FromFile(fileName);
            Bitmap bitmap = new Bitmap(image);

            image.Dispose();

            return bitmap;
        }

        public static Bitmap ZoomImage(string fileName, int w, int h)
        {
            // The source bitmap exists only for scaling and is disposed here; the caller owns and
            // must dispose the returned bitmap.
            Bitmap src = new Bitmap(fileName);
            Bitmap dst = ZoomImage(src, w, h);
            src.Dispose();

            return dst;
        }

        public static Bitmap ZoomImage(Bitmap src, int w, int h)
        {
            float xratio = (float)w / src.Width;
            float yratio = (float)h / src.Height;
            float ratio;

            // Every branch ends with the smaller of the two ratios, so the whole image fits in w
            // by h with its aspect kept, and smaller images are enlarged as well as large ones
            // reduced. For example, 800x600 into 400x400 gives ratios 0.5 and 0.667, picks 0.5 and
            // yields 400x300, while 200x100 into 400x400 picks 2 and yields 400x200.
            if (src.Width > w && src.Height > h)
            {
                if (xratio < yratio)
                {
                    ratio = xratio;
                }
                else
                {
                    ratio = yratio;
                }
            }
            else if (src.Width > w)
            {
                ratio = xratio;
            }
            else if (src.Height > h)
            {
                ratio = yratio;
            }
            else if (xratio < yratio)
            {
                ratio = xratio;
            }
            else
            {
                ratio = yratio;
            }


            // The casts truncate, so a side can come out one pixel short; if a side truncates to
            // 0, or w or h is 0, the Bitmap constructor throws.
            int width = (int)(src.Width * ratio);
            int height = (int)(src.Height * ratio);
            Bitmap dst = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(dst))
            {
                // Bicubic interpolation gives smoother results when shrinking to thumbnail size,
                // at some cost in speed.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(src, 0, 0, width, height);
            }

            return dst;
        }

        public static void ShrinkBmpCopy(
            string srcName,         // 縮小元ファイル名称
            string dstName,         // 縮小後ファイル名称
            int dstWidth,
            int dstHeight)
        {
            // Any existing destination file is removed before the source is opened, so it is gone
            // even if loading or saving then fails.
            if (File.Exists(dstName))
            {
                File.Delete(dstName);
            }

            Bitmap bmpSrc = new Bitmap(srcName);

            // Only images larger than the box in either dimension are scaled, so this never
            // enlarges, unlike ZoomImage called on its own.
            if (bmpSrc.Width > dstWidth || bmpSrc.Height > dstHeight)
            {
                // 縮小する
                Bitmap bmpDst = ZoomImage(bmpSrc, dstWidth, dstHeight);
                // Save with only a file name does not take the format from dstName's extension;
                // GDI+ chooses it from the bitmap.
                bmpDst.Save(dstName);
                bmpDst.Dispose();
            }
            else
            {
                // 単なるコピー
                bmpSrc.Save(dstName);
            }

            bmpSrc.Dispose();
        }

        public static void CopyHtml(
            string srcName,         // コピー元ファイル名称
            string dstName)         // コピー先ファイル名称
        {
            string line;
            string newLine;

            // This creates or overwrites the destination; the writer below then rewrites its
            // contents line by line from the source.
            File.Copy(srcName, dstName, true);

            // HTMLファイル内の関連フォルダ名をコピー先のものに置き換える
            using (StreamReader sr = new StreamReader(srcName, Encoding.GetEncoding("Shift_JIS")))
            {
                using (StreamWriter sw = new StreamWriter(dstName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // For "q1.html" copied to "card3.html", every literal "q1.files" in the text
                    // becomes "card3.files", so links keep pointing at the renamed companion
                    // folder.
                    string oldFileName = Path.GetFileNameWithoutExtension(srcName) + ".files";
                    string newFileName = Path.GetFileNameWithoutExtension(dstName) + ".files";

                    // Regex.Escape makes the old folder name match literally, so dots and other
                    // regex characters in it have no special meaning.
                    Regex regex = new Regex(Regex.Escape(oldFileName), RegexOptions.Singleline);
                    while ((line = sr.ReadLine()) != null)
                    {
                        newLine = regex.Replace(line, newFileName);
                        // WriteLine writes the writer's default line ending after each line, so
                        // the original line breaks are not kept exactly.
                        sw.WriteLine(newLine);
                    }
                }
            }

            {
                string srcDirPath = GetHtmlDirFullPath(srcName);
                // The companion folder is optional; without one, only the rewritten HTML file is
                // produced.
                if (Directory.Exists(srcDirPath))
                {
                    string dirPath = GetHtmlDirFullPath(dstName);

                    // OnlyErrorDialogs shows a dialog only when copying fails, and DoNothing means
                    // a user cancel does not throw.
                    FileSystem.CopyDirectory(
                            srcDirPath,
                            dirPath,
                            UIOption.OnlyErrorDialogs,
                            UICancelOption.DoNothing);
                }
            }
        }

        public static bool IsHtml(string path)
        {
            string ext = Path.GetExtension(path);

            // The comparison is case-sensitive, so ".HTML" or ".Htm" returns false.
            if (ext == ".htm" || ext == ".html")
            {
                return true;
            }

            return false;
        }

        public static List<string> CreateCardSetList(List<string> orgCardSets)
        {
            List<string> cardSets = new List<string>();
            string name;
            int n, k;

            // First pass keeps the given entries, in their order, whose file-name part still has a
            // card set CSV; duplicates in the input are all kept, and each entry is stored as
            // given, not reduced to its name.
            for (n = 0; n < orgCardSets.Count; n++)
            {
                name = Path.GetFileName(orgCardSets[n]);
                if (File.Exists(GetCardSetFileFullPath(name)))
                {
                    cardSets.Add(orgCardSets[n]);
                }
            }

            string dirPath = GetDataDirFullPath();
            // Throws if the data folder for the current card type does not exist.
            string[] dirs = Directory.GetDirectories(dirPath);
            foreach (string dir in dirs)
            {
                name = Path.GetFileName(dir);
                for (k = 0; k < cardSets.Count; k++)
                {
                    // Exact, case-sensitive comparison against the stored entries, so a folder
                    // name only matches an entry that is that same bare name.
                    if (cardSets[k] == name)
                    {
                        break;
                    }
                }

                // k reaches the end only when no entry matched, so folders not yet listed are
                // appended after the first-pass entries, in the order the directory listing
                // returns.
                if (k >= cardSets.Count)
                {
                    // Folders without their own CSV file are skipped, so stray or half-created
                    // folders never appear as card sets.
                    if (File.Exists(GetCardSetFileFullPath(name)))
                    {
                        cardSets.Add(name);
                    }
                }
            }

            return cardSets;
        }
    }
}
