using System;
using System.IO;

namespace MyBalance.Viewer
{
    static class SysUtil
    {
        /// <summary>
        /// The path of the running program, which is this assembly.
        /// </summary>
        public static string GetApplicationPath()
        {
            return typeof(SysUtil).Assembly.Location;
        }

        /// <summary>
        /// The path of the shortcut with this name in the user's startup folder. It is a plain-text
        /// Internet shortcut (.url), which needs no COM to write.
        /// </summary>
        public static string GetShortcutPath(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), name + ".url");
        }
    }
}
