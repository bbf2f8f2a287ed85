/*
 * Loads an HTML file into a borderless 640x480 browser form and draws what it shows into a bitmap
 * of the same size. Callers set FileName, which blocks until loading ends, then call GetBitmap,
 * then Close, which disposes the form. The browser and the bitmap share the page constants, so
 * they always have the same size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageFlashProject
{
    /// <summary>
    /// HTMLファイルを WebBrowser に読み込み、その表示を画像にする。
    /// </summary>
    public class CHtmlToImage : Form
    {
        /*-- 定数 --------------------------------------------*/
        private const int PAGE_WIDTH = 640;
        /// <summary>
        /// Used for the browser, the client area, the bitmap and the drawing rectangle alike;
        /// changing one changes them all.
        /// </summary>
        private const int PAGE_HEIGHT = 480;

        /*-- メンバ変数 --------------------------------------*/
        private WebBrowser webBrowser;

        #region Windows フォーム デザイナで生成されたコード
        /*-----------------------------------------------------
            InitializeComponent
         -----------------------------------------------------*/
        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(PAGE_WIDTH, PAGE_HEIGHT);
            this.webBrowser.TabIndex = 0;
            // 
            // CHtmlToImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(PAGE_WIDTH, PAGE_HEIGHT);
            this.Controls.Add(this.webBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CHtmlToImage";
            this.ShowInTaskbar = false;
            this.Text = "CHtmlToImage";
            this.ResumeLayout(false);
        }
        #endregion

        /*-----------------------------------------------------
            コンストラクタ
         -----------------------------------------------------*/
        public CHtmlToImage()
        {
            InitializeComponent();
        }

        /*-----------------------------------------------------
            Close : 破棄して閉じる (Mono はモーダルのフォームの表示中に
                    ほかのフォームの Close() を無視するため)
         -----------------------------------------------------*/
        public new void Close()
        {
            // Declared with new, not override, so only calls made through a CHtmlToImage reference
            // run this; a call through a Form reference still runs Form.Close.
            this.Dispose();
        }

        /*-----------------------------------------------------
            FileName : 設定するとそのページを読み込み、読み込みが終わるまで待つ
         -----------------------------------------------------*/
        public String FileName
        {
            set
            {
                // new Uri needs an absolute path or URI; a relative one throws UriFormatException
                // before anything loads.
                webBrowser.Navigate(new Uri(value));
                // ブラウザのエンジンが無い環境では Uninitialized のまま進まないので、そこで待つのをやめる
                while (webBrowser.ReadyState != WebBrowserReadyState.Complete &&
                       webBrowser.ReadyState != WebBrowserReadyState.Uninitialized)
                {
                    // Pumps the message queue so the browser can finish loading on this thread;
                    // other pending UI events can also run during this wait.
                    Application.DoEvents();
                }
            }
        }

        /*-----------------------------------------------------
            GetBitmap : 表示しているページを新しい Bitmap に描く
         -----------------------------------------------------*/
        public Bitmap GetBitmap()
        {
            // A new bitmap is made on every call; the caller owns it and should dispose it.
            Bitmap bitmap = new Bitmap(PAGE_WIDTH, PAGE_HEIGHT);
            webBrowser.DrawToBitmap(bitmap, new Rectangle(0, 0, PAGE_WIDTH, PAGE_HEIGHT));
            return bitmap;
        }
    }
}
