/*
 * The version dialog for the program, built on DllShare.CVersionDlg. Its static GetShareData
 * supplies the CShareData that CMainForm creates at load. The constructor sets the icon and size,
 * then passes the shared data to the base dialog.
 */
namespace 壁紙専科
{
    public partial class Cバージョン情報 : DllShare.CVersionDlg
    {
        internal static DllShare.CShareData GetShareData() => new DllShare.CShareData( "壁紙専科" , "1.10.0" , "2021/06/14" , 2017 , "WP4928731" , "SR429840" , 30 , 600 , 500 ) ;

        public Cバージョン情報( DllShare.CShareData _ShareData ) : base()
        {
            InitializeComponent() ;

            // InitSet runs after InitializeComponent, so the base dialog is filled only once the
            // icon and size are set.
            InitSet( _ShareData ) ;
        }
    }
    partial class Cバージョン情報
    {
        private System.ComponentModel.IContainer components = null ;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose() ;
            }
            base.Dispose( disposing ) ;
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ( ( System.ComponentModel.ISupportInitialize )( this.PB_Icon ) ).BeginInit() ;
            this.SuspendLayout() ;

            this.PB_Icon.Image = Properties.Resources.壁紙専科 ;
            this.ClientSize = new System.Drawing.Size( 358 , 127 ) ;
            this.Name = "Cバージョン情報" ;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent ;

            ( ( System.ComponentModel.ISupportInitialize )( this.PB_Icon ) ).EndInit() ;
            this.ResumeLayout( false ) ;
            this.PerformLayout() ;
        }
    }
}
