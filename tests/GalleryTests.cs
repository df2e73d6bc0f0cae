/*
 * Checks the gallery box and its picture preview against the sample adaptation, and against an
 * adaptation that has no gallery database. Each test starts the sidebar with the gallery expanded.
 * It then clicks a thumbnail or calls the form's click handler by name, and reads the preview's
 * Position label, which shows the picture number over the count.
 */
using System.IO;
using System.Windows.Forms;
using GaltaRio.UC.DI_UCGalleryObjectPreviewControl;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class GalleryTests
    {
        /// <summary>
        /// The options fix the adaptation path, its name and an expanded gallery box.
        /// </summary>
        private static Sidebar StartWithGallery(string adaptationPath)
        {
            return new Sidebar(Sidebar.Options(
                "<AdaptationPath>" + adaptationPath + "</AdaptationPath>",
                "<AdaptationName>Sample Adaptation</AdaptationName>",
                "<IsGalleryExpanded>true</IsGalleryExpanded>")).Start();
        }

        /// <summary>
        /// Position is a private label of the preview, so it is read by name.
        /// </summary>
        private static string Position(GalleryObjectPreviewControl preview)
        {
            return Sidebar.Field<Label>(preview, "Position").Text;
        }

        /// <summary>
        /// The sample adaptation gives three thumbnails. Clicking the first must show "1 / 3", Next
        /// "2 / 3", and Back "1 / 3" again. After Close the preview must not be disposed, so the
        /// form keeps the same control.
        /// </summary>
        [Fact]
        public void AClickedPictureOpensInThePreviewAndNextMovesOn()
        {
            using (Sidebar sidebar = StartWithGallery(Sidebar.SampleAdaptation))
            {
                Control gallery = sidebar.Field<Control>("GalleryPreviewControl1");
                Control.ControlCollection pictures = Sidebar.Field<FlowLayoutPanel>(gallery, "Thumbnails").Controls;
                Assert.Equal(3, pictures.Count);

                // OnClick is protected, so it is called by name to raise the thumbnail's click.
                Sidebar.Call(pictures[0], "OnClick", System.EventArgs.Empty);
                GalleryObjectPreviewControl preview = sidebar.Field<GalleryObjectPreviewControl>("GalleryObjPreviewCtrl");
                Assert.True(preview.Visible);
                Assert.Equal("1 / 3", Position(preview));

                Sidebar.Field<Button>(preview, "Next").PerformClick();
                Assert.Equal("2 / 3", Position(preview));
                Sidebar.Field<Button>(preview, "Back").PerformClick();
                Assert.Equal("1 / 3", Position(preview));
                preview.Close();
                Assert.False(preview.IsDisposed);
            }
        }

        [Fact]
        public void BackAndNextStopAtTheEnds()
        {
            using (Sidebar sidebar = StartWithGallery(Sidebar.SampleAdaptation))
            {
                // After this call, Next must leave the position at "3 / 3"; after the call with 0,
                // 0, 3, Back must leave it at "1 / 3".
                Sidebar.Call(sidebar.Form, "GalleryPreviewControl1_GalleryPreviewControl_Click", 2, 2, 3);
                GalleryObjectPreviewControl preview = sidebar.Field<GalleryObjectPreviewControl>("GalleryObjPreviewCtrl");
                Sidebar.Field<Button>(preview, "Next").PerformClick();
                Assert.Equal("3 / 3", Position(preview));

                Sidebar.Call(sidebar.Form, "GalleryPreviewControl1_GalleryPreviewControl_Click", 0, 0, 3);
                Sidebar.Field<Button>(preview, "Back").PerformClick();
                Assert.Equal("1 / 3", Position(preview));
                preview.Close();
            }
        }

        [Fact]
        public void WithoutTheGalleryDatabaseTheBoxStaysEmpty()
        {
            // A fresh temporary folder holding only Adaptation.xml copied from the sample. The
            // database path must point into it, yet the box stays visible with no thumbnails.
            string adaptation = Path.Combine(Path.GetTempPath(), "adaptation-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(adaptation);
            File.Copy(Path.Combine(Sidebar.SampleAdaptation, "Adaptation.xml"), Path.Combine(adaptation, "Adaptation.xml"));
            using (Sidebar sidebar = StartWithGallery(adaptation))
            {
                Assert.StartsWith(adaptation, sidebar.Field<string>("GalleryDatabasePath"));
                Control gallery = sidebar.Field<Control>("GalleryPreviewControl1");
                Assert.Empty(Sidebar.Field<FlowLayoutPanel>(gallery, "Thumbnails").Controls);
                Assert.True(sidebar.Field<Control>("GalleryWidgetBox").Visible);
            }
            // Removed only after the using block has disposed the sidebar.
            Directory.Delete(adaptation, true);
        }
    }
}
