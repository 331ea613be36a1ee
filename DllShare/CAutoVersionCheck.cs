/*
 * Decides at startup whether to ask the support site for updates. A LastCheck date in the
 * product's per-user registry key holds the check back until CheckDays days have passed, and only
 * a completed download stores a new date.
 */
using System ;
using System.Net ;
using Microsoft.Win32 ;

namespace DllShare
{
    public static class CAutoVersionCheck
    {
        /// <summary>
        /// 起動時のチェック。サイトに届いた前回のチェック（HKCU\Software\製品名 の LastCheck）から CheckDays 日たっていれば調べ、
        /// 新しいバージョンが出ているときだけダイアログを出す
        /// </summary>
        public static void Check( CShareData ShareData )
        {
            using ( RegistryKey Key = Registry.CurrentUser.CreateSubKey( @"Software\" + ShareData.ProductName ) )
            {
                DateTime LastCheck ;
                // With CheckDays 7 and LastCheck one day ago, today is before LastCheck plus 7, so
                // it returns. A missing or unparsable value goes on to the check.
                if ( DateTime.TryParse( Key.GetValue( "LastCheck" ) as string , out LastCheck ) && DateTime.Today < LastCheck.AddDays( ShareData.CheckDays ) ) return ;
                try
                {
                    string Result = CVersionCheckDlg.GetResult( ShareData , out bool Newer ) ;
                    // This line runs only after the download succeeded. An unreachable site
                    // therefore keeps the old date, and the next start tries again.
                    Key.SetValue( "LastCheck" , DateTime.Today.ToString( "yyyy-MM-dd" ) ) ;
                    if ( Newer ) using ( CVersionCheckDlg Dlg = new CVersionCheckDlg( ShareData , Result ) ) Dlg.ShowDialog() ;
                }
                catch ( WebException )
                {
                    // 届かないときは何も言わない
                }
            }
        }
    }
}
