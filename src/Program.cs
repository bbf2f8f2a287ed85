/*
 * Starts the application: it sets the operation mode from the first argument, prepares the
 * per-user base folder, loads the licence file and then the settings, and runs the main window
 * until it closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ImageFlashProject
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// 最初の引数は動作モード(FULL, SIMPLE, LITE, ICON。大文字小文字は問わない)で、省略時は FULL。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // 動作モードは設定の読み込みより前に決める(CSetting.Load が参照する)
            CCommon.m_operation = OPERATION_TYPE.FULL;
            if (args.Length > 0)
            {
                // An argument that names no mode throws before any window opens, and arguments
                // after the first are not read.
                CCommon.m_operation = (OPERATION_TYPE)Enum.Parse(typeof(OPERATION_TYPE), args[0], true);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 終了時に設定を保存するので、ベースフォルダを作っておく
            Directory.CreateDirectory(CCommon.GetBaseFolderPath());

            CLicenseFile.Instance.Load(CCommon.GetLicenseFileFullPath());
            CSetting.Instance.Load(CCommon.GetSettingFileFullPath());
            Application.Run(new CMainForm());
        }
    }
}
