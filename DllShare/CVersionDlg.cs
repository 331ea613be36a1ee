/*
 * Base About dialog. The constructor lays out an icon box, three labels and an OK button at fixed
 * positions, and a derived form fills in the texts through InitSet.
 */
namespace DllShare
{
    /// <summary>
    /// バージョン情報のダイアログ。PB_Icon のアイコンは派生クラスが入れる
    /// </summary>
    public partial class CVersionDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Protected so derived dialogs can assign the image. The other controls stay private.
        /// </summary>
        protected System.Windows.Forms.PictureBox PB_Icon ;
        private System.Windows.Forms.Label L_製品名 ;
        private System.Windows.Forms.Label L_バージョン ;
        private System.Windows.Forms.Label L_著作権 ;
        private System.Windows.Forms.Button BT_OK ;

        public CVersionDlg()
        {
            this.PB_Icon = new System.Windows.Forms.PictureBox() ;
            this.L_製品名 = new System.Windows.Forms.Label() ;
            this.L_バージョン = new System.Windows.Forms.Label() ;
            this.L_著作権 = new System.Windows.Forms.Label() ;
            this.BT_OK = new System.Windows.Forms.Button() ;
            // Layout is suspended while the properties are set and resumed once, after all
            // controls are added.
            this.SuspendLayout() ;

            this.PB_Icon.Location = new System.Drawing.Point( 12 , 12 ) ;
            this.PB_Icon.Size = new System.Drawing.Size( 32 , 32 ) ;
            this.L_製品名.AutoSize = true ;
            this.L_製品名.Location = new System.Drawing.Point( 60 , 15 ) ;
            this.L_バージョン.AutoSize = true ;
            this.L_バージョン.Location = new System.Drawing.Point( 60 , 40 ) ;
            this.L_著作権.AutoSize = true ;
            this.L_著作権.Location = new System.Drawing.Point( 60 , 65 ) ;
            // In a modal dialog this button closes the window with OK, and AcceptButton also
            // triggers it on Enter.
            this.BT_OK.DialogResult = System.Windows.Forms.DialogResult.OK ;
            this.BT_OK.Location = new System.Drawing.Point( 271 , 92 ) ;
            this.BT_OK.Text = "OK" ;

            this.AcceptButton = this.BT_OK ;
            this.Controls.AddRange( new System.Windows.Forms.Control[] { this.PB_Icon , this.L_製品名 , this.L_バージョン , this.L_著作権 , this.BT_OK } ) ;
            this.ResumeLayout( false ) ;
            this.PerformLayout() ;
        }

        /// <summary>
        /// Until a derived class calls this, the title and labels stay empty.
        /// </summary>
        protected void InitSet( CShareData _ShareData )
        {
            this.Text = "バージョン情報" ;
            this.L_製品名.Text = _ShareData.ProductName ;
            this.L_バージョン.Text = "Version " + _ShareData.Version + " (" + _ShareData.ReleaseDate + ")" ;
            // Takes the first four characters of ReleaseDate, the yyyy part, as the end year. A
            // shorter string throws ArgumentOutOfRangeException.
            this.L_著作権.Text = "Copyright (C) " + _ShareData.CopyrightYear + "-" + _ShareData.ReleaseDate.Substring( 0 , 4 ) ;
        }
    }
}
