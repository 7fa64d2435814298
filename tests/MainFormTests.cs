/*
 * Exercises MainForm: its title and icon, FormatXml removing every WindowPosition element from a
 * settings file while keeping the rest, FormatXml leaving unreadable or missing files alone, and
 * the cancel button closing the form. The FormatXml tests write a temporary file, call the method,
 * then read the file back.
 */
using System.IO;
using System.Windows.Forms;
using PositionResetter;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainFormBuildsWithItsIcon()
        {
            using (var form = new MainForm())
            {
                Assert.Equal("表示位置の初期化", form.Text);
                // The blank icon of MainForm.resx, not the opaque default one.
                Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A);
            }
        }

        [Fact]
        public void FormatXmlRemovesEveryWindowPositionAndSaves()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings version=\"1.00\">"
                + "<WindowPosition X=\"1\" /><Color>red</Color><WindowPosition X=\"2\" /></Settings>");

            // A successful rewrite is expected to return false; the true results in the next test
            // mark a file that was passed over.
            Assert.False(new MainForm().FormatXml(path));
            string saved = File.ReadAllText(path);
            Assert.DoesNotContain("WindowPosition", saved);
            Assert.Contains("<Color>red</Color>", saved);

            // No declaration, or a comment before the root, must not change which node is searched.
            foreach (string head in new[] { "", "<!-- c -->" })
            {
                File.WriteAllText(path, head + "<Settings><WindowPosition X=\"1\" /><Color>red</Color></Settings>");
                Assert.False(new MainForm().FormatXml(path));
                Assert.DoesNotContain("WindowPosition", File.ReadAllText(path));
            }
            File.Delete(path);
        }

        [Fact]
        public void FormatXmlPassesOverMissingAndBrokenFiles()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not xml");

            // Text that is not XML gives true and the file is left unchanged.
            Assert.True(new MainForm().FormatXml(path));
            Assert.Equal("not xml", File.ReadAllText(path));
            File.Delete(path);
            // After deletion the missing file also gives true instead of throwing.
            Assert.True(new MainForm().FormatXml(path));
        }

        [Fact]
        public void CancelButtonClosesTheForm()
        {
            var form = new MainForm();
            // Button.PerformClick only raises Click when the button can be selected, which needs a
            // visible form, so the form is shown first.
            form.Show();
            ((Button)form.CancelButton).PerformClick();
            // Closing a modeless form disposes it, so IsDisposed shows that the close went
            // through.
            Assert.True(form.IsDisposed);
        }
    }
}
