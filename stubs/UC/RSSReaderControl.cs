// Stand-in for the maker's GaltaRio.UC.DI_UCRSSReader: downloads RSS 2.0 feeds with WebClient,
// lists their items under each feed's name and lets the user add a feed by its URL. The RSS
// folder and the bool argument of RSSReaderControl_Load are not known from the callers and are
// not used. A feed that can't be downloaded or read is skipped.
using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace GaltaRio.UC.DI_UCRSSReader
{
    public delegate void RSSItemClickedDelegate(RssItem item, string feedURL, string feedName);
    public delegate void RSSFeedAddedDelegate(string feedURL, string feedName);

    public class RSSFeedsInfo
    {
        public RSSFeedsInfo()
        {
        }

        public RSSFeedsInfo(string feedURL, string feedName)
        {
            FeedURL = feedURL;
            FeedName = feedName;
        }

        public string FeedURL { get; set; }
        public string FeedName { get; set; }
        public bool MustAdd { get; set; }
    }

    public class RssItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Link { get; set; }
        public string Thumbnail { get; set; }
        public string pubDate { get; set; }
    }

    public class RSSReaderControl : UserControl
    {
        public event RSSItemClickedDelegate RSSItemClicked;
        public event RSSFeedAddedDelegate RSSFeedAdded;

        private readonly TreeView Items = new TreeView();
        private readonly TextBox FeedURLBox = new TextBox();
        private readonly Button AddButton = new Button();
        private readonly Panel AddPanel = new Panel();

        public RSSReaderControl()
        {
            Items.Dock = DockStyle.Fill;
            Items.ShowLines = false;
            Items.NodeMouseClick += Items_NodeMouseClick;
            AddButton.Text = "Add";
            AddButton.Dock = DockStyle.Right;
            AddButton.Width = 40;
            AddButton.Click += AddButton_Click;
            FeedURLBox.Dock = DockStyle.Fill;
            AddPanel.Dock = DockStyle.Bottom;
            AddPanel.Height = AddButton.Height;
            AddPanel.Controls.Add(FeedURLBox);
            AddPanel.Controls.Add(AddButton);
            Controls.Add(Items);
            Controls.Add(AddPanel);
        }

        public bool IsRSSLoaded { get; private set; }

        /// <summary>
        /// Downloads every feed of the list on the calling thread and shows their items on the
        /// control's own thread.
        /// </summary>
        public void RSSReaderControl_Load(string rssFolder, ArrayList feeds, bool refresh)
        {
            foreach (RSSFeedsInfo feed in feeds)
            {
                XmlDocument document = Download(feed.FeedURL);
                if (document != null) OnUIThread(delegate { AddFeed(feed.FeedURL, feed.FeedName, document); });
            }
            IsRSSLoaded = true;
        }

        public void ClearRSS()
        {
            OnUIThread(delegate { Items.Nodes.Clear(); });
            IsRSSLoaded = false;
        }

        private void OnUIThread(MethodInvoker action)
        {
            if (InvokeRequired) Invoke(action);
            else action();
        }

        private static XmlDocument Download(string feedURL)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                using (WebClient client = new WebClient())
                    document.LoadXml(client.DownloadString(feedURL));
                return document.SelectSingleNode("/rss/channel") == null ? null : document;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void AddFeed(string feedURL, string feedName, XmlDocument document)
        {
            TreeNode feedNode = Items.Nodes.Add(feedName);
            feedNode.Tag = new RSSFeedsInfo(feedURL, feedName);
            foreach (XmlElement element in document.SelectNodes("/rss/channel/item"))
            {
                RssItem item = new RssItem();
                item.Title = ChildText(element, "title");
                item.Description = ChildText(element, "description");
                item.Link = ChildText(element, "link");
                item.pubDate = ChildText(element, "pubDate");
                XmlElement thumbnail = element.SelectSingleNode("*[local-name()='thumbnail']") as XmlElement
                    ?? element.SelectSingleNode("enclosure") as XmlElement;
                item.Thumbnail = thumbnail == null ? string.Empty : thumbnail.GetAttribute("url");
                feedNode.Nodes.Add(new TreeNode(item.Title) { Tag = item });
            }
            feedNode.Expand();
        }

        private static string ChildText(XmlElement element, string name)
        {
            XmlNode node = element.SelectSingleNode(name);
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        private void Items_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            RssItem item = e.Node.Tag as RssItem;
            if (item != null && RSSItemClicked != null)
            {
                RSSFeedsInfo feed = (RSSFeedsInfo)e.Node.Parent.Tag;
                RSSItemClicked(item, feed.FeedURL, feed.FeedName);
            }
        }

        /// <summary>
        /// Adds the typed feed, named after its channel title, and tells the owner.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            string feedURL = FeedURLBox.Text.Trim();
            XmlDocument document = Download(feedURL);
            if (document == null) return;
            string feedName = document.SelectSingleNode("/rss/channel/title") == null ? feedURL : document.SelectSingleNode("/rss/channel/title").InnerText.Trim();
            AddFeed(feedURL, feedName, document);
            FeedURLBox.Clear();
            if (RSSFeedAdded != null) RSSFeedAdded(feedURL, feedName);
        }
    }
}
