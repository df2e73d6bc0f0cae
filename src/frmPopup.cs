using System;
using System.Drawing;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;
using GaltaRio.UC.DI_UCGraphPreviewControl;
using GaltaRio.UC.DI_UCMapPreviewControl;
using GaltaRio.UC.DI_UCTablePreviewControl;

namespace GaltaRio.Sidebar
{
    /// <summary>
    /// Window opened left of the sidebar: a page (RSS item, fact, di Worldwide) or a presentation
    /// at full size. Only one is open at a time, see PopupOpened.
    /// </summary>
    public partial class frmPopup : Form
    {
        /// <summary>
        /// True while a popup is open. The sidebar also sets it around the Options dialog.
        /// </summary>
        public static bool PopupOpened = false;

        private string PageAddress = string.Empty;
        private string _PresentationFilePath = string.Empty;
        private Control PreviewControl = null;

        public Point CustomLocation
        {
            get { return this.Location; }
            set { this.Location = value; }
        }

        public string PresentationFilePath
        {
            get { return _PresentationFilePath; }
            set { _PresentationFilePath = value; }
        }

        /// <summary>
        /// Shows the page htmlFilePath, with "?queryString" when that is not empty.
        /// </summary>
        public frmPopup(string htmlFilePath, string queryString, string title)
        {
            InitializeComponent();
            this.Text = title;
            PageAddress = string.IsNullOrEmpty(queryString) ? htmlFilePath : htmlFilePath + "?" + queryString;
            webBrowserPage.Visible = true;
        }

        public frmPopup(Map map)
            : this(new MapPreviewControl(), map.Title)
        {
            ((MapPreviewControl)PreviewControl).Map = map;
        }

        public frmPopup(GraphPresentation graph, string tempFolder, string graphTemplatePath)
            : this(new GraphPreviewControl(), graph.Title)
        {
            ((GraphPreviewControl)PreviewControl).LoadGraphPreviewControl(tempFolder, true, 5000, string.Empty, string.Empty, this.ClientSize, false);
            ((GraphPreviewControl)PreviewControl).TemplateFilePath = graphTemplatePath;
            ((GraphPreviewControl)PreviewControl).GraphPresentation = graph;
        }

        public frmPopup(TablePresentation table, string tempFolder)
            : this(new TablePreviewControl(), table.Title)
        {
            ((TablePreviewControl)PreviewControl).LoadTablePreviewControl(tempFolder, true, 5000, string.Empty, this.ClientSize);
            ((TablePreviewControl)PreviewControl).TablePresentation = table;
        }

        private frmPopup(Control previewControl, string title)
        {
            InitializeComponent();
            this.Text = title;
            PreviewControl = previewControl;
            PreviewControl.Dock = DockStyle.Fill;
            this.Controls.Add(PreviewControl);
            PreviewControl.BringToFront();
        }

        private void frmPopup_Load(object sender, EventArgs e)
        {
            PopupOpened = true;
            if (!string.IsNullOrEmpty(PageAddress)) webBrowserPage.Navigate(PageAddress);
        }

        private void frmPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            PopupOpened = false;
        }
    }
}
