/*
 * Checks that the entry point opens the main window and that its Exit, Help and About menu items
 * work. Each test clicks a menu item inside a body run on the tests' UI thread. Windows opened by
 * the click are read either in that body or in the answer callback. The assertions run once the
 * body returns.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheckFastaQualFiles.Tests
{
    /// <summary> The start and the menu items of the main window. </summary>
    public class MenuTests
    {
        [Fact]
        public void MainOpensTheMainWindowAndExitClosesIt()
        {
            Form1 shown = null;
            // Invoking the entry point runs Main, whose Application.Run blocks until the window
            // closes, so Exit is clicked from the answer callback once the window's handle exists.
            Ui.Run(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null), form =>
            {
                shown = form as Form1;
                Ui.MenuItem(form, "exitToolStripMenuItem1").PerformClick();
            });

            Assert.NotNull(shown);
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void HelpShowsHowARunWorks()
        {
            string help = null;
            Ui.WithForm1(form =>
            {
                Ui.MenuItem(form, "helpToolStripMenuItem1").PerformClick();
                // The Help window can be found in OpenForms right after the click and closed in
                // the same body, since the click does not block on it.
                var window = Application.OpenForms.OfType<HelpForm>().Single();
                help = window.Controls.OfType<TextBox>().Single().Text;
                window.Close();
            }, form => { });

            Assert.Contains("_REMOVED_LINES_FROM.qual", help);
            Assert.Contains("its number of DNA bases differs from its number of qual values", help);
        }

        [Fact]
        public void AboutShowsTheVersionAndClosesWithOk()
        {
            AboutBox1 about = null;
            string[] texts = null;
            // The click blocks while About is shown, so About is read and closed from the answer
            // callback; the callback ignores every other window, Form1 included.
            Ui.WithForm1(form => Ui.MenuItem(form, "aboutCheckFastaQualFilesToolStripMenuItem").PerformClick(), form =>
            {
                if (form is AboutBox1)
                {
                    about = (AboutBox1)form;
                    texts = about.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    about.Controls.OfType<Button>().Single().PerformClick();
                }
            });

            Assert.Contains("CheckFastaQualFiles", texts);
            Assert.Contains("Version 19.03.11", texts);
            // Clicking the only button sets DialogResult.OK, which closes the dialog and leaves it
            // hidden.
            Assert.Equal(DialogResult.OK, about.DialogResult);
            Assert.False(about.Visible);
        }
    }
}
