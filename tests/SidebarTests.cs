/*
 * Checks the sidebar window as a whole: where Start parks it, how the mouse slides it open and
 * shut, the single-instance check, recovery from a broken Options.xml, the auto-hide toggle, and
 * what closing saves and clears. Each test starts a fresh Sidebar helper in its own temporary
 * folder. It reads state from the live form, its private fields and the Options.xml written on
 * close. Positions the bar reaches by sliding are awaited with WaitFor.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class SidebarTests
    {
        [Fact]
        public void StartParksTheBarAtTheRightEdgeAndTheMouseSlidesItOpenAndShut()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                frmSidebar form = sidebar.Form;
                int right = Screen.PrimaryScreen.Bounds.Right;
                // Parked means only two pixels of the bar remain on screen at the right edge.
                Assert.True(Sidebar.WaitFor(() => form.Left == right - 2));
                Assert.True(sidebar.Field<Control>("GalleryWidgetBox").Visible);

                // A mouse move over the bar opens it fully at once, so Left becomes right minus
                // Width.
                Sidebar.Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 300, 0));
                Assert.Equal(right - form.Width, form.Left);

                // Moving the real cursor 50 px left of the bar lets it slide back to the parked
                // position.
                Cursor.Position = new Point(form.Left - 50, 300);
                Assert.True(Sidebar.WaitFor(() => form.Left == right - 2));
            }
        }

        [Fact]
        public void AStartWhileAnotherSidebarRunsClosesQuietly()
        {
            // A process of the same name as this one stands for the sidebar already running.
            using (Sidebar sidebar = new Sidebar())
            {
                string running = Path.Combine(sidebar.Folder, Process.GetCurrentProcess().ProcessName);
                // Copying /bin/sleep requires a Unix-like host. Started with 60, it keeps the
                // same-named process alive for a minute, and finally kills it.
                File.Copy("/bin/sleep", running);
                Exception error = null;
                ThreadExceptionEventHandler report = (sender, e) => error = e.Exception;
                Application.ThreadException += report;
                using (Process other = Process.Start(running, "60"))
                {
                    try
                    {
                        sidebar.Start();
                        // During Start the form disposes itself, raises no thread exception and
                        // writes no Options.xml.
                        Assert.True(sidebar.Form.IsDisposed);
                        Assert.Null(error);
                        Assert.False(File.Exists(sidebar.OptionsPath));
                    }
                    finally
                    {
                        Application.ThreadException -= report;
                        other.Kill();
                    }
                }
            }
        }

        [Fact]
        public void AnUnreadableOptionsFileStartsWithTheDefaults()
        {
            // Truncated XML. The defaults include five table title slots and a visible RSS box.
            using (Sidebar sidebar = new Sidebar("<SideBarSettings><CurrentSkin>Blue").Start())
            {
                Assert.Equal("Default", sidebar.Settings.CurrentSkin);
                Assert.Equal(5, sidebar.Settings.TablePresentationTitles.Count);
                Assert.True(sidebar.Field<Control>("RSSWidgetBox").Visible);
            }
        }

        [Fact]
        public void UncheckingAutoHideDocksTheBarAtFullHeightAndCheckingItHidesItAgain()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                frmSidebar form = sidebar.Form;
                ToolStripMenuItem autoHide = sidebar.Field<ToolStripMenuItem>("AutoHideToolStripMenuItem");
                int right = Screen.PrimaryScreen.Bounds.Right;
                Cursor.Position = new Point(0, 300);

                // Unchecking auto-hide sets Dockable and stretches the bar to the working-area
                // height. The cursor is far away at x 0, yet after 1.2 s of pumping the bar is
                // still fully open.
                autoHide.PerformClick();
                Assert.True(sidebar.Settings.Dockable);
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Height, form.Height);
                Assert.True(Sidebar.WaitFor(() => form.Left == right - form.Width));
                Sidebar.Pump(1200);
                Assert.Equal(right - form.Width, form.Left);

                autoHide.PerformClick();
                Assert.False(sidebar.Settings.Dockable);
                Assert.True(Sidebar.WaitFor(() => form.Left == right - 2));
            }
        }

        [Fact]
        public void CloseSavesTheSettingsAndEmptiesTheTempFolder()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                string temp = Path.Combine(sidebar.Folder, "Temp");
                // A file left in Temp must be gone after closing. The skin changes only in memory,
                // so finding Blue on disk shows that closing writes the settings.
                File.WriteAllText(Path.Combine(temp, "left.over"), "x");
                sidebar.Settings.CurrentSkin = "Blue";

                sidebar.Field<Button>("btnClose").PerformClick();
                Sidebar.Pump(50);

                Assert.True(sidebar.Form.IsDisposed);
                Assert.Equal("Blue", sidebar.SavedSettings().CurrentSkin);
                Assert.Empty(Directory.GetFiles(temp));
            }
        }
    }
}
