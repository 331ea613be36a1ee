/*
 * Integration tests that drive real forms, the registry and the Documents folder. Serve starts a
 * local HttpListener on the support address so update checks can be observed. Parallel runs are
 * disabled because the tests share that folder, registry key and port.
 */
using System ;
using System.IO ;
using System.Linq ;
using System.Net ;
using System.Threading.Tasks ;
using System.Windows.Forms ;
using DllShare ;
using Microsoft.Win32 ;
using Xunit ;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace 壁紙専科
{
    // HOME を一時フォルダーにして動かす（README）。サポートサイトは tests/App.config の 8089 番
    public class CTests
    {
        static readonly string Folder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ) , "壁紙専科" ) ;
        static readonly CShareData ShareData = Cバージョン情報.GetShareData() ;

        // サポートサイトとして Text を返しながら Act を動かし、届いた要求の数を返す
        static int Serve( string Text , Action Act )
        {
            int Count = 0 ;
            using ( HttpListener Listener = new HttpListener() )
            {
                Listener.Prefixes.Add( CShareData.SupportWebAddress ) ;
                Listener.Start() ;
                // The loop counts each request, answers 404 for any path but the version file, and
                // writes Text either way. Disposing the listener after Act stops it.
                Task.Run( () =>
                {
                    while ( true )
                    {
                        HttpListenerContext Context = Listener.GetContext() ;
                        Count++ ;
                        if ( Context.Request.Url.AbsolutePath != "/WP4928731.txt" ) Context.Response.StatusCode = 404 ;
                        using ( StreamWriter Writer = new StreamWriter( Context.Response.OutputStream ) ) Writer.Write( Text ) ;
                    }
                } ) ;
                Act() ;
            }
            // Count is read after the listener is closed, so it covers every request made during
            // Act.
            return Count ;
        }

        [Fact]
        public void 起動()
        {
            // Removing the folder first lets the assertion below show that starting the form
            // recreates it.
            if ( Directory.Exists( Folder ) ) Directory.Delete( Folder , true ) ;
            using ( CMainForm Form = new CMainForm() )
            {
                Form.Show() ;
                Assert.Equal( "壁紙専科" , Form.Text ) ;
                Assert.Equal( new[] { "壁紙(&W)" , "|" , "ヘルプ(&H)" } , Form.MainMenuStrip.Items.Cast<ToolStripItem>().Select( Item => Item.Text ) ) ;
                Assert.True( Directory.Exists( Folder ) ) ;
                Assert.Empty( Form.Controls.OfType<ListBox>().Single().Items ) ;
            }
        }

        [Fact]
        public void 壁紙リスト()
        {
            string FilePath = Path.Combine( Folder , "壁紙" ) ;
            Directory.CreateDirectory( Folder ) ;
            // Three entries. Selecting 0 and 2 and clicking the second menu item, Delete, should
            // leave only b.jpg.
            File.WriteAllLines( FilePath , new[] { "a.png" , "b.jpg" , "c.png" } ) ;
            using ( CMainForm Form = new CMainForm() )
            {
                Form.Show() ;
                ListBox LB = Form.Controls.OfType<ListBox>().Single() ;
                LB.SetSelected( 0 , true ) ;
                LB.SetSelected( 2 , true ) ;
                ( ( ToolStripMenuItem )Form.MainMenuStrip.Items[ 0 ] ).DropDownItems[ 1 ].PerformClick() ;
                Form.Close() ;
            }
            // Passes only if closing the form writes the list back to this file.
            Assert.Equal( new[] { "b.jpg" } , File.ReadAllLines( FilePath ) ) ;
        }

        [Fact]
        public void バージョン情報()
        {
            using ( Cバージョン情報 Dlg = new Cバージョン情報( ShareData ) )
            {
                Assert.NotNull( Dlg.Controls.OfType<PictureBox>().Single().Image ) ;
                Assert.Equal( new[] { "壁紙専科" , "Version 1.10.0 (2021/06/14)" , "Copyright (C) 2017-2021" } , Dlg.Controls.OfType<Label>().Select( L => L.Text ) ) ;
            }
        }

        [Fact]
        public void ヘルプのファイルとアドレス()
        {
            Assert.True( File.Exists( Path.Combine( AppDomain.CurrentDomain.BaseDirectory , "取扱説明書.html" ) ) ) ;
            // The OS part only has to be non-empty and free of spaces.
            Assert.Matches( @"^http://localhost:8089/report\?id=SR429840&version=1\.10\.0&os=[^ ]+$" , CFunction.ErrorReportAddress( ShareData ) ) ;
        }

        [Fact]
        public void バージョンアップチェック()
        {
            bool Newer = false ;
            string Result = null ;
            // 1.11.0 is newer than the expected 1.10.0, and the text after the first line ends the
            // result.
            Serve( "1.11.0\n修正" , () => Result = CVersionCheckDlg.GetResult( ShareData , out Newer ) ) ;
            Assert.True( Newer ) ;
            Assert.Contains( "最新のバージョン : 1.11.0" , Result ) ;
            Assert.EndsWith( "修正" , Result ) ;
            Serve( "1.9.0" , () => CVersionCheckDlg.GetResult( ShareData , out Newer ) ) ;
            Assert.False( Newer ) ;
            // A page with no version on its first line yields null rather than an exception.
            Serve( "<html>" , () => Result = CVersionCheckDlg.GetResult( ShareData , out Newer ) ) ;
            Assert.Null( Result ) ;
            // With no listener running, the connection fails and WebException escapes GetResult.
            Assert.Throws<WebException>( () => CVersionCheckDlg.GetResult( ShareData , out Newer ) ) ;
        }

        [Fact]
        public void 自動バージョンチェック()
        {
            // With no key there is no LastCheck, so the next call queries the site.
            Registry.CurrentUser.DeleteSubKeyTree( @"Software\壁紙専科" , false ) ;
            // Nothing is listening yet, so the WebException is swallowed and no date is stored.
            CAutoVersionCheck.Check( ShareData ) ;
            // The served version equals the one the tests expect, so no dialog blocks the test,
            // but today's date is stored.
            Assert.Equal( 1 , Serve( "1.10.0" , () => CAutoVersionCheck.Check( ShareData ) ) ) ;
            // Within CheckDays of that date, no request reaches the site.
            Assert.Equal( 0 , Serve( "1.10.0" , () => CAutoVersionCheck.Check( ShareData ) ) ) ;
            // Backdating LastCheck by 30 days expects a new request, so CheckDays must be 30 or
            // less.
            Registry.SetValue( @"HKEY_CURRENT_USER\Software\壁紙専科" , "LastCheck" , DateTime.Today.AddDays( -30 ).ToString( "yyyy-MM-dd" ) ) ;
            Assert.Equal( 1 , Serve( "1.10.0" , () => CAutoVersionCheck.Check( ShareData ) ) ) ;
        }
    }
}
