// Stand-in for the maker's gallery controls (GaltaRio.UC.DI_UCGalleryPreviewControl and
// DI_UCGalleryObjectPreviewControl). The gallery database is an Access .mdb, which nothing served
// here reads: this stand-in lists as the gallery the picture files beside the database file,
// in name order, and shows nothing when that file is missing. A presentation's id is its index.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GaltaRio.UC.Common;

namespace GaltaRio.UC.DI_UCGalleryPreviewControl
{
    public delegate void GalleryPreviewControl_ClickDelegate(int presentationID, int currentPresentationIndex, int totalNoOfPresentation);

    public class DIGalleryPreviewControl : UserControl
    {
        public event GalleryPreviewControl_ClickDelegate GalleryPreviewControl_Click;

        private readonly FlowLayoutPanel Thumbnails = new FlowLayoutPanel();

        public DIGalleryPreviewControl()
        {
            Thumbnails.Dock = DockStyle.Fill;
            Thumbnails.AutoScroll = true;
            Controls.Add(Thumbnails);
        }

        internal static List<string> GetPictureFiles(string galleryDatabasePath)
        {
            List<string> pictures = new List<string>();
            string databasePath = (galleryDatabasePath ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(databasePath)) return pictures;
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(databasePath)))
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension == ".png" || extension == ".jpg" || extension == ".jpeg" || extension == ".gif" || extension == ".bmp")
                    pictures.Add(file);
            }
            pictures.Sort(StringComparer.OrdinalIgnoreCase);
            return pictures;
        }

        public void DIGalleryPreviewControl_Load(string galleryDatabasePath)
        {
            Thumbnails.Controls.Clear();
            List<string> pictures = GetPictureFiles(galleryDatabasePath);
            for (int i = 0; i < pictures.Count; i++)
            {
                PictureBox thumbnail = new PictureBox();
                thumbnail.Size = new Size(80, 60);
                thumbnail.SizeMode = PictureBoxSizeMode.Zoom;
                thumbnail.Image = PreviewSurface.LoadImage(pictures[i]);
                thumbnail.Tag = i;
                thumbnail.Cursor = Cursors.Hand;
                thumbnail.Click += delegate(object sender, EventArgs e) { ShowItem((int)((Control)sender).Tag); };
                Thumbnails.Controls.Add(thumbnail);
            }
        }

        /// <summary>
        /// Shows the item whose index is the sender and raises GalleryPreviewControl_Click.
        /// </summary>
        public void next_Click(object sender, EventArgs e)
        {
            ShowItem((int)sender);
        }

        public void Previous_Click(object sender, EventArgs e)
        {
            ShowItem((int)sender);
        }

        private void ShowItem(int index)
        {
            if (index < 0 || index >= Thumbnails.Controls.Count) throw new ArgumentOutOfRangeException("index");
            Thumbnails.ScrollControlIntoView(Thumbnails.Controls[index]);
            if (GalleryPreviewControl_Click != null) GalleryPreviewControl_Click(index, index, Thumbnails.Controls.Count);
        }
    }
}

namespace GaltaRio.UC.DI_UCGalleryObjectPreviewControl
{
    using GaltaRio.UC.DI_UCGalleryPreviewControl;

    public delegate void BackNextClickedDelegate(int ControlIndex, bool Forward);

    /// <summary>
    /// A window with one gallery picture, its number of the total, and Back and Next.
    /// </summary>
    public class GalleryObjectPreviewControl : Form
    {
        public event BackNextClickedDelegate BackNextClicked;

        private readonly string GalleryDatabasePath;
        private readonly PictureBox Picture = new PictureBox();
        private readonly Label Position = new Label();
        private readonly Button Back = new Button();
        private readonly Button Next = new Button();
        private readonly Panel ToolBar = new Panel();
        private int CurrentIndex;

        public GalleryObjectPreviewControl(string galleryDatabasePath, Size size)
        {
            GalleryDatabasePath = galleryDatabasePath;
            Text = "Gallery";
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Picture.Dock = DockStyle.Fill;
            Picture.SizeMode = PictureBoxSizeMode.Zoom;
            Back.Text = "< Back";
            Back.Dock = DockStyle.Left;
            Back.Click += delegate { if (BackNextClicked != null) BackNextClicked(CurrentIndex, false); };
            Next.Text = "Next >";
            Next.Dock = DockStyle.Right;
            Next.Click += delegate { if (BackNextClicked != null) BackNextClicked(CurrentIndex, true); };
            Position.Dock = DockStyle.Fill;
            Position.TextAlign = ContentAlignment.MiddleCenter;
            ToolBar.Dock = DockStyle.Bottom;
            ToolBar.Height = Back.Height;
            ToolBar.Controls.AddRange(new Control[] { Position, Back, Next });
            Controls.Add(Picture);
            Controls.Add(ToolBar);
            ClientSize = new Size(size.Width, size.Height + ToolBar.Height);
        }

        /// <summary>
        /// The maker's toolbar of picture tools; this stand-in has none to enable.
        /// </summary>
        public bool EnableToolBar { get; set; }

        public void Show(int presentationID, int index, int total)
        {
            List<string> pictures = DIGalleryPreviewControl.GetPictureFiles(GalleryDatabasePath);
            Picture.Image = PreviewSurface.LoadImage(pictures[presentationID]);
            CurrentIndex = index;
            Position.Text = (index + 1) + " / " + total;
            Show();
            Activate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Kept for the next Show: the owner reuses this window.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
