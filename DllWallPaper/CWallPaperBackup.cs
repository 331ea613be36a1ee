/*
 * Loads the wallpaper list from a file and writes it back to the same path, so LoadFile must run
 * before SaveFile.
 */
using System.ComponentModel ;
using System.IO ;
using System.Text ;

namespace DllWallPaper
{
    /// <summary>
    /// 壁紙リストとそのファイル（1 行に画像のパス 1 つ、UTF-8）
    /// </summary>
    public static class CWallPaperBackup
    {
        // CWallPaper が表示する
        public static readonly BindingList<string> WallPaperList = new BindingList<string>() ;

        // LoadFile で読んだファイル。SaveFile はここへ書く
        private static string FilePath ;

        // ファイルがまだなければ空のリスト
        public static void LoadFile( string _FilePath )
        {
            FilePath = _FilePath ;
            WallPaperList.Clear() ;
            // Each line becomes one entry, empty lines included.
            if ( File.Exists( FilePath ) ) foreach ( string Line in File.ReadAllLines( FilePath , Encoding.UTF8 ) ) WallPaperList.Add( Line ) ;
        }

        /// <summary>
        /// Replaces the whole file with the current entries.
        /// </summary>
        public static void SaveFile() => File.WriteAllLines( FilePath , WallPaperList , Encoding.UTF8 ) ;
    }
}
