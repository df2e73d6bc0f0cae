/*
 * Checks widget box expansion and visibility. The first test toggles the Gallery box by header
 * clicks, then restarts the same helper in the same folder so the state is read back from
 * Options.xml. The other tests drive the modal options form through a WhenShown handler queued
 * before Options is pressed.
 */
using System.Windows.Forms;
using SteepValley.Windows.Forms.ThemedControls;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class WidgetBoxTests
    {
        [Fact]
        public void AHeaderClickTogglesTheBoxAndItsStateIsRestoredAtTheNextStart()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                XPTaskBoxSpecial gallery = sidebar.Field<XPTaskBoxSpecial>("GalleryWidgetBox");
                Assert.False(gallery.IsExpanded);
                // A collapsed box is 40 high; expanded, it is 210.
                Assert.Equal(40, gallery.Height);

                Sidebar.Click(gallery, 20, 10);
                Assert.True(gallery.IsExpanded);
                Assert.Equal(210, gallery.Height);
                sidebar.Close();
                Assert.True(sidebar.SavedSettings().IsGalleryExpanded);

                // Start on the same helper reuses its folder, so the saved Options.xml is read
                // again.
                sidebar.Start();
                gallery = sidebar.Field<XPTaskBoxSpecial>("GalleryWidgetBox");
                Assert.True(gallery.IsExpanded);
                // A click at y 100 falls below the header and leaves the box open; the click at y
                // 10 toggles it.
                Sidebar.Click(gallery, 20, 100);
                Assert.True(gallery.IsExpanded);
                Sidebar.Click(gallery, 20, 10);
                Assert.Equal(40, gallery.Height);
                sidebar.Close();
                Assert.False(sidebar.SavedSettings().IsGalleryExpanded);
            }
        }

        [Fact]
        public void OptionsOkSavesTheWidgetCheckboxesAndHidesTheUncheckedWidgets()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                int tabs = 0;
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    tabs = Sidebar.Field<TabControl>(options, "tabOptions").TabCount;
                    // Unchecking item 4 of the widget list hides the RSS box, as the assertions
                    // below show.
                    Sidebar.Field<ListView>(options, "lstWidgets").Items[4].Checked = false;
                    Sidebar.Field<Button>(options, "btnOK").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                Assert.Equal(5, tabs);
                Assert.False(sidebar.Field<Control>("RSSWidgetBox").Visible);
                Assert.True(sidebar.Field<Control>("GalleryWidgetBox").Visible);
                Assert.False(sidebar.SavedSettings().RSSVisible);
                Assert.False(frmPopup.PopupOpened);
            }
        }

        [Fact]
        public void OptionsCancelSavesNothing()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    Sidebar.Field<ListView>(options, "lstWidgets").Items[4].Checked = false;
                    Sidebar.Field<Button>(options, "btnCancel").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                Assert.True(sidebar.Field<Control>("RSSWidgetBox").Visible);
                Assert.True(sidebar.Settings.RSSVisible);
                // No Options.xml was seeded, so its absence shows that Cancel wrote nothing.
                Assert.False(System.IO.File.Exists(sidebar.OptionsPath));
            }
        }
    }
}
