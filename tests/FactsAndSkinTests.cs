/*
 * Checks two features through the Sidebar harness. The first is the fact-of-the-week file, fetched
 * from a file URI at start and opened in a popup from the facts link. The second is a skin folder
 * written by the test, whose colours and images must reach the menu panel and every widget box.
 * The skin test writes its files before calling Start, so the folder is in place when the sidebar
 * starts.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SteepValley.Windows.Forms.ThemedControls;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class FactsAndSkinTests
    {
        /// <summary>
        /// The facts URL is a file URI built from data/facts.xml beside the test binaries, so no
        /// network is used. The copy in the sidebar's Facts folder must equal the source, and Temp
        /// must be empty afterwards.
        /// </summary>
        [Fact]
        public void TheFactsAreDownloadedAtStartAndTheLabelOpensThemInAPopup()
        {
            string facts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "facts.xml");
            using (Sidebar sidebar = new Sidebar(Sidebar.Options("<FactOfTheWeekURL>" + new Uri(facts).AbsoluteUri + "</FactOfTheWeekURL>")).Start())
            {
                Assert.Equal(File.ReadAllText(facts), File.ReadAllText(Path.Combine(sidebar.Folder, "Facts", "Facts.xml")));
                Assert.Empty(Directory.GetFiles(Path.Combine(sidebar.Folder, "Temp")));

                string address = null;
                frmPopup shown = null;
                // The handler records the popup's address and the form. The test waits until
                // address is set rather than reading it right after the call.
                Sidebar.WhenShown<frmPopup>(popup =>
                {
                    address = Sidebar.Field<string>(popup, "PageAddress");
                    shown = popup;
                });
                // The link handler is private, so it is invoked by name with the label as sender.
                Sidebar.Call(sidebar.Form, "lblMoreFacts_LinkClicked", sidebar.Field<Label>("lblMoreFacts"), EventArgs.Empty);
                Sidebar.WaitFor(() => address != null);

                // Expected: the Facts.htm page in the Facts folder with the query
                // filename=Facts.xml&elementName=description.
                Assert.Equal(Path.Combine(sidebar.Folder, "Facts", "Facts.htm") + "?filename=Facts.xml&elementName=description", address);
                Assert.True(frmPopup.PopupOpened);
                shown.Close();
            }
        }

        /// <summary>
        /// Writes a 12x12 PNG filled with one colour, so any pixel read back, such as (1, 1), tells
        /// which image was used.
        /// </summary>
        private static void Save(Color color, string path)
        {
            using (Bitmap bitmap = new Bitmap(12, 12))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(path, ImageFormat.Png);
            }
        }

        [Fact]
        public void ASkinChosenInOptionsRecoloursEveryBoxAndIsRemembered()
        {
            using (Sidebar sidebar = new Sidebar())
            {
                string blue = Path.Combine(sidebar.Folder, "Skins", "Blue");
                Directory.CreateDirectory(blue);
                // HeaderGradient1 is given in hex and HeaderGradient2 by name, so both forms must
                // be read. #0000FF has the same ARGB value as Color.Blue, which the asserts below
                // compare.
                File.WriteAllText(Path.Combine(blue, "Colors.xml"), "<SkinsColorSettings><WidgetSetting><HeaderTextColor>White</HeaderTextColor>"
                    + "<HeaderGradient1>#0000FF</HeaderGradient1><HeaderGradient2>Navy</HeaderGradient2></WidgetSetting></SkinsColorSettings>");
                // The title background is solid blue and the chevron-up image solid yellow, so
                // each can be told apart by one pixel.
                Save(Color.Blue, Path.Combine(blue, frmSidebar.TITLEBACKGROUND_IMAGE_FILENAME));
                Save(Color.Yellow, Path.Combine(blue, frmSidebar.WIDGETUP_IMAGE_FILENAME));
                sidebar.Start();

                object[] skins = null;
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    skins = Sidebar.Choose(options, "cmbSkins", "Blue");
                    Sidebar.Field<Button>(options, "btnOK").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                // Sorting makes the check independent of the combo's order; the list must hold
                // exactly Blue and Default.
                Array.Sort(skins);
                Assert.Equal(new object[] { "Blue", "Default" }, skins);
                Assert.Equal("Blue", sidebar.SavedSettings().CurrentSkin);
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)sidebar.Field<Panel>("pnlMenuButtons").BackgroundImage).GetPixel(1, 1).ToArgb());
                // Every control in pnlMain is cast to XPTaskBoxSpecial, so a control of any other
                // type there fails the test with a cast exception.
                foreach (Control control in sidebar.Field<Control>("pnlMain").Controls)
                {
                    XPTaskBoxSpecial box = (XPTaskBoxSpecial)control;
                    Assert.Equal(Color.Blue.ToArgb(), box.ThemeFormat.LeftHeaderColor.ToArgb());
                    Assert.Equal(Color.Navy.ToArgb(), box.ThemeFormat.RightHeaderColor.ToArgb());
                    Assert.Equal(Color.White.ToArgb(), box.ThemeFormat.HeaderTextColor.ToArgb());
                    Assert.Equal(Color.Yellow.ToArgb(), box.ThemeFormat.ChevronUp.GetPixel(1, 1).ToArgb());
                }
            }
        }
    }
}
