/*
 * Checks the About dialog. The first test answers the open dialog, reads back what it showed and
 * presses OK. The second test checks the error results Show returns. A license file next to the
 * test binaries is written by the test that needs it and deleted after every test.
 */
using System.IO;
using System.Windows.Forms;
using CustomDialogs;
using NUnit.Framework;

namespace Tests
{
    [TestFixture]
    public class AboutTests
    {
        /// <summary>
        /// This path is in the base directory and uses the dialog's own license file name, so the
        /// dialog reads the text this test writes.
        /// </summary>
        private static readonly string License = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, frmAbout.LicenseFileName);

        [TearDown]
        public void RemoveLicense()
        {
            File.Delete(License);
        }

        [Test]
        public void ShowsCallerDataGroupInfoAndLicenseThenOk()
        {
            File.WriteAllText(License, "licence words");
            About about = new About("Group", "Subject", "https://support.test");
            about.InfoArea.Text = "info words";
            frmAbout shown = null;
            bool infoVisible = false, licenseVisible = false;

            // The handler runs while the dialog is open. It captures the form and the visibility
            // and text of two boxes before clicking OK, which is why Show returns Ok.
            using (new Modals(f =>
            {
                shown = (frmAbout)f;
                infoVisible = Modals.Find<TextBox>(f, "textBoxInfoArea").Visible;
                licenseVisible = Modals.Find<TextBox>(f, "textBoxLicense").Text == "licence words";
                Modals.Click("OK")(f);
            }))
            {
                Assert.AreEqual(About.AboutBox.Ok, about.Show(About.AboutType.InfoAreaVisible, About.AboutLicenseVisible.True));
            }

            Assert.AreEqual("About Tests ", shown.Text);
            Assert.AreEqual("MKI121V1 Tests", shown.frmProduct);
            Assert.AreEqual("Ver. 3.4.5.6", shown.frmVersion);
            Assert.AreEqual("Copyright (c) 2026 Tests", shown.frmCopyright);
            Assert.AreEqual("Group|Subject|https://support.test|info words", shown.frmGroup + "|" + shown.frmSubject + "|" + shown.frmSupportLink + "|" + shown.frmInfoArea);
            Assert.IsTrue(infoVisible && licenseVisible);
        }

        [Test]
        public void MissingLicenseFileGivesErrorFileAndEmptyProductErrorField()
        {
            About about = new About();
            // This test never writes the license file, and TearDown deletes it after each test. So
            // asking for the license gives ErrorFile, and an empty Product gives ErrorField even
            // with the license hidden.
            Assert.AreEqual(About.AboutBox.ErrorFile, about.Show(About.AboutType.Simple, About.AboutLicenseVisible.True));

            about.Product = "";
            Assert.AreEqual(About.AboutBox.ErrorField, about.Show(About.AboutType.Simple, About.AboutLicenseVisible.False));
        }
    }
}
