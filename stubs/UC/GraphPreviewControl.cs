// Stand-in for the maker's GaltaRio.UC.DI_UCGraphPreviewControl: draws a graph presentation
// (.xls) as bars of each row's first value. The Excel template and the arguments of
// LoadGraphPreviewControl are not used: no charting engine here.
using System;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;
using GaltaRio.UC.Common;

namespace GaltaRio.UC.DI_UCGraphPreviewControl
{
    public delegate void ClickedDelegate(object sender);

    public class GraphPreviewControl : UserControl
    {
        public event ClickedDelegate Clicked;
        public event ClickedDelegate FullMode_Clicked;
        public event PreviewGeneratedDelegate PreviewGenerated;

        private readonly PreviewSurface Surface;
        private GraphPresentation _GraphPresentation;

        public GraphPreviewControl()
        {
            Surface = new PreviewSurface(this,
                delegate { if (Clicked != null) Clicked(this); },
                delegate { if (FullMode_Clicked != null) FullMode_Clicked(this); });
        }

        public GraphPresentation GraphPresentation
        {
            get { return _GraphPresentation; }
            set
            {
                _GraphPresentation = value;
                Surface.ShowDrawing(value == null ? null : new Func<Size, Image>(value.DrawBars));
            }
        }

        public string Title
        {
            get { return _GraphPresentation == null ? string.Empty : _GraphPresentation.Title; }
        }

        /// <summary>
        /// Shows that image when the file exists.
        /// </summary>
        public string PreviewImageFilePath
        {
            set { Surface.ShowImageFile(value); }
        }

        public string TemplateFilePath { get; set; }

        public bool DisplaySaveButton { get; set; }

        public void LoadGraphPreviewControl(string tempFolder, bool showToolbar, int timeout, string optionsFile, string chartType, Size size, bool editable)
        {
            // Nothing to prepare: this stand-in keeps no files of its own.
        }

        public void ShowLoaderImage()
        {
            Surface.ShowLoader();
        }

        /// <summary>
        /// Loads the presentation file, draws it and raises PreviewGenerated; a file that isn't a
        /// workbook shows nothing.
        /// </summary>
        public void SetGraphPreview(string presentationFilePath)
        {
            GraphPresentation = Presentation.TryRead<GraphPresentation>(presentationFilePath);
            if (GraphPresentation != null && PreviewGenerated != null) PreviewGenerated(this);
        }
    }
}
