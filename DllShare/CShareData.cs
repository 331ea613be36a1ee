/*
 * Holds one product's fixed settings, which are passed to the version dialogs, the update check
 * and the report helpers. Only the support address is read from the application's appSettings,
 * shared by every instance.
 */
using System ;
using System.Configuration ;
using System.IO ;

namespace DllShare
{
    public class CShareData
    {
        /// <summary>
        /// サポートサイトのアドレス（exe の App.config の appSettings）
        /// </summary>
        public static string SupportWebAddress => ConfigurationManager.AppSettings[ "SupportWebAddress" ] ;

        // 製品名、バージョン、リリース日（yyyy/MM/dd）、著作権の最初の年、サポートサイトの製品 ID（バージョンファイルの名前）、
        // 不具合報告の ID、自動バージョンチェックの間隔（日）、バージョンアップチェックのダイアログの幅と高さ
        public string ProductName { get ; }
        public string Version { get ; }
        public string ReleaseDate { get ; }
        /// <summary>
        /// The version dialog joins this with the year taken from ReleaseDate to form a range.
        /// </summary>
        public int CopyrightYear { get ; }
        public string ProductID { get ; }
        public string ReportID { get ; }
        /// <summary>
        /// With zero or less, each startup queries the site, since a stored LastCheck of today or
        /// earlier is never later than today.
        /// </summary>
        public int CheckDays { get ; }
        public int CheckDlgWidth { get ; }
        public int CheckDlgHeight { get ; }

        /// <summary>
        /// Stores the values unchanged, with no checks. Version must parse as System.Version for
        /// the update check, and ReleaseDate needs its four year characters first for the version
        /// dialog.
        /// </summary>
        public CShareData( string _ProductName , string _Version , string _ReleaseDate , int _CopyrightYear , string _ProductID , string _ReportID , int _CheckDays , int _CheckDlgWidth , int _CheckDlgHeight )
        {
            ProductName = _ProductName ;
            Version = _Version ;
            ReleaseDate = _ReleaseDate ;
            CopyrightYear = _CopyrightYear ;
            ProductID = _ProductID ;
            ReportID = _ReportID ;
            CheckDays = _CheckDays ;
            CheckDlgWidth = _CheckDlgWidth ;
            CheckDlgHeight = _CheckDlgHeight ;
        }

        /// <summary>
        /// 起動時のチェック。ドキュメントに製品のフォルダー（壁紙リストの置き場）がなければ作る
        /// </summary>
        public void OpenCheck() => Directory.CreateDirectory( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ) , ProductName ) ) ;
    }
}
