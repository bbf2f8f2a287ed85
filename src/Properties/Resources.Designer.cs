namespace ImageFlashProject.Properties {
    /// <summary>
    ///   指定された型指定、厳密に型指定されたリソース クラスなどを使用して、ローカライズされた文字列を検索します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen を
    // 実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ImageFlashProject.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap naname6 {
            get {
                object obj = ResourceManager.GetObject("naname6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rec_image {
            get {
                object obj = ResourceManager.GetObject("rec_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop_image {
            get {
                object obj = ResourceManager.GetObject("stop_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StrAlreadyExecuted {
            get {
                return ResourceManager.GetString("StrAlreadyExecuted", resourceCulture);
            }
        }
        
        internal static string StrCannotAddPicture {
            get {
                return ResourceManager.GetString("StrCannotAddPicture", resourceCulture);
            }
        }
        
        internal static string StrCannotAllDisabled {
            get {
                return ResourceManager.GetString("StrCannotAllDisabled", resourceCulture);
            }
        }
        
        internal static string StrCardIdOver {
            get {
                return ResourceManager.GetString("StrCardIdOver", resourceCulture);
            }
        }
        
        internal static string StrCardSetFormatError {
            get {
                return ResourceManager.GetString("StrCardSetFormatError", resourceCulture);
            }
        }
        
        internal static string StrDuplicateCardId {
            get {
                return ResourceManager.GetString("StrDuplicateCardId", resourceCulture);
            }
        }
        
        internal static string StrFailedGetUserCode {
            get {
                return ResourceManager.GetString("StrFailedGetUserCode", resourceCulture);
            }
        }
        
        internal static string StrFailedMoveFile {
            get {
                return ResourceManager.GetString("StrFailedMoveFile", resourceCulture);
            }
        }
        
        internal static string StrFailedMoveFolder {
            get {
                return ResourceManager.GetString("StrFailedMoveFolder", resourceCulture);
            }
        }
        
        internal static string StrFailedRenameFolder {
            get {
                return ResourceManager.GetString("StrFailedRenameFolder", resourceCulture);
            }
        }
        
        internal static string StrIllegalPassword {
            get {
                return ResourceManager.GetString("StrIllegalPassword", resourceCulture);
            }
        }
        
        internal static string StrImportAlreadyExist {
            get {
                return ResourceManager.GetString("StrImportAlreadyExist", resourceCulture);
            }
        }
        
        internal static string StrImportFileError {
            get {
                return ResourceManager.GetString("StrImportFileError", resourceCulture);
            }
        }
        
        internal static string StrLicenseExpire {
            get {
                return ResourceManager.GetString("StrLicenseExpire", resourceCulture);
            }
        }
        
        internal static string StrLicenseFormat {
            get {
                return ResourceManager.GetString("StrLicenseFormat", resourceCulture);
            }
        }
        
        internal static string StrLicenseIllegal {
            get {
                return ResourceManager.GetString("StrLicenseIllegal", resourceCulture);
            }
        }
        
        internal static string StrLicenseOk {
            get {
                return ResourceManager.GetString("StrLicenseOk", resourceCulture);
            }
        }
        
        internal static string StrLicenseTrial {
            get {
                return ResourceManager.GetString("StrLicenseTrial", resourceCulture);
            }
        }
        
        internal static string StrNoOutText {
            get {
                return ResourceManager.GetString("StrNoOutText", resourceCulture);
            }
        }
        
        internal static string StrNotFoundHelpFile {
            get {
                return ResourceManager.GetString("StrNotFoundHelpFile", resourceCulture);
            }
        }
        
        internal static string StrOutSoundDisabled {
            get {
                return ResourceManager.GetString("StrOutSoundDisabled", resourceCulture);
            }
        }
        
        internal static string StrPictureFileNotFound {
            get {
                return ResourceManager.GetString("StrPictureFileNotFound", resourceCulture);
            }
        }
        
        internal static string StrRangeError {
            get {
                return ResourceManager.GetString("StrRangeError", resourceCulture);
            }
        }
        
        internal static string StrSoundDeviceError {
            get {
                return ResourceManager.GetString("StrSoundDeviceError", resourceCulture);
            }
        }
        
        internal static string StrSoundFileNotFound {
            get {
                return ResourceManager.GetString("StrSoundFileNotFound", resourceCulture);
            }
        }
        
        internal static string StrUnselectedCard {
            get {
                return ResourceManager.GetString("StrUnselectedCard", resourceCulture);
            }
        }
        
        internal static string StrUnselectedCardSet {
            get {
                return ResourceManager.GetString("StrUnselectedCardSet", resourceCulture);
            }
        }
        
        internal static string StrUnselectedPictureSet {
            get {
                return ResourceManager.GetString("StrUnselectedPictureSet", resourceCulture);
            }
        }
        
        internal static string StrUnsetCardSetName {
            get {
                return ResourceManager.GetString("StrUnsetCardSetName", resourceCulture);
            }
        }
        
        internal static string StrUnsetPassword {
            get {
                return ResourceManager.GetString("StrUnsetPassword", resourceCulture);
            }
        }
        
        internal static string StrUnsetText1 {
            get {
                return ResourceManager.GetString("StrUnsetText1", resourceCulture);
            }
        }
        
        internal static string StrUnsetValue {
            get {
                return ResourceManager.GetString("StrUnsetValue", resourceCulture);
            }
        }
        
        internal static string StrUnsetViewInterval {
            get {
                return ResourceManager.GetString("StrUnsetViewInterval", resourceCulture);
            }
        }
        
        internal static string StrUnsetViewRepeat {
            get {
                return ResourceManager.GetString("StrUnsetViewRepeat", resourceCulture);
            }
        }
        
        internal static string StrUseBlankCardSetName {
            get {
                return ResourceManager.GetString("StrUseBlankCardSetName", resourceCulture);
            }
        }
        
        internal static string StrViewIntervalRangeError {
            get {
                return ResourceManager.GetString("StrViewIntervalRangeError", resourceCulture);
            }
        }
        
        internal static string StrViewRepeatRangeError {
            get {
                return ResourceManager.GetString("StrViewRepeatRangeError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap white {
            get {
                object obj = ResourceManager.GetObject("white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
