/*
 * Exercises the RSS reader widget and the feed list of the options form. Feeds are seeded as
 * RSSFeedsInfo entries inside RSSFeedsURL in Options.xml. They point either at data/feed.xml as a
 * file URI or at a local HttpListener that answers slowly. The tests click the RSS box open, reach
 * the reader's private Items tree, URL box and Add button by reflection, and answer the options
 * and add-feed dialogs with WhenShown handlers queued before each modal call. Saved results are
 * read back from Options.xml with SavedSettings.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GaltaRio.UC.DI_UCRSSReader;
using SteepValley.Windows.Forms.ThemedControls;
using Xunit;

namespace GaltaRio.Sidebar.Tests
{
    public class RssTests
    {
        /// <summary>
        /// Absolute file URI of the sample feed beside the test binaries, so feeds load without a
        /// network.
        /// </summary>
        private static readonly string FeedURL = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "feed.xml")).AbsoluteUri;

        private static string Feed(string url, string name, bool mustAdd)
        {
            // One serialized feed entry. xsi:type names RSSFeedsInfo so the untyped list item
            // reads back as that class, and mustAdd is written as XML boolean text. url and name
            // are inserted unescaped, so they must not contain < or &.
            return "<anyType xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:type=\"RSSFeedsInfo\"><FeedURL>" + url
                + "</FeedURL><FeedName>" + name + "</FeedName><MustAdd>" + (mustAdd ? "true" : "false") + "</MustAdd></anyType>";
        }

        private static Control Reader(Sidebar sidebar, string name)
        {
            // Reads the form's private rssReaderControl1, then a private field of that control by
            // name.
            return Sidebar.Field<Control>(sidebar.Field<RSSReaderControl>("rssReaderControl1"), name);
        }

        [Fact]
        public void ExpandingTheBoxListsTheFeedItemsAndAClickOpensTheNewsPopup()
        {
            using (Sidebar sidebar = new Sidebar(Sidebar.Options("<RSSFeedsURL>" + Feed(FeedURL, "Sample feed", false) + "</RSSFeedsURL>")).Start())
            {
                Sidebar.Click(sidebar.Field<XPTaskBoxSpecial>("RSSWidgetBox"), 20, 10);
                TreeView items = (TreeView)Reader(sidebar, "Items");
                // The items are not assumed present right after the click, so the test waits for
                // exactly one feed node. Its children are the feed's items in order.
                Assert.True(Sidebar.WaitFor(() => items.Nodes.Count == 1));
                Assert.Equal("Sample feed", items.Nodes[0].Text);
                Assert.Equal(new[] { "Water access rises", "New school year" }, new[] { items.Nodes[0].Nodes[0].Text, items.Nodes[0].Nodes[1].Text });
                Assert.True(sidebar.Settings.IsRSSWidgetExpanded);

                string address = null, title = null;
                // Records the address and caption the popup receives, then closes it.
                Sidebar.WhenShown<frmPopup>(popup =>
                {
                    address = Sidebar.Field<string>(popup, "PageAddress");
                    title = popup.Text;
                    popup.Close();
                });
                // A left click on the first item node, raised through the protected
                // OnNodeMouseClick.
                Sidebar.Call(items, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(items.Nodes[0].Nodes[0], MouseButtons.Left, 1, 0, 0));

                // The address is the local NewsItem.htm with the item's title, description, link,
                // Thumbnail and PubDate appended unencoded as a query string, in that order.
                Assert.Equal(Path.Combine(sidebar.Folder, "RSS", "NewsItem.htm") + "?title=Water access rises&description=More homes have running water."
                    + "&link=http://127.0.0.1/water&Thumbnail=http://127.0.0.1/water.png&PubDate=Mon, 07 Dec 2026 10:00:00 GMT", address);
                Assert.Equal("Sample feed", title);
                Assert.False(frmPopup.PopupOpened);
            }
        }

        [Fact]
        public void ExpandingTheBoxAgainWhileAFeedIsStillLoadingListsItOnce()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so HttpListener can take the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            byte[] feed = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "feed.xml"));
            // Every request is answered only after a one-second sleep, so the feed is still
            // loading while the box is clicked again. GetContext throws once the listener is
            // closed, which ends the loop. The thread is a background thread, so it does not keep
            // the test host alive.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext request = server.GetContext();
                        Thread.Sleep(1000);
                        request.Response.OutputStream.Write(feed, 0, feed.Length);
                        request.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();

            using (Sidebar sidebar = new Sidebar(Sidebar.Options("<RSSFeedsURL>" + Feed(url + "feed.xml", "Slow feed", false) + "</RSSFeedsURL>")).Start())
            {
                XPTaskBoxSpecial box = sidebar.Field<XPTaskBoxSpecial>("RSSWidgetBox");
                // Three header clicks (open, close, open) all happen before the first response can
                // arrive.
                Sidebar.Click(box, 20, 10);
                Sidebar.Click(box, 20, 10);
                Sidebar.Click(box, 20, 10);
                TreeView items = (TreeView)Reader(sidebar, "Items");
                Assert.True(Sidebar.WaitFor(() => items.Nodes.Count > 0));
                // Pumping another 1.5 s gives any second load, which would take at least a second,
                // time to finish before the nodes are counted.
                Sidebar.Pump(1500);
                Assert.Single(items.Nodes);
            }
            server.Close();
        }

        [Fact]
        public void OptionsListsTheFeedsWhenTheSkinsFolderIsMissing()
        {
            using (Sidebar sidebar = new Sidebar(Sidebar.Options("<RSSFeedsURL>" + Feed(FeedURL, "Sample feed", false) + "</RSSFeedsURL>")))
            {
                // Skins is removed before Start, so the options form must fill its feed list
                // without that folder.
                Directory.Delete(Path.Combine(sidebar.Folder, "Skins"), true);
                sidebar.Start();
                int listed = -1;
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    listed = Sidebar.Field<ListView>(options, "lstRss").Items.Count;
                    Sidebar.Field<Button>(options, "btnCancel").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                Assert.Equal(1, listed);
            }
        }

        [Fact]
        public void AFeedAddedInTheReaderIsSavedAtOnce()
        {
            using (Sidebar sidebar = new Sidebar().Start())
            {
                Sidebar.Click(sidebar.Field<XPTaskBoxSpecial>("RSSWidgetBox"), 20, 10);
                // Only the URL is typed; the feed name Sample News is expected from the feed
                // itself.
                Reader(sidebar, "FeedURLBox").Text = FeedURL;
                ((Button)Reader(sidebar, "AddButton")).PerformClick();

                // There is no Close here, so the entry found on disk was written when Add was
                // pressed.
                RSSFeedsInfo saved = (RSSFeedsInfo)Assert.Single(sidebar.SavedSettings().RSSFeedsURL);
                Assert.Equal(FeedURL, saved.FeedURL);
                Assert.Equal("Sample News", saved.FeedName);
                Assert.Equal("Sample News", ((TreeView)Reader(sidebar, "Items")).Nodes[0].Text);
            }
        }

        /// <summary>
        /// Queues an answer for the next add-feed dialog. look sees the dialog before its fields
        /// are overwritten, so an edit can check the values the dialog opened with.
        /// </summary>
        private static void AnswerFeedDialog(string name, string url, Action<frmAddFeed> look = null)
        {
            Sidebar.WhenShown<frmAddFeed>(dialog =>
            {
                if (look != null) look(dialog);
                Sidebar.Field<TextBox>(dialog, "txtFeedName").Text = name;
                Sidebar.Field<TextBox>(dialog, "txtFeedURL").Text = url;
                Sidebar.Field<Button>(dialog, "btnOK").PerformClick();
            });
        }

        [Fact]
        public void OptionsAddEditAndDeleteKeepTheEmptyFieldAndMustAddRules()
        {
            using (Sidebar sidebar = new Sidebar(Sidebar.Options("<RSSFeedsURL>" + Feed(FeedURL, "Sample feed", true) + "</RSSFeedsURL>")).Start())
            {
                int afterEmptyAdd = 0, afterMustAddDelete = 0, afterDelete = 0;
                string editedFrom = null;
                Sidebar.WhenShown<frmOptions>(options =>
                {
                    Sidebar.Field<TabControl>(options, "tabOptions").SelectedIndex = 4;
                    ListView feeds = Sidebar.Field<ListView>(options, "lstRss");
                    // A blank name is refused, so the list keeps only the one seeded feed.
                    AnswerFeedDialog("", "http://127.0.0.1/empty");
                    Sidebar.Call(options, "btnAddFeed_Click", null, null);
                    afterEmptyAdd = feeds.Items.Count;

                    AnswerFeedDialog("Local", "http://127.0.0.1/local");
                    Sidebar.Call(options, "btnAddFeed_Click", null, null);
                    AnswerFeedDialog("Other", "http://127.0.0.1/other");
                    Sidebar.Call(options, "btnAddFeed_Click", null, null);

                    // The list now reads Sample feed, Local, Other. Editing index 1 must open the
                    // dialog filled with Local and its URL.
                    feeds.Items[1].Selected = true;
                    AnswerFeedDialog("Local news", "http://127.0.0.1/news", dialog => editedFrom = dialog.FeedName + " " + dialog.FeedURL);
                    Sidebar.Call(options, "btnEdit_Click", null, null);

                    feeds.Items[0].Selected = true;
                    // The seeded feed has MustAdd set, and deleting it leaves three items.
                    // Deleting index 2, Other, then leaves two.
                    Sidebar.Call(options, "btnDeleteFeed_Click", null, null);
                    afterMustAddDelete = feeds.Items.Count;
                    feeds.Items[2].Selected = true;
                    Sidebar.Call(options, "btnDeleteFeed_Click", null, null);
                    afterDelete = feeds.Items.Count;
                    Sidebar.Field<Button>(options, "btnOK").PerformClick();
                });
                sidebar.Field<Button>("btnOptions").PerformClick();

                Assert.Equal(1, afterEmptyAdd);
                Assert.Equal("Local http://127.0.0.1/local", editedFrom);
                Assert.Equal(3, afterMustAddDelete);
                Assert.Equal(2, afterDelete);
                var saved = sidebar.SavedSettings().RSSFeedsURL;
                Assert.Equal(2, saved.Count);
                Assert.Equal("Sample feed", ((RSSFeedsInfo)saved[0]).FeedName);
                Assert.Equal("Local news", ((RSSFeedsInfo)saved[1]).FeedName);
                Assert.Equal("http://127.0.0.1/news", ((RSSFeedsInfo)saved[1]).FeedURL);
            }
        }
    }
}
