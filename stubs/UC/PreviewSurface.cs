// Part of the stand-ins for the maker's table, graph and map preview controls: what the three
// have in common, a picture or grid of the presentation, a "Loading..." line and a small toolbar
// with a full view button. A click on the picture or grid is the control's click.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;

namespace GaltaRio.UC.Common
{
    internal class PreviewSurface
    {
        private readonly UserControl Owner;
        private readonly PictureBox Picture = new PictureBox();
        private readonly DataGridView Grid = new DataGridView();
        private readonly Label Loader = new Label();
        private readonly ToolStrip Toolbar = new ToolStrip();
        private Func<Size, Image> Renderer;
        private bool _AutoHideToolbar;

        internal PreviewSurface(UserControl owner, Action clicked, Action fullModeClicked)
        {
            Owner = owner;
            Picture.Dock = DockStyle.Fill;
            Picture.SizeMode = PictureBoxSizeMode.Zoom;
            Picture.Click += delegate { clicked(); };
            Grid.Dock = DockStyle.Fill;
            Grid.Visible = false;
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.RowHeadersVisible = false;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Grid.CellClick += delegate { clicked(); };
            Loader.Dock = DockStyle.Fill;
            Loader.Text = "Loading...";
            Loader.TextAlign = ContentAlignment.MiddleCenter;
            Loader.Visible = false;
            Toolbar.Dock = DockStyle.Bottom;
            Toolbar.GripStyle = ToolStripGripStyle.Hidden;
            Toolbar.Items.Add("Full view", null, delegate { fullModeClicked(); });
            owner.Controls.AddRange(new Control[] { Picture, Grid, Loader, Toolbar });
            owner.Resize += delegate { Render(); };
            Picture.MouseEnter += delegate { if (_AutoHideToolbar) Toolbar.Visible = true; };
            Picture.MouseLeave += delegate { HideToolbarUnlessOver(); };
            Toolbar.MouseLeave += delegate { HideToolbarUnlessOver(); };
        }

        private void HideToolbarUnlessOver()
        {
            if (_AutoHideToolbar && !Owner.ClientRectangle.Contains(Owner.PointToClient(Cursor.Position)))
                Toolbar.Visible = false;
        }

        internal ToolStrip ToolStrip
        {
            get { return Toolbar; }
        }

        internal bool AutoHideToolbar
        {
            set { _AutoHideToolbar = value; Toolbar.Visible = !value; }
        }

        internal void ShowLoader()
        {
            Renderer = null;
            Picture.Image = null;
            Grid.Visible = false;
            Loader.Visible = true;
            Loader.BringToFront();
        }

        /// <summary>
        /// Shows what the renderer draws at the control's size, drawn again on a resize; nothing
        /// for a null renderer.
        /// </summary>
        internal void ShowDrawing(Func<Size, Image> renderer)
        {
            Renderer = renderer;
            Loader.Visible = Grid.Visible = false;
            Render();
        }

        private void Render()
        {
            if (Renderer == null)
                Picture.Image = null;
            else if (Picture.Width > 0 && Picture.Height > 0)
                Picture.Image = Renderer(Picture.Size);
        }

        /// <summary>
        /// Shows an image file, read through a stream, when it exists.
        /// </summary>
        internal void ShowImageFile(string path)
        {
            if (!File.Exists(path)) return;
            Image image = LoadImage(path);
            ShowDrawing(delegate { return image; });
        }

        /// <summary>
        /// An image file read through a stream (Image.FromFile maps no backslash paths) and
        /// copied, so the file is not kept open.
        /// </summary>
        internal static Image LoadImage(string path)
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        internal void ShowTable(Presentation presentation)
        {
            Renderer = null;
            Grid.Columns.Clear();
            Grid.Rows.Clear();
            int columns = 1;
            foreach (var row in presentation.Rows) columns = Math.Max(columns, row.Count);
            for (int i = 0; i < columns; i++) Grid.Columns.Add("c" + i, i == 0 ? presentation.Title : string.Empty);
            foreach (var row in presentation.Rows) Grid.Rows.Add(row.ToArray());
            Loader.Visible = false;
            Grid.Visible = true;
            Grid.BringToFront();
        }
    }
}
