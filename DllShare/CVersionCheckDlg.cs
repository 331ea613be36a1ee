/*
 * Fetches the product's version file from the support site and turns it into a report text.
 * GetResult downloads and compares, the form only displays the text, and Check is the manual path:
 * it shows the result even when no update exists and reports a missing version or a connection
 * failure.
 */
using System ;
using System.Linq ;
using System.Net ;
using System.Text ;
using System.Windows.Forms ;

namespace DllShare
{
    public partial class CVersionCheckDlg : Form
    {
        private System.Windows.Forms.TextBox TB_結果 ;

        /// <summary>
        /// Builds the controls in code. The read-only text box fills a window sized by
        /// CheckDlgWidth and CheckDlgHeight.
        /// </summary>
        public CVersionCheckDlg( CShareData ShareData , string Result )
        {
            this.TB_結果 = new System.Windows.Forms.TextBox() ;
            this.TB_結果.Dock = System.Windows.Forms.DockStyle.Fill ;
            this.TB_結果.Multiline = true ;
            this.TB_結果.ReadOnly = true ;
            this.TB_結果.ScrollBars = System.Windows.Forms.ScrollBars.Vertical ;
            this.TB_結果.Text = Result ;
            this.Controls.Add( this.TB_結果 ) ;
            this.Size = new System.Drawing.Size( ShareData.CheckDlgWidth , ShareData.CheckDlgHeight ) ;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent ;
            this.Text = "バージョンアップチェック" ;
        }

        /// <summary>
        /// サポートサイトのバージョンファイル（1 行目が最新のバージョン、その後が更新内容）を読み、結果の文を返す。
        /// ファイルにバージョンがなければ null、サイトに届かなければ WebException
        /// </summary>
        public static string GetResult( CShareData ShareData , out bool Newer )
        {
            string[] Lines ;
            // Removing CR before splitting on LF makes both CRLF and LF files work. A network
            // failure or an HTTP error status throws WebException here.
            using ( WebClient Client = new WebClient() { Encoding = Encoding.UTF8 } ) Lines = Client.DownloadString( CShareData.SupportWebAddress + ShareData.ProductID + ".txt" ).Replace( "\r" , "" ).Split( '\n' ) ;
            Version Latest ;
            // The comparison is numeric: 1.11.0 beats 1.10.0 because 11 is greater than 10, while
            // 1.9.0 does not. An unparsable first line leaves Newer false.
            Newer = Version.TryParse( Lines[ 0 ].Trim() , out Latest ) && Latest > new Version( ShareData.Version ) ;
            // TryParse sets Latest to null when it fails, for example on an HTML page.
            if ( Latest == null ) return null ;
            return "現在のバージョン : " + ShareData.Version + "\r\n最新のバージョン : " + Latest + "\r\n\r\n"
                + ( Newer ? "新しいバージョンが出ています。サポートページから入手できます。" : "お使いのバージョンが最新です。" )
                + "\r\n\r\n更新内容 :\r\n" + string.Join( "\r\n" , Lines.Skip( 1 ) ) ;
        }

        public static void Check( CShareData ShareData )
        {
            try
            {
                string Result = GetResult( ShareData , out bool Newer ) ;
                if ( Result == null ) MessageBox.Show( "バージョンファイルにバージョンがありません。" , "バージョンアップチェック" ) ;
                else using ( CVersionCheckDlg Dlg = new CVersionCheckDlg( ShareData , Result ) ) Dlg.ShowDialog() ;
            }
            catch ( WebException ex )
            {
                MessageBox.Show( "サポートサイト " + CShareData.SupportWebAddress + " に接続できません。\n" + ex.Message , "バージョンアップチェック" ) ;
            }
        }
    }
}
