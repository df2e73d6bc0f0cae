/*
 * A settings dialog that copies a sidebar settings object into its controls, lets the user change
 * auto-start, adaptation, widget visibility and skin, manage RSS feeds and delete saved
 * presentations, then writes the values back. The caller assigns SidebarSetting before showing the
 * form, and the Load handler fills every tab from it, with adaptations read from an XML file and
 * skins from folder names. The feed and delete handlers change SidebarSetting at once. Checkbox
 * and combo values are copied only by SaveSettings, which OK and Apply both call. Apply also
 * raises ApplyClicked and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCMessageBoxControl;
using GaltaRio.UC.DI_UCRSSReader;
using GaltaRio.UC.DI_UCRTLControl;

namespace GaltaRio.Sidebar
{
    public partial class frmOptions : Form
    {
        private ResourceManager resources2 = new ResourceManager(typeof(frmOptions));
        /// <summary>
        /// Copied from frmSidebar's static value when the form is constructed; skin folders and
        /// exported presentation folders are both resolved under it.
        /// </summary>
        private string SidebarStartupFolder = frmSidebar.SidebarStartupFolder;
        /// <summary>
        /// Set by FillAdaptations and read by SaveSettings. It stays null when loading fails, and
        /// then SaveSettings leaves the adaptation name and path unchanged.
        /// </summary>
        private DIAdaptations DIadaptations = null;

        /// <summary>
        /// Must be assigned before the form loads. The handlers read and change this same object in
        /// place rather than a copy of it.
        /// </summary>
        private SideBarSettings _SidebarSetting;

        public SideBarSettings SidebarSetting
        {
            get
            {
                return _SidebarSetting;
            }
            set
            {
                _SidebarSetting = value;
            }
        }

        /// <summary>
        /// Raised by Apply after the settings are saved, with a null sender and empty arguments, so
        /// a listener can react while the dialog stays open.
        /// </summary>
        public event EventHandler ApplyClicked;

        public frmOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only when a SidebarSetting has been assigned before the form is shown. An exception
        /// is reported, and the dialog opens with only the controls filled before the failure.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            if (SidebarSetting != null)
            {
                try
                {
                    // Runs first so the localized texts replace the designer texts before any
                    // values are set.
                    ApplyLanguageSettings();

                    chkAutoStart.Checked = SidebarSetting.AutoStart;
                    FillAdaptations();
                    // The indexes follow the designer's item order: Map, Graph, Table, Gallery,
                    // RSS, Fact of the Week, then the last entry. SaveSettings reads them back by
                    // the same indexes.
                    lstWidgets.Items[0].Checked = SidebarSetting.MapVisible;
                    lstWidgets.Items[1].Checked = SidebarSetting.GraphVisible;
                    lstWidgets.Items[2].Checked = SidebarSetting.TableVisible;
                    lstWidgets.Items[3].Checked = SidebarSetting.GalleryVisible;
                    lstWidgets.Items[4].Checked = SidebarSetting.RSSVisible;
                    lstWidgets.Items[5].Checked = SidebarSetting.FactOfWeekVisible;
                    lstWidgets.Items[6].Checked = SidebarSetting.GoogleEarthVisible;
                    
                    // The skin name is each subfolder's name under the Skins folder. Without that
                    // folder no skin is listed, and the lists below are still filled.
                    string skinsFolder = Path.Combine(SidebarStartupFolder, "Skins");
                    string[] skins = Directory.Exists(skinsFolder) ? Directory.GetDirectories(skinsFolder) : new string[0];
                    string[] strArray;

                    for (int i = 0; i < skins.Length; i++)
                    {
                        // Splitting on both separator kinds makes the last piece the folder's own
                        // name whichever separator the returned path uses.
                        strArray = skins[i].Split(new char[] { '\\', '/' });
                        if (strArray != null && strArray.Length > 0)
                        {
                            cmbSkins.Items.Add(strArray[strArray.Length - 1]);
                        }
                    }
                    // IndexOf gives -1 when the stored skin is not among the folders, which leaves
                    // nothing selected; SaveSettings then keeps the stored skin.
                    cmbSkins.SelectedIndex = cmbSkins.Items.IndexOf(SidebarSetting.CurrentSkin);

                    // Each title list holds one slot per saved presentation, including slots
                    // blanked by earlier deletes.
                    AddItemsInListView(lstMaps, SidebarSetting.MapPresentationTitles , SidebarSetting.MapVisibility);

                    AddItemsInListView(lstGraph, SidebarSetting.GraphPresentationTitles , SidebarSetting.GraphVisibility);

                    AddItemsInListView(lstTable, SidebarSetting.TablePresentationTitles , SidebarSetting.TableVisibility);
                    
                    // Built from the same list that the Add, Edit and Delete handlers change, so a
                    // row's index matches its feed's index.
                    FillRSSFeedListView();
                }
                catch (Exception ex)
                {
                    GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
                }
            }
        }

        /// <summary>
        /// Fills the Adaptations combobox
        /// </summary>
        private void FillAdaptations()
        {
            // The file is read from the application's own folder, not from SidebarStartupFolder.
            DIadaptations = DIAdaptations.Load(Path.Combine(Application.StartupPath, "DIAdaptations.xml"));
            if (DIadaptations != null)
            {
                cmbAdaptation.Items.Clear();
                foreach (DIAdaptation adapt in DIadaptations.Adaptations)
                {
                    cmbAdaptation.Items.Add(adapt.AdaptationName);
                }
                // If the stored adaptation name is not in the file, the index is -1 and no entry
                // is selected.
                cmbAdaptation.SelectedIndex = cmbAdaptation.Items.IndexOf(SidebarSetting.AdaptationName);
            }
            else //if no adaptation is available in DIAdaptation.xml file, show the current adaptation and give the option to select the same
            {
                // The list is not cleared here. With no file data, DIadaptations stays null, so
                // SaveSettings keeps the current adaptation whatever is picked.
                cmbAdaptation.Items.Add(SidebarSetting.AdaptationName);
            }

        }
        
        /// <summary>
        /// Fills the presentation related items in corresponding list
        /// </summary>
        /// <param name="listView">ListView to operate upon</param>
        /// <param name="presentationsList">List containing all the titles including empty ones</param>
        /// <param name="visibility">Array containing the visibility setting of individual presentation</param>
        private void AddItemsInListView(RTLListView listView, List<string> presentationsList, int[] visibility)
        {
            // Counts every slot of presentationsList, empty titles included, so each item's Tag is
            // its slot index in the full list.
            int i=-1;
            if (listView != null)
            {
                // The visibility array must not be null, because its Length is read. It is only
                // tested for being non-empty and not otherwise used.
                if (visibility.Length > 0)
                {
                    // When the title list is null or empty, the view is left as it was and is not
                    // cleared.
                    if (presentationsList != null && presentationsList.Count > 0)
                    {
                        listView.Items.Clear();
                        ListViewItem tmp = null;
                        i = 0;
                        foreach (string title in presentationsList)
                        {
                            // Empty titles mark deleted presentations: they get no row but still
                            // advance i. For example, titles "A", "", "C" give rows A with Tag 0
                            // and C with Tag 2.
                            if (!string.IsNullOrEmpty(title))
                            {
                                tmp = new ListViewItem(title);
                                tmp.Checked = false;
                                // DeletePresentation turns this Tag into the folder suffix and
                                // into the title slot to blank.
                                tmp.Tag = i; 
                                listView.Items.Add(tmp);
                            }
                            ++i;
                        }
                        
                    }
                }

            }

        }

        private void lst_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Has the system paint the header whenever this event is raised for any of the three
            // presentation lists.
            e.DrawDefault = true;
        }

        private void FillRSSFeedListView()
        {
            // The rows are rebuilt from scratch, keeping row order equal to the order of
            // RSSFeedsURL.
            lstRss.Items.Clear();
            ListViewItem tempItem = null;
            foreach (RSSFeedsInfo feed in SidebarSetting.RSSFeedsURL)
            {
                tempItem = new ListViewItem(feed.FeedName);
                tempItem.SubItems.Add(feed.FeedURL);
                lstRss.Items.Add(tempItem);
            }
        }

        private void btnAddFeed_Click(object sender, EventArgs e)
        {
            // The dialog is disposed explicitly below because a form shown with ShowDialog is not
            // disposed when it closes.
            frmAddFeed addFeed = new frmAddFeed();
            if (addFeed.ShowDialog() == DialogResult.OK)
            {
                // A feed is added only when both name and URL were entered; otherwise the dialog
                // result is ignored.
                if (!string.IsNullOrEmpty(addFeed.FeedName) && !string.IsNullOrEmpty(addFeed.FeedURL))
                {
                    // The constructor takes the URL first and the name second.
                    SidebarSetting.RSSFeedsURL.Add(new RSSFeedsInfo(addFeed.FeedURL, addFeed.FeedName));
                    FillRSSFeedListView();
                }
            }
            addFeed.Dispose();
        }

        private void btnDeleteFeed_Click(object sender, EventArgs e)
        {
            RSSFeedsInfo temp = null;
            if (lstRss.SelectedItems.Count > 0)
            {
                // The list view allows a single selection, and its row index is used directly as
                // the index into RSSFeedsURL.
                temp = (RSSFeedsInfo)SidebarSetting.RSSFeedsURL[lstRss.SelectedItems[0].Index];
                // Feeds flagged MustAdd cannot be deleted, and the click then does nothing.
                if (!temp.MustAdd)
                {
                    // The feed is removed from both the list and the view so that the remaining
                    // row indexes stay aligned with the list.
                    SidebarSetting.RSSFeedsURL.RemoveAt(lstRss.SelectedItems[0].Index);
                    lstRss.SelectedItems[0].Remove();
                }
                
            }
            
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            RSSFeedsInfo temp = null;
            if (lstRss.SelectedItems.Count > 0)
            {
                // The entry is taken by reference and changed in place, so the edit goes straight
                // into SidebarSetting.
                temp = (RSSFeedsInfo)SidebarSetting.RSSFeedsURL[lstRss.SelectedItems[0].Index];
                frmAddFeed addFeed = new frmAddFeed(temp.FeedName, temp.FeedURL);
                if (addFeed.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(addFeed.FeedName) && !string.IsNullOrEmpty(addFeed.FeedURL))
                    {
                        temp.FeedName = addFeed.FeedName;
                        temp.FeedURL = addFeed.FeedURL;                      
                        // The view is rebuilt so the row shows the new name and URL.
                        FillRSSFeedListView();
                    }
                }
                addFeed.Dispose();
            }
        }
       

        private void SaveSettings()
        {
            
            SidebarSetting.AutoStart = chkAutoStart.Checked;

            // The adaptation changes only when the selected name matches an adaptation loaded from
            // the XML file; its folder is stored as the path.
            if (cmbAdaptation.SelectedItem != null && DIadaptations != null)
            {
                foreach (DIAdaptation adapt in DIadaptations.Adaptations)
                {
                    if (adapt.AdaptationName == cmbAdaptation.SelectedItem.ToString())
                    {
                        SidebarSetting.AdaptationName = adapt.AdaptationName;
                        SidebarSetting.AdaptationPath = adapt.AdaptationFolder;
                        break;
                    }
                }
            }
            SidebarSetting.MapVisible = lstWidgets.Items[0].Checked;
            SidebarSetting.GraphVisible = lstWidgets.Items[1].Checked;
            SidebarSetting.TableVisible = lstWidgets.Items[2].Checked;
            SidebarSetting.GalleryVisible = lstWidgets.Items[3].Checked;
            SidebarSetting.RSSVisible = lstWidgets.Items[4].Checked;
            SidebarSetting.FactOfWeekVisible = lstWidgets.Items[5].Checked;
            SidebarSetting.GoogleEarthVisible = lstWidgets.Items[6].Checked;
            
            // With no skin selected, the stored skin is kept.
            if (cmbSkins.SelectedItem != null)
                SidebarSetting.CurrentSkin = cmbSkins.SelectedItem.ToString();
            
            // Feed edits and presentation deletes were already made on this object, so they are
            // part of what is saved here. Cancel does not undo them.
            SidebarSetting.Save();            
        }
        
        private void ApplyLanguageSettings()
        {
            // The tooltips carry the localized button captions; the buttons keep their designer
            // text.
            ToolTip tooltip = new ToolTip();
            tooltip.SetToolTip(btnOK, DILanguage.GetLanguageString("OK"));
            tooltip.SetToolTip(btnCancel, DILanguage.GetLanguageString("CANCEL"));
            tooltip.SetToolTip(btnApply, DILanguage.GetLanguageString("APPLY"));

            //Links
            lnlAdd.Text = DILanguage.GetLanguageString("ADD");
            lnkEdit.Text = DILanguage.GetLanguageString("EDIT");
            lnlDeleteRss.Text = DILanguage.GetLanguageString("DELETE");
            lnkTableDelete.Text = DILanguage.GetLanguageString("DELETE");
            linkMapDelete.Text = DILanguage.GetLanguageString("DELETE");
            lnkGraphDelete.Text = DILanguage.GetLanguageString("DELETE");


            // The window title is the fixed prefix plus the localized word.
            this.Text = "di Sidebar - " + DILanguage.GetLanguageString("SETTINGS");
            
            //Lables
            lstWidgets.Items[0].Text = DILanguage.GetLanguageString("MAP");
            // Items 4 and 6 and the RSS tab are not relabelled and keep their designer text.
            lstWidgets.Items[1].Text = DILanguage.GetLanguageString("GRAPH");
            lstWidgets.Items[2].Text = DILanguage.GetLanguageString("TABLE");
            lstWidgets.Items[3].Text = DILanguage.GetLanguageString("GALLERY");
            lstWidgets.Items[5].Text = DILanguage.GetLanguageString("FACTS_OF_WEEK");            
            lblAdaptation.Text = DILanguage.GetLanguageString("ADAPTATION");
            lblSkins.Text = DILanguage.GetLanguageString("SKINS");
            lblWidgetVisibility.Text = DILanguage.GetLanguageString("WIDGETS");
            
            //Tabs
            tabGraph.Text = DILanguage.GetLanguageString("GRAPH");
            tabMap.Text = DILanguage.GetLanguageString("MAP");
            tabTable.Text = DILanguage.GetLanguageString("TABLE");
            tabGeneral.Text = DILanguage.GetLanguageString("GENERAL");


            //List view columns
            lstMaps.Columns[0].Text = DILanguage.GetLanguageString("MAP");
            lstTable.Columns[0].Text = DILanguage.GetLanguageString("TABLE");
            lstGraph.Columns[0].Text = DILanguage.GetLanguageString("GRAPH");
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveSettings();
            // Setting DialogResult closes a modal dialog and tells the caller that settings were
            // saved.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved, but changes made to SidebarSetting by the feed and delete handlers
            // stay in memory.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            SaveSettings();
            if (ApplyClicked != null)
            {
                // Raised only when a listener is attached; the settings have been saved just
                // before.
                ApplyClicked(null, new EventArgs());
            }
        }

        /// <summary>
        /// Picking a skin has no immediate effect; the choice is only stored when SaveSettings
        /// runs.
        /// </summary>
        private void cmbSkins_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region Master Delete Functions

        public void DeletePresentation(RTLListView listView, Presentation.PresentationType presentationType)
        {
            
                string ExportFolderPath = String.Empty;
                // Keyed by the item's Tag, which is its slot index in the title list; each slot is
                // unique, so Add cannot meet a duplicate key.
                Dictionary<int, ListViewItem> itemsToDelete = new Dictionary<int, ListViewItem>();
                ListViewItem item;
                int itemTag;
                foreach (ListViewItem listItem in listView.Items)
                {
                    if (listItem.Checked)
                    {
                        itemsToDelete.Add(Convert.ToInt32(listItem.Tag), listItem);
                    }
                }

                // With nothing checked, no prompt is shown and nothing is deleted.
                if (itemsToDelete.Count > 0)
                {
                    // Any answer other than Yes deletes nothing.
                    if (MessageBoxControl.ShowMsg(DIMessage.DIMRU058, Msg_IconType.Message, Msg_ButtonType.YesNo) == Msg_Buttons.Yes)
                    {
                        foreach (KeyValuePair<int, ListViewItem> itemTodelete in itemsToDelete)
                        {
                            try
                            {
                                item = itemTodelete.Value;
                                itemTag = itemTodelete.Key;

                                // The folder name is the enum's name, a space and the slot number
                                // counted from 1, for example Tag 2 of Table gives a folder named
                                // "Table 3". Only the files inside it are deleted; the folder and
                                // any subfolders stay.
                                ExportFolderPath = Path.Combine(SidebarStartupFolder, presentationType + " " + Convert.ToString(itemTag + 1));
                                if (Directory.Exists(ExportFolderPath))
                                {
                                    foreach (string file in Directory.GetFiles(ExportFolderPath))
                                    {
                                        // If a file cannot be deleted, the rest of this item is
                                        // skipped and the error is reported: the row stays and its
                                        // title is kept. Other checked items are still processed.
                                        File.Delete(file);
                                    }
                                }
                                // The row is removed only after every file in its folder has been
                                // deleted.
                                listView.Items.Remove(item);
                                //In sidebar setting also changes have to be incorporated..
                                switch (presentationType)
                                {
                                    case Presentation.PresentationType.Table:
                                        // The slot is blanked, not removed, so the other
                                        // presentations keep their slot numbers and their folder
                                        // names still match; AddItemsInListView skips the blank
                                        // slot next time.
                                        SidebarSetting.TablePresentationTitles[itemTag] = string.Empty;
                                        break;
                                    case Presentation.PresentationType.Graph:
                                        SidebarSetting.GraphPresentationTitles[itemTag] = string.Empty;
                                        break;
                                    case Presentation.PresentationType.Map:
                                        SidebarSetting.MapPresentationTitles[itemTag] = string.Empty;
                                        break;
                                    // Meta has no title list, so only its files and its row are
                                    // removed.
                                    case Presentation.PresentationType.Meta:
                                        break;                                                                        
                                }
                            }
                            catch (Exception ex)
                            {
                                //Exception returned from here mainly due to file Locking....
                                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
                            }                    
                        }

                    }
                    
                }
        }

        #endregion


        private void lnkTableDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each Delete link passes its own list and type, and this pair decides which folders
            // and which title list are touched.
            DeletePresentation(lstTable, Presentation.PresentationType.Table);
        }

        private void linkMapDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DeletePresentation(lstMaps, Presentation.PresentationType.Map);
        }

        private void lnkGraphDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DeletePresentation(lstGraph, Presentation.PresentationType.Graph);
        }
    }
}
