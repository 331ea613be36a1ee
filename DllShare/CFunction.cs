/*
 * Shell helpers for help and support. Each opener hands a path or address to Process.Start and
 * turns any failure into an error message box instead of an exception.
 */
using System ;
using System.Diagnostics ;
using System.IO ;
using System.Windows.Forms ;

namespace DllShare
{
    public static class CFunction
    {
        /// <summary>
        /// アドレスかファイルをシェルで開く。開けなければメッセージを出す
        /// </summary>
        public static void ProcessStart( string FileName )
        {
            try
            {
                Process.Start( FileName ) ;
            }
            catch ( Exception ex )
            {
                // Every exception type is caught here, so callers see no failure from the shell
                // launch.
                MessageBox.Show( FileName + " を開けませんでした。\n" + ex.Message , "エラー" , MessageBoxButtons.OK , MessageBoxIcon.Error ) ;
            }
        }

        // exe と同じフォルダーの取扱説明書
        public static void ViewManual() => ProcessStart( Path.Combine( Application.StartupPath , "取扱説明書.html" ) ) ;

        /// <summary>
        /// Opens the report page in the default handler, with the ID, version and OS escaped into
        /// the query string.
        /// </summary>
        public static void ErrorReportReq( CShareData ShareData ) => ProcessStart( ErrorReportAddress( ShareData ) ) ;

        // サポートサイトの不具合報告ページ
        public static string ErrorReportAddress( CShareData ShareData ) => CShareData.SupportWebAddress + "report?id=" + Uri.EscapeDataString( ShareData.ReportID ) + "&version=" + Uri.EscapeDataString( ShareData.Version ) + "&os=" + Uri.EscapeDataString( Environment.OSVersion.ToString() ) ;
    }
}
