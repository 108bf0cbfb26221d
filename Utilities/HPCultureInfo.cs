using System;
using System.Globalization;
using System.IO;

namespace taltaVel.Utilities
{
    public static class HPCultureInfo
    {
        /// <summary>
        /// Returns the absolute path of a localized file under the application's folder: the
        /// current UI culture's own file, or the en-US one when the culture has none.
        /// </summary>
        public static string GetHPFileMUIPath(string fileName)
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var path = Path.Combine(baseDirectory, CultureInfo.CurrentUICulture.Name, fileName);
            if (File.Exists(path))
                return path;
            return Path.Combine(baseDirectory, "en-US", fileName);
        }
    }
}
