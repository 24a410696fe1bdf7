using System;
using System.Diagnostics;

namespace QuoteSys.Helper_Classes
{
    public static class ShellUtil
    {
        /// <summary>
        /// Opens a file with the program the desktop assigns to it. Mono's shell execute cannot
        /// open a document on Linux, so there the desktop's xdg-open is started with the path, its
        /// backslashes turned into slashes (Mono's file calls accept them, xdg-open does not).
        /// </summary>
        public static void Open( string path )
        {
            if ( Environment.OSVersion.Platform == PlatformID.Unix )
            {
                Process.Start( new ProcessStartInfo( "xdg-open", "\"" + path.Replace( '\\', '/' ) + "\"" ) { UseShellExecute = false } );
            }
            else
            {
                Process.Start( path );
            }
        }
    }
}
