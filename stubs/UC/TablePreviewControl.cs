// Stand-in for the maker's GaltaRio.UC.DI_UCTablePreviewControl: shows a table presentation
// (.xls) as a grid. The arguments of LoadTablePreviewControl are not
// known from the callers and are not used.
using System;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;
using GaltaRio.UC.Common;

namespace GaltaRio.UC.DI_UCTablePreviewControl
{
    public delegate void ClickedDelegate(object sender);

    public class TablePreviewControl : UserControl
    {
        public event ClickedDelegate Clicked;
        public event ClickedDelegate FullMode_Clicked;
        public event PreviewGeneratedDelegate PreviewGenerated;

        private readonly PreviewSurface Surface;
        private TablePresentation _TablePresentation;

        public TablePreviewControl()
        {
            Surface = new PreviewSurface(this,
                delegate { if (Clicked != null) Clicked(this); },
                delegate { if (FullMode_Clicked != null) FullMode_Clicked(this); });
        }

        public TablePresentation TablePresentation
        {
            get { return _TablePresentation; }
            set
            {
                _TablePresentation = value;
                if (value != null) Surface.ShowTable(value);
                else Surface.ShowDrawing(null);
            }
        }

        public string Title
        {
            get { return _TablePresentation == null ? string.Empty : _TablePresentation.Title; }
        }

        /// <summary>
        /// Shows the table of the given presentation file (nothing when it isn't a workbook).
        /// </summary>
        public string PreviewTablePresentation
        {
            set { TablePresentation = Presentation.TryRead<TablePresentation>(value); }
        }

        public bool DisplaySaveButton { get; set; }

        public void LoadTablePreviewControl(string tempFolder, bool showToolbar, int timeout, string optionsFile, Size size)
        {
            // Nothing to prepare: this stand-in keeps no files of its own.
        }

        public void ShowLoaderImage()
        {
            Surface.ShowLoader();
        }

        /// <summary>
        /// Loads the presentation file, shows it and raises PreviewGenerated; a file that isn't a
        /// workbook shows nothing.
        /// </summary>
        public void SetTablePreview(string presentationFilePath)
        {
            TablePresentation = Presentation.TryRead<TablePresentation>(presentationFilePath);
            if (TablePresentation != null && PreviewGenerated != null) PreviewGenerated(this);
        }
    }
}
