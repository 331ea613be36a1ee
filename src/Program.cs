/*
 * Entry point: enables visual styles and runs the main form until it closes.
 */
using System ;
using System.Windows.Forms ;

namespace 壁紙専科
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles() ;
            Application.Run( new CMainForm() ) ;
        }
    }
}
