/*
 * Tests Wersja against a changelog kept under data/012 beside the test binaries and read through a
 * file URI.
 */
using System;
using System.IO;
using Wersjonowanie;
using Xunit;

namespace WersjonowanieTests
{
    public class WersjaTests
    {
        static readonly string changelogUri = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "012", "Changelog.md")).AbsoluteUri;

        [Fact]
        public void ReturnsTheSectionsNewerThanTheVersion()
        {
            string nl = Environment.NewLine;
            Assert.Equal(nl + "## 2.1.0" + nl + "- Raporty PDF" + nl + nl + "## 2.0.3" + nl + "- Poprawki" + nl,
                Wersja.CzyJestNowaWersja(changelogUri, "2.0.2.7"));
            Assert.Equal(nl + "## 2.1.0" + nl + "- Raporty PDF" + nl,
                Wersja.CzyJestNowaWersjaAsync(changelogUri, "2.0.10").Result);
        }

        [Fact]
        public void ReturnsNullWhenNothingIsNewerOrTheChangelogCannotBeRead()
        {
            // An equal version and an unreadable changelog both give null rather than an
            // exception.
            Assert.Null(Wersja.CzyJestNowaWersja(changelogUri, "2.1.0.0"));
            Assert.Null(Wersja.CzyJestNowaWersja(changelogUri + ".missing", "1.0"));
        }
    }
}
