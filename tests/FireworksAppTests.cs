/*
 * Runs the FireworksFrameworkApp entry point on its own thread and checks the window on the first
 * Application.Idle. It then closes the window so that Main returns. The tests check the branding
 * picture, and that the program's own designer is listed greyed and shows its licence when
 * selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FireworksFrameworkApp;
using Xunit;

namespace Tests {
    public class FireworksAppTests {
        // Runs the program's Main; once its window is up, checks it and closes it. Main must then return without error.
        static void RunProgram(Action<Form> check) {
            // Starts non-null so the test fails if Idle never fires. Record.Exception sets it to
            // null after a passing check.
            Exception failure = new Exception("The window did not open");
            var thread = new Thread(() => {
                EventHandler idle = null;
                idle = (sender, e) => {
                    // Unsubscribing first keeps later idle events from running the check again.
                    Application.Idle -= idle;
                    var form = Application.OpenForms[0];
                    failure = Record.Exception(() => check(form));
                    form.Close();
                };
                Application.Idle += idle;
                try {
                    typeof(FireworksAppDesigner).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                } catch (Exception ex) {
                    failure = ex;
                }
            });
            // The Windows Forms message loop needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The one-minute bound turns a window that never closes into a failure instead of a
            // hang.
            Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "Main did not return after the window closed");
            if (failure != null)
                throw failure;
        }

        [Fact]
        public void StartShowsTheBrandingBitmapUntilTheWindowCloses() {
            RunProgram(form => Assert.NotNull(form.Controls.OfType<PictureBox>().Single().Image));
        }

        [Fact]
        public void OwnDesignerIsListedGreyedAndShowsTheLicence() {
            RunProgram(form => {
                var item = form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single();
                Assert.Equal("FireworksApp", item.Text);
                Assert.Equal(SystemColors.GrayText, item.ForeColor);
                item.Selected = true;
                Assert.StartsWith("Microsoft Public License", form.Controls.OfType<TextBox>().Single().Text);
            });
        }
    }
}
