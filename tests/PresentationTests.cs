/*
 * Drives the sidebar's presentation widgets end to end. Each test copies a fresh sidebar folder
 * through the Sidebar helper, drops sample workbooks into slot folders named by kind and slot
 * number, and starts the form. It then reaches private controls and handlers by reflection to
 * click boxes, previews and options links. Results are checked on the live form, on popup and
 * options forms found among the open forms, and in Options.xml read back through SavedSettings.
 * Slots count from one, while the settings' title lists and expansion arrays are indexed from
 * zero, hence slot - 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCTablePreviewControl;
using SteepValley.Windows.Forms.ThemedControls;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class PresentationTests
    {
        /// <summary>
        /// Copies data/(file or kind).xls beside the test binaries into the folder "kind slot",
        /// always naming the copy kind.xls. For example, Drop(s, "Table", 2) copies data/Table.xls
        /// to "Table 2/Table.xls". File.Copy throws if that target already exists, so a slot can be
        /// dropped only once per sidebar.
        /// </summary>
        private static void Drop(Sidebar sidebar, string kind, int slot, string file = null)
        {
            string folder = Path.Combine(sidebar.Folder, kind + " " + slot);
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", (file ?? kind) + ".xls"), Path.Combine(folder, kind + ".xls"));
        }

        private static XPTaskBoxSpecial Box(Sidebar sidebar, string kind, int slot)
        {
            // Searches only the direct children of the form's pnlMain panel for a name such as
            // "TableWidgetBox_2". A miss returns null, which the tests read as "this slot has no
            // box".
            Control[] found = sidebar.Field<Control>("pnlMain").Controls.Find(kind + "WidgetBox_" + slot, false);
            return found.Length == 0 ? null : (XPTaskBoxSpecial)found[0];
        }

        private static Control Preview(XPTaskBoxSpecial box)
        {
            // The preview is the first child of the box's first child; if either has no children,
            // the indexer throws.
            return box.Controls[0].Controls[0];
        }

        /// <summary>
        /// Each row gives a kind, a slot and the title expected from that kind's sample workbook.
        /// Using slots 1 to 3 checks that slot - 1 picks the matching settings entry.
        /// </summary>
        [Theory]
        [InlineData("Table", 2, "Population by region")]
        [InlineData("Graph", 1, "Literacy rate")]
        [InlineData("Map", 3, "Access to water")]
        public void ADroppedPresentationGetsABoxWhoseExpansionLoadsItAndStoresItsTitle(string kind, int slot, string title)
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                Assert.Null(Box(sidebar, kind, slot));
                Drop(sidebar, kind, slot);
                // The test does not assume the new box exists as soon as the click returns, so
                // WaitFor pumps messages for up to ten seconds.
                sidebar.Field<Button>("btnRefresh").PerformClick();
                Assert.True(Sidebar.WaitFor(() => Box(sidebar, kind, slot) != null));

                XPTaskBoxSpecial box = Box(sidebar, kind, slot);
                Assert.Equal(DILanguage.GetLanguageString(kind.ToUpper()), box.HeaderText);
                Assert.False(box.IsExpanded);
                // A click at (20, 10) lands on the header and toggles expansion. The title is
                // asserted right after it with no wait.
                Sidebar.Click(box, 20, 10);

                // Title is read by reflection because the preview's concrete type differs per
                // kind.
                Assert.Equal(title, Preview(box).GetType().GetProperty("Title").GetValue(Preview(box)));
                Assert.Equal(DILanguage.GetLanguageString(kind.ToUpper()) + " - " + title, box.Tag);
                sidebar.Close();
                SideBarSettings saved = sidebar.SavedSettings();
                // Property names are built from the kind, e.g. TablePresentationTitles and
                // IsTableWidgetExpanded.
                Assert.Equal(title, ((System.Collections.Generic.List<string>)typeof(SideBarSettings).GetProperty(kind + "PresentationTitles").GetValue(saved))[slot - 1]);
                Assert.True(((bool[])typeof(SideBarSettings).GetProperty("Is" + kind + "WidgetExpanded").GetValue(saved))[slot - 1]);
                // Only Map must leave Preview.png in its slot folder; for Table and Graph the file
                // must be absent.
                Assert.Equal(kind == "Map", File.Exists(Path.Combine(sidebar.Folder, kind + " " + slot, "Preview.png")));
            }
        }

        [Fact]
        public void AClickOnThePreviewOpensThePresentationInAPopupLeftOfTheSidebar()
        {
            using (Sidebar sidebar = new Sidebar())
            {
                // Drop comes before Start, so the box exists at startup and no refresh is needed.
                Drop(sidebar, "Table", 1);
                sidebar.Start();
                XPTaskBoxSpecial box = Box(sidebar, "Table", 1);
                Sidebar.Click(box, 20, 10);
                TablePreviewControl preview = (TablePreviewControl)Preview(box);
                // Raises the protected OnCellClick of the grid inside the preview's Surface with
                // column 0, row 0, as a real cell click would.
                Sidebar.Call(Sidebar.Field<DataGridView>(Sidebar.Field<object>(preview, "Surface"), "Grid"), "OnCellClick", new DataGridViewCellEventArgs(0, 0));

                frmPopup popup = null;
                // No call returns the popup, so it is found among the open forms; ?? keeps the
                // first match.
                foreach (Form form in Application.OpenForms) popup = popup ?? form as frmPopup;
                Assert.NotNull(popup);
                Assert.True(frmPopup.PopupOpened);
                // The popup overlaps the sidebar by one pixel. With the sidebar at Left 1000 and a
                // 300-wide popup, Left is 1000 - 299 = 701.
                Assert.Equal(sidebar.Form.Left - (popup.Width - 1), popup.Left);
                Assert.Equal("Population by region", popup.Text);
                Assert.Equal(Path.Combine(sidebar.Folder, "Table 1", "Table.xls"), popup.PresentationFilePath);
                TablePreviewControl full = (TablePreviewControl)Sidebar.Field<Control>(popup, "PreviewControl");
                // Same requires the popup to hold the identical presentation instance as the
                // sidebar's preview.
                Assert.Same(preview.TablePresentation, full.TablePresentation);

                popup.Close();
                Assert.False(frmPopup.PopupOpened);
            }
        }

        [Fact]
        public void DeleteInOptionsAsksThenEmptiesTheSlotFolderAndBlanksTheTitle()
        {
            // Seeds five Table titles with only the third filled, matching the file dropped into
            // slot 3.
            using (Sidebar sidebar = new Sidebar(Sidebar.Options(
                "<TablePresentationTitles><string /><string /><string>Population by region</string><string /><string /></TablePresentationTitles>")))
            {
                Drop(sidebar, "Table", 3);
                sidebar.Start();
                int listed = 0, left = 0;
                // The options form is shown modally, so its handler is queued before the button
                // press that opens it. The nested handler waits for the confirmation box, matched
                // as any form that is neither the options form nor the sidebar.
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    ListView tables = Sidebar.Field<ListView>(options, "lstTable");
                    listed = tables.Items.Count;
                    tables.Items[0].Checked = true;
                    Sidebar.WhenShown<Form>(question =>
                    {
                        foreach (Control control in question.Controls)
                            if (control is Button && control.Text == "Yes") ((Button)control).PerformClick();
                    }, form => !(form is frmOptions) && !(form is frmSidebar));
                    // Calls the link handler directly with null sender and args. The queued
                    // handler answers the question while this call is running, so the count read
                    // next already shows the removal.
                    Sidebar.Call(options, "lnkTableDelete_LinkClicked", null, null);
                    left = tables.Items.Count;
                    Sidebar.Field<Button>(options, "btnOK").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                Assert.Equal(1, listed);
                Assert.Equal(0, left);
                // Deleting empties the slot folder but keeps the folder itself; GetFiles would
                // throw if the folder were gone.
                Assert.Empty(Directory.GetFiles(Path.Combine(sidebar.Folder, "Table 3")));
                Assert.Equal("", sidebar.SavedSettings().TablePresentationTitles[2]);
                // The box stays on the panel but is hidden, so Box still finds it.
                Assert.False(Box(sidebar, "Table", 3).Visible);
            }
        }

        [Fact]
        public void AnEmptySlotFolderClearsItsTitleAndAFileThatIsNoWorkbookShowsNoPreview()
        {
            // The saved title "Gone" belongs to Graph slot 1, whose folder is never created.
            using (Sidebar sidebar = new Sidebar(Sidebar.Options(
                "<GraphPresentationTitles><string>Gone</string></GraphPresentationTitles>")))
            {
                Directory.CreateDirectory(Path.Combine(sidebar.Folder, "Graph 2"));
                // Slot 2 gets a file with an .xls extension but plain text inside, under a name
                // other than Graph.xls.
                File.WriteAllText(Path.Combine(sidebar.Folder, "Graph 2", "notes.xls"), "not a workbook");
                sidebar.Start();
                // Slot 1 has no folder, so at start it loses its title and gets no box.
                Assert.Equal("", sidebar.Settings.GraphPresentationTitles[0]);
                Assert.Null(Box(sidebar, "Graph", 1));

                XPTaskBoxSpecial box = Box(sidebar, "Graph", 2);
                Sidebar.Click(box, 20, 10);
                Assert.True(box.IsExpanded);
                // Expansion still succeeds, but the preview holds no presentation. The title comes
                // from the file name without its extension, and the form stays open.
                Assert.Null(((GaltaRio.UC.DI_UCGraphPreviewControl.GraphPreviewControl)Preview(box)).GraphPresentation);
                Assert.Equal("notes", sidebar.Settings.GraphPresentationTitles[1]);
                Assert.False(sidebar.Form.IsDisposed);
            }
        }
    }
}
