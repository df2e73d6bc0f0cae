using System;
using System.Windows.Forms;

namespace GaltaRio.Sidebar
{
    /// <summary>
    /// Asks for an RSS feed's name and URL (Options, RSS tab: Add and Edit).
    /// </summary>
    public partial class frmAddFeed : Form
    {
        public frmAddFeed()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edit: the boxes start with the feed's name and URL.
        /// </summary>
        public frmAddFeed(string feedName, string feedURL)
            : this()
        {
            txtFeedName.Text = feedName;
            txtFeedURL.Text = feedURL;
        }

        public string FeedName
        {
            get { return txtFeedName.Text.Trim(); }
        }

        public string FeedURL
        {
            get { return txtFeedURL.Text.Trim(); }
        }
    }
}
