// Stand-in for the maker's GaltaRio.UC.DI_UCMapPreviewControl. A map renderer is not rebuilt:
// the map is shown as a plain drawing of its title and rows. The toolbar (hidden until the mouse
// is over the map when AutoHideToolbar is set) raises ToolbarClicked; its full view button also
// raises FullModeClicked. The mask folder and the arguments of LoadMapPreviewControl
// are not used.
using System;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;
using GaltaRio.UC.Common;

namespace GaltaRio.UC.DI_UCMapPreviewControl
{
    public delegate void ClickedDelegate(object sender);
    public delegate void ToolbarClickedDelegate(object sender);

    public class MapPreviewControl : UserControl
    {
        public event ClickedDelegate Clicked;
        public event ClickedDelegate FullModeClicked;
        public event ToolbarClickedDelegate ToolbarClicked;
        public event PreviewGeneratedDelegate PreviewGenerated;

        private readonly PreviewSurface Surface;
        private Map _Map;

        public MapPreviewControl()
        {
            Surface = new PreviewSurface(this,
                delegate { if (Clicked != null) Clicked(this); },
                delegate { if (FullModeClicked != null) FullModeClicked(this); });
            Surface.ToolStrip.ItemClicked += delegate { if (ToolbarClicked != null) ToolbarClicked(this); };
        }

        public Map Map
        {
            get { return _Map; }
            set
            {
                _Map = value;
                if (value != null) Surface.ShowDrawing(delegate(Size size) { return value.DrawText(size, 40); });
            }
        }

        public string Title
        {
            get { return _Map == null ? string.Empty : _Map.Title; }
        }

        public string MaskFolderPath { get; set; }

        /// <summary>
        /// Shows that image when the file exists.
        /// </summary>
        public string PreviewImageFilePath
        {
            set { Surface.ShowImageFile(value); }
        }

        public bool DisplaySaveButton { get; set; }

        public bool AutoHideToolbar
        {
            set { Surface.AutoHideToolbar = value; }
        }

        public void LoadMapPreviewControl(string tempFolder, string maskFolder, string optionsFile, string languageFile)
        {
            // Nothing to prepare: this stand-in keeps no files of its own.
        }

        public void ShowLoaderImage()
        {
            Surface.ShowLoader();
        }

        /// <summary>
        /// Takes the map from Presentation.GetSerializedPresentationText, shows it and raises
        /// PreviewGenerated.
        /// </summary>
        public void SetMapPreview(string serializedText)
        {
            Map = Presentation.Deserialize(serializedText);
            if (PreviewGenerated != null) PreviewGenerated(this);
        }
    }
}
