/*
 * Checks, through the running sidebar form, how the options dialog and the stored settings choose
 * an adaptation and switch auto start. Each test starts a Sidebar harness and registers with
 * WhenShown what to do with frmOptions before clicking btnOptions. It then reads the saved
 * settings, form fields or the registry.
 */
using System.IO;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Utility;
using Microsoft.Win32;
using SteepValley.Windows.Forms.ThemedControls;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class AdaptationTests
    {
        /// <summary>
        /// The adaptation is chosen and OK pressed inside the options handler. The test then checks
        /// that the combo listed only the sample adaptation and that the saved settings carry its
        /// name and path. After a Close and a second Start, the language file, the fact box header
        /// and DICommon.ApplicationName must come from that adaptation.
        /// </summary>
        [Fact]
        public void TheAdaptationChosenInOptionsIsStoredAndGivesTheLanguageOfTheNextStart()
        {
            using (Sidebar.InstallAdaptations())
            using (Sidebar sidebar = new Sidebar().Start())
            {
                // Stays null unless the options form was shown and Choose ran, so the Equal below
                // also fails when the dialog never opened.
                object[] listed = null;
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    listed = Sidebar.Choose(options, "cmbAdaptation", "Sample Adaptation");
                    Sidebar.Field<Button>(options, "btnOK").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                Assert.Equal(new object[] { "Sample Adaptation" }, listed);
                SideBarSettings saved = sidebar.SavedSettings();
                Assert.Equal("Sample Adaptation", saved.AdaptationName);
                Assert.Equal(Sidebar.SampleAdaptation, saved.AdaptationPath);
                sidebar.Close();

                // Starting the same harness again has to pick up the settings saved above.
                sidebar.Start();
                Assert.Equal(Path.Combine(Sidebar.SampleAdaptation, "Language\\English.xml"), sidebar.Field<string>("DILanguageFile"));
                Assert.Equal("Fact of the Week", sidebar.Field<XPTaskBoxSpecial>("xpTaskFactWidget").HeaderText);
                Assert.Equal("Sample Adaptation", DICommon.ApplicationName);
            }
        }

        /// <summary>
        /// An empty AdaptationName element in the options must fall back to the sample adaptation,
        /// seen in the name, the path and the gallery database path.
        /// </summary>
        [Fact]
        public void AnEmptyAdaptationNameTakesTheLastUsedAdaptation()
        {
            using (Sidebar.InstallAdaptations())
            using (Sidebar sidebar = new Sidebar(Sidebar.Options("<AdaptationName />")).Start())
            {
                Assert.Equal("Sample Adaptation", sidebar.Settings.AdaptationName);
                Assert.Equal(Sidebar.SampleAdaptation, sidebar.Settings.AdaptationPath);
                Assert.EndsWith("GalleryPresentation.mdb", sidebar.Field<string>("GalleryDatabasePath"));
            }
        }

        /// <summary>
        /// Runs twice, first checking and then unchecking chkAutoStart. After each OK, the current
        /// user's Run key must hold a GaltaRio.Sidebar.exe value ending in that file name exactly
        /// when autoStart is true.
        /// </summary>
        [Fact]
        public void AutoStartInOptionsAddsAndRemovesTheRunValue()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                foreach (bool autoStart in new[] { true, false })
                {
                    Sidebar.WhenShown<frmOptions>(options =>
                    {
                        Sidebar.Field<CheckBox>(options, "chkAutoStart").Checked = autoStart;
                        Sidebar.Field<Button>(options, "btnOK").PerformClick();
                    });
                    sidebar.Field<Button>("btnOptions").PerformClick();

                    using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    {
                        // A missing Run key counts as no value, so the unchecked case also passes
                        // on a profile without that key.
                        object value = run == null ? null : run.GetValue("GaltaRio.Sidebar.exe");
                        Assert.Equal(autoStart, value != null && ((string)value).EndsWith("GaltaRio.Sidebar.exe"));
                    }
                }
            }
        }
    }
}
