namespace 壁紙専科
{
    partial class CMainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null ;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose() ;
            }
            base.Dispose( disposing ) ;
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        ///  デザイナー サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout() ;
            // 
            // CMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F ) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
            this.ClientSize = new System.Drawing.Size( 1213, 578 ) ;
            this.Name = "CMainForm" ;
            this.Text = "壁紙専科" ;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.CMainForm_FormClosing ) ;
            this.Load += new System.EventHandler( this.CMainForm_Load ) ;
            this.ResumeLayout( false ) ;
            this.PerformLayout() ;
        }

        #endregion
    }
}
