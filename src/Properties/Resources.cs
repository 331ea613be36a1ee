/*
 * Each read creates a new Bitmap from the embedded image resource.
 */
namespace 壁紙専科.Properties
{
    internal static class Resources
    {
        // 埋め込みの Properties\壁紙専科.png
        internal static System.Drawing.Bitmap 壁紙専科 => new System.Drawing.Bitmap( typeof( Resources ) , "壁紙専科.png" ) ;
    }
}
