/*
 * Covers both branches of GetHPFileMUIPath. The test creates a fr-FR file under the base
 * directory, then switches the UI culture to fr-FR and then to de-DE. Afterwards it restores the
 * culture and removes the folder.
 */
using System;
using System.Globalization;
using System.IO;
using taltaVel.Utilities;
using Xunit;

namespace Tests
{
    public class HPCultureInfoTests
    {
        [Fact]
        public void TakesTheCulturesOwnFileElseEnUs()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var frenchDirectory = Path.Combine(baseDirectory, "fr-FR");
            Directory.CreateDirectory(frenchDirectory);
            File.WriteAllText(Path.Combine(frenchDirectory, "Gadgets.xml"), "<Gadgets />");
            var culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
                Assert.Equal(Path.Combine(frenchDirectory, "Gadgets.xml"), HPCultureInfo.GetHPFileMUIPath("Gadgets.xml"));
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                // No de-DE folder is created, so the en-US path is expected; that file need not
                // exist because the fallback is not checked on disk.
                Assert.Equal(Path.Combine(baseDirectory, "en-US", "Gadgets.xml"), HPCultureInfo.GetHPFileMUIPath("Gadgets.xml"));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see the original culture and
                // no leftover fr-FR folder.
                CultureInfo.CurrentUICulture = culture;
                Directory.Delete(frenchDirectory, true);
            }
        }
    }
}
