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
            Directory.CreateDirectory(Path.Combine(baseDirectory, "fr-FR"));
            File.WriteAllText(Path.Combine(baseDirectory, "fr-FR", "Gadgets.xml"), "<Gadgets />");
            var culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
                Assert.Equal(Path.Combine(baseDirectory, "fr-FR", "Gadgets.xml"), HPCultureInfo.GetHPFileMUIPath("Gadgets.xml"));
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal(Path.Combine(baseDirectory, "en-US", "Gadgets.xml"), HPCultureInfo.GetHPFileMUIPath("Gadgets.xml"));
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
                Directory.Delete(Path.Combine(baseDirectory, "fr-FR"), true);
            }
        }
    }
}
