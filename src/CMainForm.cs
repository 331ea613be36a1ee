/*
 * The main window: it derives from DllWallPaper.CWallPaper and adds a help menu to the inherited
 * MS_Menu bar. The constructor runs the designer setup, then builds the menu items and hooks each
 * Click handler. On Load the form creates ShareData, runs the DllShare startup checks and loads
 * the wallpaper folder. On FormClosing it saves. Every help-menu handler except the manual entry
 * passes ShareData on to DllShare helpers, so they rely on Load having set it first.
 */
using System ;
using System.Collections.Generic ;
using System.Windows.Forms ;
using static DllShare.CFunction ;
using static DllShare.CVersionDlg ;
using static DllWallPaper.CWallPaperBackup;

namespace 壁紙専科
{
    public partial class CMainForm : DllWallPaper.CWallPaper
    {
        /// <summary>
        /// Null until CMainForm_Load assigns it; the version, version-check and error-report
        /// handlers all receive this same instance.
        /// </summary>
        internal DllShare.CShareData ShareData ;

        /// <summary>
        /// A ToolStripMenuItem rather than a separator: on the top-level bar it shows the text "|"
        /// in front of TSMI_ヘルプ.
        /// </summary>
        private readonly System.Windows.Forms.ToolStripMenuItem Separator1 ;
        private readonly System.Windows.Forms.ToolStripMenuItem TSMI_ヘルプ ;
        private readonly System.Windows.Forms.ToolStripMenuItem TSMI_バージョン情報 ;
        private readonly System.Windows.Forms.ToolStripMenuItem TSMI_取扱説明書 ;
        private readonly System.Windows.Forms.ToolStripSeparator Separator2 ;
        private readonly System.Windows.Forms.ToolStripMenuItem TSMI_サポートページ ;
        private readonly System.Windows.Forms.ToolStripMenuItem TSMI_不具合報告 ;
        private readonly System.Windows.Forms.ToolStripMenuItem TSMI_バージョンアップチェック ;

        /// <summary>
        /// Disposes each menu item created in the constructor, then the base form. The null checks
        /// matter only if construction stopped before a field was assigned.
        /// </summary>
        public void Dispose()
        {
            if ( Separator1 != null ) Separator1.Dispose() ;
            if ( TSMI_ヘルプ != null ) TSMI_ヘルプ.Dispose() ;
            if ( TSMI_バージョン情報 != null ) TSMI_バージョン情報.Dispose() ;
            if ( TSMI_取扱説明書 != null ) TSMI_取扱説明書.Dispose() ;
            if ( Separator2 != null ) Separator2.Dispose() ;
            if ( TSMI_サポートページ != null ) TSMI_サポートページ.Dispose() ;
            if ( TSMI_不具合報告 != null ) TSMI_不具合報告.Dispose() ;
            if ( TSMI_バージョンアップチェック != null ) TSMI_バージョンアップチェック.Dispose() ;

            base.Dispose() ;
        }

        public CMainForm() : base()
        {
            // Sets the form size and title and attaches the Load and FormClosing handlers. The
            // menu items below are created afterwards, outside the designer code.
            InitializeComponent() ;
            
            this.Separator1 = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_ヘルプ = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_バージョン情報 = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_取扱説明書 = new System.Windows.Forms.ToolStripMenuItem() ;
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator() ;
            this.TSMI_サポートページ = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_バージョンアップチェック = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_不具合報告 = new System.Windows.Forms.ToolStripMenuItem() ;
            //  
            //  MS_Menu
            //  
            this.MS_Menu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.Separator1,
            this.TSMI_ヘルプ } ) ;
            //  
            //  Separator1
            //  
            this.Separator1.Name = "Separator1" ;
            this.Separator1.Text = "|" ;
            //  
            //  TSMI_ヘルプ
            //  
            this.TSMI_ヘルプ.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_バージョン情報,
            this.TSMI_取扱説明書,
            this.Separator2,
            this.TSMI_サポートページ,
            this.TSMI_バージョンアップチェック,
            this.TSMI_不具合報告 } ) ;
            // The ampersand makes H the keyboard access key, so Alt+H opens this menu.
            this.TSMI_ヘルプ.Text = "ヘルプ(&H)" ;
            //  
            //  TSMI_バージョン情報
            //  
            this.TSMI_バージョン情報.Text = "バージョン情報" ;
            this.TSMI_バージョン情報.Click += new System.EventHandler( this.MI_バージョン情報_Click ) ;
            //  
            //  TSMI_取扱説明書
            //  
            this.TSMI_取扱説明書.Text = "取扱説明書" ;
            this.TSMI_取扱説明書.Click += new System.EventHandler( this.MI_取扱説明書_Click ) ;
            //  
            //  Separator2
            //  
            this.Separator2.Name = "Separator2" ;
            //  
            //  TSMI_サポートページ
            //  
            this.TSMI_サポートページ.Text = "サポートページ" ;
            this.TSMI_サポートページ.Click += new System.EventHandler( this.MI_サポートページ_Click ) ;
            //  
            //  TSMI_バージョンアップチェック
            //  
            this.TSMI_バージョンアップチェック.Text = "バージョンアップチェック" ;
            this.TSMI_バージョンアップチェック.Click += new System.EventHandler( this.MI_バージョンアップチェック_Click ) ;
            //  
            //  TSMI_不具合報告
            //  
            this.TSMI_不具合報告.Text = "不具合報告" ;
            this.TSMI_不具合報告.Click += new System.EventHandler( this.MI_不具合報告_Click ) ;
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CMainForm_Load( object sender  , EventArgs e )
        {
            // GetShareData builds a new CShareData on every call, so the form keeps this one
            // instance for the menu handlers.
            ShareData = Cバージョン情報.GetShareData() ;

            // Both DllShare checks run before the wallpaper file is loaded.
            ShareData.OpenCheck() ;
            DllShare.CAutoVersionCheck.Check( ShareData ) ;

            // The path is the MyDocuments folder joined with "\\壁紙専科\\壁紙", with no trailing
            // separator.
            LoadFile( Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments ) + "\\壁紙専科\\壁紙" ) ;
        }

        private void CMainForm_FormClosing( object sender , FormClosingEventArgs e )
        {
            // Saves on every close request; e.Cancel is never set, so the close always goes ahead
            // after saving.
            SaveFile() ;
        }

        private void MI_バージョン情報_Click( object sender , EventArgs e )
        {
            // The using block disposes the modal dialog as soon as ShowDialog returns.
            using ( Cバージョン情報 ShowDlg = new Cバージョン情報( ShareData ) ) ShowDlg.ShowDialog() ;
        }

        private void MI_取扱説明書_Click( object sender , EventArgs e ) => ViewManual() ;

        /// <summary>
        /// Opens the static support address through the shared ProcessStart helper; no ShareData is
        /// needed here.
        /// </summary>
        private void MI_サポートページ_Click( object sender , EventArgs e ) => ProcessStart( DllShare.CShareData.SupportWebAddress ) ;

        private void MI_バージョンアップチェック_Click( object sender , EventArgs e ) => DllShare.CVersionCheckDlg.Check( ShareData ) ;

        private void MI_不具合報告_Click( object sender , EventArgs e ) => ErrorReportReq( ShareData ) ;
    }
}
