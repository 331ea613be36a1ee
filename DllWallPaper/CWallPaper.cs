/*
 * Shows and edits the shared wallpaper list. The list box is bound to
 * CWallPaperBackup.WallPaperList, and the menu handlers change only that list, which the binding
 * then reflects in the box.
 */
using System ;
using System.Linq ;
using System.Windows.Forms ;
using static DllWallPaper.CWallPaperBackup ;

namespace DllWallPaper
{
    /// <summary>
    /// 壁紙リストのウィンドウ
    /// </summary>
    public partial class CWallPaper : Form
    {
        /// <summary>
        /// Protected so subclasses can add menus to it.
        /// </summary>
        protected System.Windows.Forms.MenuStrip MS_Menu ;
        private System.Windows.Forms.ToolStripMenuItem TSMI_壁紙 ;
        private System.Windows.Forms.ToolStripMenuItem TSMI_追加 ;
        private System.Windows.Forms.ToolStripMenuItem TSMI_削除 ;
        private System.Windows.Forms.ListBox LB_壁紙 ;

        public CWallPaper()
        {
            this.MS_Menu = new System.Windows.Forms.MenuStrip() ;
            this.TSMI_壁紙 = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_追加 = new System.Windows.Forms.ToolStripMenuItem() ;
            this.TSMI_削除 = new System.Windows.Forms.ToolStripMenuItem() ;
            this.LB_壁紙 = new System.Windows.Forms.ListBox() ;
            this.SuspendLayout() ;

            this.MS_Menu.Items.Add( this.TSMI_壁紙 ) ;
            this.TSMI_壁紙.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_追加,
            this.TSMI_削除 } ) ;
            this.TSMI_壁紙.Text = "壁紙(&W)" ;
            this.TSMI_追加.Text = "追加(&A)..." ;
            this.TSMI_追加.Click += new System.EventHandler( this.TSMI_追加_Click ) ;
            this.TSMI_削除.Text = "削除(&D)" ;
            this.TSMI_削除.Click += new System.EventHandler( this.TSMI_削除_Click ) ;

            // Binding to the BindingList shows each add and remove without refreshing the box by
            // hand.
            this.LB_壁紙.DataSource = WallPaperList ;
            this.LB_壁紙.Dock = System.Windows.Forms.DockStyle.Fill ;
            // Ctrl and Shift selection lets one command remove several entries.
            this.LB_壁紙.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended ;

            this.Controls.Add( this.LB_壁紙 ) ;
            // The menu is added after the fill-docked list, so it is docked first and keeps the
            // top strip.
            this.Controls.Add( this.MS_Menu ) ;
            this.MainMenuStrip = this.MS_Menu ;
            this.ResumeLayout( false ) ;
            this.PerformLayout() ;
        }

        private void TSMI_追加_Click( object sender , EventArgs e )
        {
            using ( OpenFileDialog Dlg = new OpenFileDialog() { Multiselect = true , Filter = "画像ファイル|*.bmp;*.jpg;*.jpeg;*.png;*.gif|すべてのファイル|*.*" } )
            {
                // Cancel adds nothing. Every chosen file is appended at the end, even one already
                // in the list.
                if ( Dlg.ShowDialog( this ) == DialogResult.OK ) foreach ( string FileName in Dlg.FileNames ) WallPaperList.Add( FileName ) ;
            }
        }

        // 後ろから除く。前から除くと後の番号がずれる
        private void TSMI_削除_Click( object sender , EventArgs e )
        {
            // ToList copies the indices before any removal changes the selection. With 0 and 2
            // selected, index 2 goes first, then 0, leaving the old entry 1.
            foreach ( int Index in LB_壁紙.SelectedIndices.Cast<int>().OrderByDescending( i => i ).ToList() ) WallPaperList.RemoveAt( Index ) ;
        }
    }
}
