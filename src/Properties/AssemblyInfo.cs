using System.Runtime.CompilerServices;

// テストから内部クラス (CCommon, CMessage など) を使う
[assembly: InternalsVisibleTo("ImageFlashProject.Tests")]
