using System.IO;
using LicenseManager;
using Xunit;

namespace LicenseManagerTests
{
    public class LicenseTests
    {
        // No licence or key is ever made here: only a missing and a malformed file.
        [Theory]
        [InlineData(null)]
        [InlineData("bm90IGEgbGljZW5jZQ==")]
        public void RefusesAMissingOrMalformedLicenceAndShowsTheComputerId(string content)
        {
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            if (content != null)
            {
                File.WriteAllText(fileName, content);
            }

            License license = new License(fileName, "key");

            Assert.False(license.IsValid());
            Assert.False(license.IsValid("product", "namespace", new PointLicense(0, 0), new PointLicense(1, 1)));
            Assert.Null(license.NrLicencji);
            // With no licence number, Info offers the computer's id to ask for one.
            Assert.EndsWith(License.GetComputerID(), license.Info);
        }
    }
}
