/*
 * Keeps a sidebar window at the right edge of the primary screen and fills it with collapsible
 * widget boxes. Startup runs in OnLoad in a fixed order: the duplicate-instance check, appbar
 * registration through the shell, settings from Options.xml, the skin, the adaptation paths, the
 * language, and then a worker thread that marshals StartLoadingWidgets back onto the UI thread.
 * Table, graph and map boxes are built per numbered slot folder, while the gallery, RSS, facts and
 * earth boxes come from the designer and are only shown, hidden or reloaded. SidebarSetting is the
 * shared state: loaders, expand and collapse handlers and preview events read and write its
 * per-slot title, visibility and expanded entries, and Closing saves it. A one-second timer and
 * mouse moves slide the form between a thin edge strip and full width while it is not docked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using GaltaRio.Lib.DI_LibBAL.Utility;
using GaltaRio.UC.DI_UCMapPreviewControl;
using GaltaRio.UC.DI_UCRSSReader;
using GaltaRio.UC.DI_UCTablePreviewControl;
using GaltaRio.UC.DI_UCGraphPreviewControl;
using GaltaRio.UC.DI_UCGalleryPreviewControl;
using GaltaRio.UC.DI_UCGalleryObjectPreviewControl;
using GaltaRio.UC.DI_UCRTLControl;
using GaltaRio.Lib.DI_LibBAL.UI.UserPreference;
using GaltaRio.Lib.DI_LibBAL.UI.Presentations;
using SteepValley.Windows.Forms.ThemedControls;

namespace GaltaRio.Sidebar
{
    /// <summary>
    /// A borderless, topmost tool window. Every handler here runs on the UI thread except
    /// ThreadProc and LoadRssWidget, which run on worker threads and hand their UI work back
    /// through Invoke.
    /// </summary>
    public class frmSidebar : Form
    {
        #region Sidebar UI wrapper
        //Sidebar appbar declarations
        [StructLayout(LayoutKind.Sequential)]
        struct RECT
        {
            /// <summary>
            /// The field order matches the Win32 RECT layout that SHAppBarMessage reads through
            /// sequential marshaling, so reordering these fields would corrupt every rectangle sent
            /// to the shell. The values are screen pixels.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// Passed by ref to SHAppBarMessage, so the shell can write an adjusted rectangle back into
        /// rc during ABM_QUERYPOS and ABM_SETPOS. A fresh instance is built for each call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct APPBARDATA
        {
            /// <summary>
            /// Must hold Marshal.SizeOf of this structure before each call. RegisterBar and
            /// ABSetPos both set it first.
            /// </summary>
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            /// <summary>
            /// Holds one of the ABEdge values. ABSetPos always sets it to ABE_RIGHT. RegisterBar
            /// leaves it at 0 for ABM_NEW and ABM_REMOVE.
            /// </summary>
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }
        /// <summary>
        /// Message codes for SHAppBarMessage. Of these, the code sends only ABM_NEW, ABM_REMOVE,
        /// ABM_QUERYPOS and ABM_SETPOS.
        /// </summary>
        enum ABMsg : int
        {
            ABM_NEW = 0,
            ABM_REMOVE = 1,
            ABM_QUERYPOS = 2,
            ABM_SETPOS = 3,
            ABM_GETSTATE = 4,
            ABM_GETTASKBARPOS = 5,
            ABM_ACTIVATE = 6,
            ABM_GETAUTOHIDEBAR = 7,
            ABM_SETAUTOHIDEBAR = 8,
            ABM_WINDOWPOSCHANGED = 9,
            ABM_SETSTATE = 10
        }
        /// <summary>
        /// Codes that arrive in wParam of the registered callback message. They count up from 0, so
        /// ABN_POSCHANGED is 1.
        /// </summary>
        enum ABNotify : int
        {
            ABN_STATECHANGE = 0,
            ABN_POSCHANGED,
            ABN_FULLSCREENAPP,
            ABN_WINDOWARRANGE
        }
        /// <summary>
        /// The screen sides an appbar can attach to, numbered 0 to 3 in the order left, top, right,
        /// bottom.
        /// </summary>
        enum ABEdge : int
        {
            ABE_LEFT = 0,
            ABE_TOP,
            ABE_RIGHT,
            ABE_BOTTOM
        }
        /// <summary>
        /// Sends appbar requests to the shell. Every call site here ignores the returned value.
        /// </summary>
        [DllImport("SHELL32", CallingConvention = CallingConvention.StdCall)]
        private static extern uint SHAppBarMessage(int dwMessage, ref APPBARDATA pData);
        [DllImport("USER32")]
        private static extern int GetSystemMetrics(int Index);
        /// <summary>
        /// ABSetPos uses this to resize the window to the rectangle the shell granted, with a
        /// repaint requested.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int cx, int cy, bool repaint);
        /// <summary>
        /// Returns the same message id for the same string within a desktop session. RegisterBar
        /// stores that id in uCallBack so WndProc can recognise appbar notifications.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern int RegisterWindowMessage(string msg);
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern bool EnableWindow(IntPtr hwnd, bool enabled);
        /// <summary>
        /// True when the sidebar reserves its full width as screen space. False means auto-hide,
        /// where the form slides to a MinimumWidth strip. It is assigned only in the Auto Hide menu
        /// handler, as the negation of the menu item's Checked state.
        /// </summary>
        private bool Dockable = false;
        /// <summary>
        /// True while the form sits collapsed at the right screen edge. OnLoad starts it as true,
        /// ResetSidebarWidth switches it, and the timer and MouseMove read it to decide whether to
        /// slide the form.
        /// </summary>
        private bool SidebarHidden = false;
        /// <summary>
        /// CheckAndExit sets this to false, so a duplicate instance that closes skips RegisterBar
        /// in Closing. For such an instance fBarRegistered is still false, so that call would send
        /// ABM_NEW instead of removing anything.
        /// </summary>
        private bool IsSidebarLoaded = false;
        /// <summary>
        /// The full expanded width. It is -1 until OnLoad captures it and changes when the user
        /// drag-resizes the form. Docking and undocking both restore the form to this width after
        /// ABSetPos has moved it.
        /// </summary>
        private int OriginalFormWidth = -1;
        private int OriginalFormHeight = -1;
        /// <summary>
        /// Width in pixels of the strip that stays visible while hidden, and of the space reserved
        /// in auto-hide mode. For example, on a 1920-pixel-wide primary screen the hidden form's
        /// Left is 1918.
        /// </summary>
        private int MinimumWidth = 2;
        private DateTime ProcessClosedTime = DateTime.Now;
        // Window Variables
        private string PluginFolder = string.Empty;
        private string SkinsFolder = string.Empty;
        /// <summary>
        /// Root folder for Options.xml, skins, temp files, the numbered presentation slot folders,
        /// RSS, facts and the earth page. It is public and static, so it can be read without an
        /// instance.
        /// </summary>
        public static string SidebarStartupFolder = Path.Combine(Application.StartupPath, "di Sidebar");
        // Sidebar Constants
        private string FeedsURL = string.Empty;
        private string PopupTitle = string.Empty;
        /// <summary>
        /// LoadSidebarSettings sets this to Options.xml under SidebarStartupFolder.
        /// </summary>
        private string SettingsFilePath = string.Empty;
        /// <summary>
        /// Loaded by LoadSidebarSettings and handed to frmOptions, which edits this same instance.
        /// It is null before OnLoad, so every handler that reads it depends on OnLoad having run.
        /// </summary>
        private SideBarSettings SidebarSetting = null;
        /// <summary>
        /// Header colours of the current skin, read from Colors.xml by ApplySkins. The slot widget
        /// loaders fall back to black text on a white-to-grey gradient when it is null.
        /// </summary>
        private SkinsColorSettings SkinsColors = null;
        /// <summary>
        /// A new options form is created on each open and disposed when it closes.
        /// </summary>
        private frmOptions FormOptions = null;
        /// <summary>
        /// Built by SetApplicationPaths from the adaptation folder. OnLoad opens it only when the
        /// file exists.
        /// </summary>
        private string DILanguageFile = string.Empty;
        private string MapSpatialFolder = string.Empty;
        /// <summary>
        /// Path of the adaptation's gallery database. It is used by the gallery widget load and the
        /// gallery object preview.
        /// </summary>
        private string GalleryDatabasePath = string.Empty;
        /// <summary>
        /// Template workbook path passed to each graph preview control and to the graph popup.
        /// </summary>
        private string GraphTemplatePath = string.Empty;
        /// <summary>
        /// Scratch folder for map preview copies, facts downloads and preview controls.
        /// SetApplicationPaths creates it, and Closing deletes the files in it.
        /// </summary>
        private string TempFolder = string.Concat(SidebarStartupFolder, "\\Temp");
        /// <summary>
        /// Folder that holds the RSS control's files and the NewsItem.htm page that shows a clicked
        /// item.
        /// </summary>
        private string RSSFolder = Path.Combine(SidebarStartupFolder, "RSS");
        /// <summary>
        /// Folder of Facts.htm, the page shown in the facts browser and in the enlarged popup.
        /// </summary>
        private string FactsFolder = Path.Combine(SidebarStartupFolder, "Facts");
        /// <summary>
        /// Folder of the DIForum.htm page that the earth widget and its popup navigate to.
        /// </summary>
        private string GoogleEarthFolder = Path.Combine(SidebarStartupFolder, "GoogleEarth");
        private string LoaderImagePath = string.Concat(SidebarStartupFolder, "\\loader.gif");
        /// <summary>
        /// Created on the first valid gallery click and reused afterwards, so BackNextClicked is
        /// subscribed only once.
        /// </summary>
        private GaltaRio.UC.DI_UCGalleryObjectPreviewControl.GalleryObjectPreviewControl GalleryObjPreviewCtrl = null;
        private List<string> MapPresentationsTitles = new List<string>();
        private List<string> GraphPresentationsTitles = new List<string>();
        private List<string> TablePresentationsTitles = new List<string>();
        /// <summary>
        /// A worker whose only job is to Invoke StartLoadingWidgets on the UI thread. OnLoad
        /// creates it and btnRefresh replaces it.
        /// </summary>
        private Thread ThreadLoadWidgets;
        /// <summary>
        /// The most recent RSS fetch worker. WidgetBox_Expanded starts a new one only when this is
        /// null or finished, so fetches do not overlap.
        /// </summary>
        private Thread ThreadLoadRSS;
        // Window Constants
        private const string PREVIEW_IMAGE_NAME = "Preview";
        /// <summary>
        /// Joined to the adaptation's stock and system folder strings to form GalleryDatabasePath.
        /// </summary>
        private const string GALLERYDATABASENAME = "GalleryPresentation.mdb";
        private const string FACTS_HTML_FILENAME = "Facts.htm";
        private const string FACTS_XML_FILENAME = "Facts.xml";
        private const string GOOGLEARTH_HTML_FILENAME = "DIForum.htm";
        /// <summary>
        /// Skin file names. ApplySkins and the slot widget loaders look for each file inside Skins
        /// under the current skin name, and keep the existing image when a file is missing.
        /// </summary>
        public const string LOGO_IMAGE_FILENAME = "TitleImage.jpg";
        public const string BACKGROUND_IMAGE_FILENAME = "BackgroundImage.jpg";
        public const string CLOSE_IMAGE_FILENAME = "CloseImage.bmp";
        public const string REFRESH_IMAGE_FILENAME = "RefreshImage.png";
        public const string OPTIONS_IMAGE_FILENAME = "OptionsImage.png";
        public const string TITLEBACKGROUND_IMAGE_FILENAME = "TitleBackground.jpg";
        public const string WIDGETUP_IMAGE_FILENAME = "ChevronUp.png";
        public const string WIDGETUP_HIGHLIGHT_IMAGE_FILENAME = "ChevronUpHighlight.png";
        public const string WIDGETDOWN_IMAGE_FILENAME = "ChevronDown.png";
        public const string WIDGETDOWN_HIGHLIGHT_IMAGE_FILENAME = "ChevronDownHighlight.png";
        /// <summary>
        /// Records whether ABM_NEW has been sent. RegisterBar reads it to toggle between
        /// registering and removing, so each call flips the state.
        /// </summary>
        private bool fBarRegistered = false;
        /// <summary>
        /// Message id from RegisterWindowMessage. It is 0 until RegisterBar first runs.
        /// </summary>
        private int uCallBack;
        /// <summary>
        /// Toggles appbar registration. On the first call it registers the callback message, sends
        /// ABM_NEW, reserves only a MinimumWidth strip through ABSetPos (which also shrinks the
        /// window to that strip), and then widens the form again. On the second call, made from
        /// Closing, it sends ABM_REMOVE so the shell releases the reserved area.
        /// </summary>
        private void RegisterBar()
        {
            APPBARDATA abd = new APPBARDATA();
            // The shell reads cbSize to check which structure layout it has been given.
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = Handle;
            if (!fBarRegistered)
            {
                // The shell posts appbar notifications, such as position changes, to the window
                // using this id, and WndProc matches on it.
                uCallBack = RegisterWindowMessage("AppBarMessage");
                abd.uCallbackMessage = uCallBack;
                SHAppBarMessage((int)ABMsg.ABM_NEW, ref abd);
                fBarRegistered = true;
                // Reserves a MinimumWidth strip at the right edge. With width 2 on a 1920-wide
                // monitor, the requested rectangle runs from left 1918 to right 1920 before the
                // shell adjusts it.
                ABSetPos(MinimumWidth, Size.Height);
                // ABSetPos resized the window to the 2-pixel strip. Restoring OriginalFormWidth
                // here shows the whole form while only the strip stays reserved. OnLoad sets
                // OriginalFormWidth before it calls this method.
                this.Width = OriginalFormWidth;
            }
            else
            {
                SHAppBarMessage((int)ABMsg.ABM_REMOVE, ref abd);
                fBarRegistered = false;
            }
        }
        //========================================
        // set the appbar position
        // note: this is the edge that becomes widthbar
        //========================================
        private void ABSetPos(int width, int height)
        {
            // Builds a requested rectangle along the edge that spans the primary monitor.
            // ABM_QUERYPOS then lets the shell move it clear of other appbars, and the switch
            // below re-applies the requested thickness from the adjusted outer edge. ABM_SETPOS
            // reserves the result, and MoveWindow fits the window to it, which is why callers set
            // Width again afterwards when they want the form wider than the reserved area.
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = Handle;
            // The edge is fixed to the right, so only the right-edge branches below run.
            abd.uEdge = (int)ABEdge.ABE_RIGHT;

            // adjust the screen for the new appbar
            if (abd.uEdge == (int)ABEdge.ABE_LEFT || abd.uEdge == (int)ABEdge.ABE_RIGHT)
            {
                abd.rc.top = 0;
                // The height spans the whole primary monitor rather than its working area. The
                // shell's query may trim it.
                abd.rc.bottom = SystemInformation.PrimaryMonitorSize.Height;
                if (abd.uEdge == (int)ABEdge.ABE_LEFT)
                {
                    abd.rc.left = 0;
                    abd.rc.right = width;
                }
                else
                {
                    abd.rc.right = SystemInformation.PrimaryMonitorSize.Width;
                    // For example, width 215 on a 1920-wide monitor requests left 1705 and right
                    // 1920.
                    abd.rc.left = abd.rc.right - width;
                }
            }
            else
            {
                abd.rc.left = 0;
                abd.rc.right = SystemInformation.PrimaryMonitorSize.Width;
                if (abd.uEdge == (int)ABEdge.ABE_TOP)
                {
                    abd.rc.top = 0;
                    abd.rc.bottom = height;
                }
                else
                {
                    abd.rc.bottom = SystemInformation.PrimaryMonitorSize.Height;
                    abd.rc.top = abd.rc.bottom - height;
                }
            }
            // query for position
            SHAppBarMessage((int)ABMsg.ABM_QUERYPOS, ref abd);
            // work out the placement
            switch (abd.uEdge)
            {
                case (int)ABEdge.ABE_LEFT:
                    abd.rc.right = abd.rc.left + width;
                    break;
                case (int)ABEdge.ABE_RIGHT:
                    // After the query the shell's right edge is kept and the requested width is
                    // measured back from it. If the shell moved right to 1900, width 215 gives
                    // left 1685. ABM_SETPOS may adjust the rectangle again before MoveWindow uses
                    // it.
                    abd.rc.left = abd.rc.right - width;
                    break;
                case (int)ABEdge.ABE_TOP:
                    abd.rc.bottom = abd.rc.top + height;
                    break;
                case (int)ABEdge.ABE_BOTTOM:
                    abd.rc.top = abd.rc.bottom - height;
                    break;
            }
            // set the appbar pos based on queried setting
            SHAppBarMessage((int)ABMsg.ABM_SETPOS, ref abd);
            // reposition the window
            MoveWindow(abd.hWnd, abd.rc.left, abd.rc.top, abd.rc.right -
             abd.rc.left, abd.rc.bottom - abd.rc.top, true);
        }
        //========================================
        // WndProc is used for messaging windows because of the secondary
        // message processing thread
        //========================================
        protected override void WndProc(ref Message m)
        {
            // Checks the registered appbar message id and re-applies the current docking mode
            // whenever the shell reports an appbar position change. Exceptions are handed to
            // ExceptionFacade.ThrowException.
            try
            {
                // Ordinary window messages skip this block and only reach base.WndProc.
                if (m.Msg == uCallBack)
                {
                    // For the appbar callback, wParam holds the ABNotify code. Only ABN_POSCHANGED
                    // is handled, and the other notifications fall through with no action.
                    switch (m.WParam.ToInt32())
                    {
                        // Fires when any appbar, including the taskbar, changes position, because
                        // the reserved area may then need to be claimed again.
                        case (int)ABNotify.ABN_POSCHANGED:
                            // notify of appbar position event
                            if (Dockable)
                            {
                                // Change the width of the sidebar so that other windows will not overlap with it.
                                this.Width = OriginalFormWidth;
                                // Reserves the full width again. For example, OriginalFormWidth
                                // 215 reserves 1705 to 1920 on a 1920-wide monitor.
                                ABSetPos(OriginalFormWidth, this.Height);
                                // ABSetPos sized the window to exactly the reserved width, and two
                                // pixels are added after it.
                                // AutoHideToolStripMenuItem_CheckedChanged makes the same
                                // adjustment, so both paths end at the same width.
                                this.Width += 2;
                                // Change the border so that others cannot override the width of the sidebar.
                                FormBorderStyle = FormBorderStyle.Sizable;
                                // Stretches the form to the working-area height, which excludes
                                // the taskbar.
                                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
                            }
                            else
                            {
                                //Form will be in hidden mode
                                //So unregister width and set border style.
                                ABSetPos(MinimumWidth, this.Height);
                                // ABSetPos shrank the window to the strip. Restoring the full
                                // width lets the timer and mouse handlers slide the form out,
                                // while only MinimumWidth stays reserved.
                                this.Width = OriginalFormWidth;
                                FormBorderStyle = FormBorderStyle.FixedSingle;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Runs for every message, including the appbar callback, so default processing
                // always follows.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
        }
        //========================================
        // always on top form
        //========================================
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            // WinForms reads this when the window handle is created, so these styles take effect
            // from the CreateHandle call in the constructor.
            get
            {
                // Removing the caption and border bits makes the form borderless, although
                // FormBorderStyle is changed later in OnLoad and in the docking handlers.
                CreateParams cp = base.CreateParams;
                cp.Style &= ~0xC00000;    // WS_CAPTION
                cp.Style &= ~0x800000;    // WS_BORDER
                // This is plain assignment, not OR, so this value replaces every extended style
                // the base property had set.
                cp.ExStyle = 0x00000088;   // WS_EX_TOPMOST & TRANSPARENT | WS_EX_TOOLWINDOW
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// Preparing the sidebar (i.e. Firing wrapper functions for the setup) on form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            //Calling function to check for sidebar process running in system to determine if sidebar is already running.
            CheckAndExit();
            // A duplicate instance has been disposed by CheckAndExit and goes no further.
            if (IsDisposed) return;
            //Set forms position (i.e. Docks sidebar to Primary desktop right corner)
            //So that sidebar will not get hidden after loading is complete.
            this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
            //Save the original width to enable and disable sidebars positioning.
            OriginalFormWidth = this.Width;
            //Save the original height to enable and disable sidebars positioning.
            OriginalFormHeight = this.Height;
            //Register the screen so that other applications don't overthrow this sidebar.
            RegisterBar();
            // From here on, Closing will unregister the bar and save settings. A duplicate instance
            // has returned above and never sets this flag.
            IsSidebarLoaded = true;
            // The form starts in the hidden state. Because Dockable is false at this point, the
            // first timer tick pins Left to the screen's right edge minus MinimumWidth, until a
            // mouse move expands the form.
            SidebarHidden = true;
            //Set border style so that sidebar will be not be overhulked by any of the windows form.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Repeats the placement after RegisterBar's MoveWindow and the border-style change
            // have moved or resized the window.
            this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
            //Loading sidebar settings.
            LoadSidebarSettings();
            //Apply skins images based on current skin from the Options.xml
            ApplySkins(SidebarSetting.CurrentSkin);
            //Set paths for Language.xml, GalleryPresentation.mdb, Graph excel path etc.
            SetApplicationPaths();
            //Setting sidebar text based on language change if language file exists
            if (File.Exists(DILanguageFile))
            {
                //If exists then load the language file
                DILanguage.Open(DILanguageFile);
                // ApplicationName is taken from the settings only when a language file was found
                // for the adaptation.
                DICommon.ApplicationName = SidebarSetting.AdaptationName;
            }
            //Change all texts for available languages.
            ApplyLanguageSettings();
            //Loading Widgets
            ThreadLoadWidgets = new Thread(new ThreadStart(ThreadProc));
            // The worker only calls Invoke, so the widget build still runs on the UI thread, after
            // OnLoad has returned and the message loop picks it up.
            ThreadLoadWidgets.Priority = ThreadPriority.Lowest;
            ThreadLoadWidgets.Start();
            //Setting timer to check for mouse hover
            TimerSidebar.Enabled = true;
            // With a one-second interval, the auto-hide check and edge pinning happen at most once
            // per second.
            TimerSidebar.Interval = 1000;
            // The Tick handler is attached here rather than in the designer, so the timer does
            // nothing before settings have loaded.
            TimerSidebar.Tick += new EventHandler(TimerSidebar_Tick);
        }
        /// <summary>
        /// Apply skin images
        /// (i.e. Setting images to Buttons, Tasktab backgroud image, Logo and Background Images)
        /// </summary>
        /// <param name="skinFolderName">Name of the current skin</param>
        private void ApplySkins(string skinFolderName)
        {
            // Skins are folders under SidebarStartupFolder\Skins that are named after the skin. If
            // the folder does not exist, nothing changes and SkinsColors keeps its earlier value.
            string skinFolderPath = Path.Combine(SidebarStartupFolder, "Skins", skinFolderName);
            string skinImgFilePath = string.Empty;
            // Each image is optional, and a missing file keeps the control's current image. Any
            // exception, such as an unreadable image or a colour string that
            // ColorTranslator.FromHtml cannot parse, is swallowed by the empty catch, and every
            // step after the failing one is skipped.
            try
            {
                if (Directory.Exists(skinFolderPath))
                {
                    //Settings buttons and titlebar images
                    skinImgFilePath = Path.Combine(skinFolderPath, TITLEBACKGROUND_IMAGE_FILENAME);
                    if (File.Exists(skinImgFilePath))
                    {
                        // Image.FromFile keeps the file open for as long as the image lives, so
                        // skin files stay locked while they are displayed.
                        pnlMenuButtons.BackgroundImage = Image.FromFile(skinImgFilePath);
                    }
                    skinImgFilePath = Path.Combine(skinFolderPath, LOGO_IMAGE_FILENAME);
                    if (File.Exists(skinImgFilePath))
                    {
                        pnlTopLogo.BackgroundImage = Image.FromFile(skinImgFilePath);
                    }
                    skinImgFilePath = Path.Combine(skinFolderPath, BACKGROUND_IMAGE_FILENAME);
                    if (File.Exists(skinImgFilePath))
                    {
                        this.BackgroundImage = Image.FromFile(skinImgFilePath);
                    }
                    skinImgFilePath = Path.Combine(skinFolderPath, CLOSE_IMAGE_FILENAME);
                    if (File.Exists(skinImgFilePath))
                    {
                        btnClose.Image = Image.FromFile(skinImgFilePath);
                    }
                    skinImgFilePath = Path.Combine(skinFolderPath, REFRESH_IMAGE_FILENAME);
                    if (File.Exists(skinImgFilePath))
                    {
                        btnRefresh.Image = Image.FromFile(skinImgFilePath);
                    }
                    skinImgFilePath = Path.Combine(skinFolderPath, OPTIONS_IMAGE_FILENAME);
                    if (File.Exists(skinImgFilePath))
                    {
                        btnOptions.Image = Image.FromFile(skinImgFilePath);
                    }
                    //Loading skin colors
                    SkinsColors = SkinsColorSettings.Load(Path.Combine(skinFolderPath, "Colors.xml"));
                    // If Load yields null, a fresh instance bound to the same Colors.xml path is
                    // used, so SkinsColors is not null from here on.
                    if (SkinsColors == null) SkinsColors = new SkinsColorSettings(Path.Combine(skinFolderPath, "Colors.xml"));
                    //Setting images for xp task boxes.
                    foreach (Control ctrl in pnlMain.Controls)
                    {
                        // Only XPTaskBoxSpecial boxes that are direct children of pnlMain at the
                        // time of the call are restyled, including any slot boxes already built.
                        // Boxes built later get their chevrons and colours from their own loaders.
                        if (ctrl.GetType() == typeof(XPTaskBoxSpecial))
                        {
                            skinImgFilePath = Path.Combine(skinFolderPath, WIDGETDOWN_IMAGE_FILENAME);
                            if (File.Exists(skinImgFilePath))
                            {
                                ((XPTaskBoxSpecial)ctrl).ThemeFormat.ChevronDown = (Bitmap)Image.FromFile(skinImgFilePath);
                            }
                            skinImgFilePath = Path.Combine(skinFolderPath, WIDGETDOWN_HIGHLIGHT_IMAGE_FILENAME);
                            if (File.Exists(skinImgFilePath))
                            {
                                ((XPTaskBoxSpecial)ctrl).ThemeFormat.ChevronDownHighlight = (Bitmap)Image.FromFile(skinImgFilePath);
                            }
                            skinImgFilePath = Path.Combine(skinFolderPath, WIDGETUP_IMAGE_FILENAME);
                            if (File.Exists(skinImgFilePath))
                            {
                                ((XPTaskBoxSpecial)ctrl).ThemeFormat.ChevronUp = (Bitmap)Image.FromFile(skinImgFilePath);
                            }
                            skinImgFilePath = Path.Combine(skinFolderPath, WIDGETUP_HIGHLIGHT_IMAGE_FILENAME);
                            if (File.Exists(skinImgFilePath))
                            {
                                ((XPTaskBoxSpecial)ctrl).ThemeFormat.ChevronUpHighlight = (Bitmap)Image.FromFile(skinImgFilePath);
                            }
                            ((XPTaskBoxSpecial)ctrl).ThemeFormat.HeaderTextColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderTextColor);
                            ((XPTaskBoxSpecial)ctrl).ThemeFormat.LeftHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient1);
                            ((XPTaskBoxSpecial)ctrl).ThemeFormat.RightHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient2);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Applying language settings
        /// </summary>
        private void ApplyLanguageSettings()
        {
            // A new ToolTip is created on each call. The keys are looked up in DILanguage, so this
            // has to run after DILanguage.Open for the text to be translated.
            ToolTip toolTipObj = new ToolTip();
            // Setting ToolTip text for buttons
            toolTipObj.SetToolTip(btnRefresh, DILanguage.GetLanguageString("REFRESH"));
            toolTipObj.SetToolTip(btnOptions, DILanguage.GetLanguageString("SETTINGS"));
            toolTipObj.SetToolTip(btnClose, DILanguage.GetLanguageString("CLOSE"));
            toolTipObj.SetToolTip(lblGEarthMore, DILanguage.GetLanguageString("CLICK_TO_ENLARGE"));
            toolTipObj.SetToolTip(lblMoreFacts, DILanguage.GetLanguageString("CLICK_TO_ENLARGE"));
            // SetCaption of XPTaskBox controls
            #region SetHeadertext for WidgetBox controls
            xpTaskFactWidget.HeaderText = DILanguage.GetLanguageString("FACTS_OF_WEEK");
            // Map, graph and table boxes get their headers from DILanguage as they are built, so
            // only these two fixed boxes are set here.
            GalleryWidgetBox.HeaderText = DILanguage.GetLanguageString("GALLERY");
            #endregion
        }
        //Check for the process whether the sidebar has been already launched from Windows startup.
        /// <summary>
        /// Checking whether sidebar has been already launched.
        /// </summary>
        private void CheckAndExit()
        {
            // The count includes this process, so a length above 1 means another copy of the same
            // executable is running. For example, two running copies give 2, and the newer one
            // shuts itself down here.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // Because this is false, the Close below raises Closing, and Closing skips
                // RegisterBar, the settings save and the temp clean-up for this duplicate.
                IsSidebarLoaded = false;
                // The order is dispose, close, then ask the message loop to end. The caller
                // continues after these return, which is why OnLoad checks IsDisposed next.
                base.Dispose();
                Close();
                Application.Exit();
            }
        }
        /// <summary>
        /// Passes the running assembly's file name and full path to RegistryInfo, so that the
        /// executable is added to or removed from auto-run according to enable. Any failure, such
        /// as denied registry access, is ignored.
        /// </summary>
        private void EnabledAutoRun(bool enable)
        {
            try
            {
                // Both values come from the executing assembly's Location. The first is only the
                // file name and the second is the full path.
                string fileNameExe = Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string fileDirectory = System.Reflection.Assembly.GetExecutingAssembly().Location;
                RegistryInfo.EnableAutoRunInRegistry(fileNameExe, fileDirectory, enable);
            }
            catch { }
        }
        /// <summary>
        /// Remove all widgets from sidebar
        /// </summary>
        private void ClearWidgets()
        {
            // Matches are collected first, because removing controls from pnlMain.Controls while
            // enumerating it would change the collection under the foreach.
            List<object> ParToRemove = new List<object>();
            foreach (Control ctrl in pnlMain.Controls)
            {
                if (ctrl.GetType() == typeof(XPTaskBoxSpecial))
                {
                    // Only the boxes built by LoadMapWidget, LoadGraphWidget and LoadTableWidget
                    // carry these names, so the designer's gallery, RSS, facts and earth boxes are
                    // kept.
                    if (ctrl.Name.Contains("MapWidget") || ctrl.Name.Contains("GraphWidget") || ctrl.Name.Contains("TableWidget"))
                    {
                        ParToRemove.Add(ctrl);
                    }
                }
            }
            // Removal and Dispose happen on the UI thread, because StartLoadingWidgets reaches
            // here through Invoke.
            foreach (object obj in ParToRemove)
            {
                // The removed box is disposed with its preview control and images.
                pnlMain.Controls.Remove((XPTaskBoxSpecial)obj);
                ((XPTaskBoxSpecial)obj).Dispose();
            }
        }
        /// <summary>
        /// Intiates widgets load thread 
        /// </summary>
        private void ThreadProc()
        {
            // Invoke blocks this worker until StartLoadingWidgets finishes on the UI thread. It
            // needs the window handle that the constructor creates.
            this.Invoke(new MethodInvoker(StartLoadingWidgets));
        }
        /// <summary>
        /// All widgets are loaded and sidebar is setup using the function
        /// </summary>
        private void StartLoadingWidgets()
        {
            // Rebuilds the widget panel. It hides pnlMain, removes the old slot boxes, builds one
            // box per filled slot for each enabled kind, and then shows, hides, reloads or
            // collapses the four fixed boxes according to SidebarSetting. Any exception goes to
            // ExceptionFacade, and the finally shows the panel again.
            string[] presentationPaths;
            int noOfPreN = 0;
            string presPath = string.Empty;
            try
            {
                // The panel is hidden while its boxes are replaced. The finally block below shows
                // it again even when loading throws.
                pnlMain.Visible = false;
                // Removing all widget 
                ClearWidgets();

                if (SidebarSetting.TableVisible)
                {
                    //Loading table preview widget
                    presentationPaths = GetPresentationFiles(Presentation.PresentationType.Table);
                    // GetPresentationFiles always returns five entries, one per slot folder. Each
                    // entry is null when the startup folder is missing, empty when the slot has no
                    // file, and otherwise the presentation path.
                    noOfPreN = presentationPaths.Length;
                    while (noOfPreN > 0)
                    {
                        // Slot n is read from index n-1, walking from the highest slot down. For
                        // example, noOfPreN 5 reads presentationPaths[4], which comes from the
                        // Table 5 folder.
                        presPath = presentationPaths[noOfPreN - 1];
                        if (!string.IsNullOrEmpty(presPath))
                        {
                            LoadTableWidget(presPath, noOfPreN);
                        }
                        else
                        {
                            // An empty slot clears its saved title, so the settings no longer name
                            // a presentation for that slot. The Count check guards title lists
                            // shorter than the slot number.
                            if (SidebarSetting.TablePresentationTitles.Count >= noOfPreN) SidebarSetting.TablePresentationTitles[noOfPreN - 1] = string.Empty;
                        }
                        noOfPreN -= 1;
                    }
                }
                if (SidebarSetting.GraphVisible)
                {
                    //Loading graph preview widget
                    presentationPaths = GetPresentationFiles(Presentation.PresentationType.Graph);
                    noOfPreN = presentationPaths.Length;
                    while (noOfPreN > 0)
                    {
                        presPath = presentationPaths[noOfPreN - 1];
                        if (!string.IsNullOrEmpty(presPath))
                        {
                            LoadGraphWidget(presPath, noOfPreN);
                        }
                        else
                        {
                            if (SidebarSetting.GraphPresentationTitles.Count >= noOfPreN) SidebarSetting.GraphPresentationTitles[noOfPreN - 1] = string.Empty;
                        }
                        noOfPreN -= 1;
                    }
                }
                if (SidebarSetting.MapVisible)
                {
                    //Loading map preview widget
                    presentationPaths = GetPresentationFiles(Presentation.PresentationType.Map);
                    noOfPreN = presentationPaths.Length;
                    while (noOfPreN > 0)
                    {
                        presPath = presentationPaths[noOfPreN - 1];
                        if (!string.IsNullOrEmpty(presPath))
                        {
                            LoadMapWidget(presPath, noOfPreN);
                        }
                        else
                        {
                            if (SidebarSetting.MapPresentationTitles.Count >= noOfPreN) SidebarSetting.MapPresentationTitles[noOfPreN - 1] = string.Empty;
                        }
                        noOfPreN -= 1;
                    }
                }
                if (SidebarSetting.GalleryVisible)
                {
                    //Loading gallery preview widget
                    if (!GalleryWidgetBox.Enabled)
                    {
                        GalleryWidgetBox.Enabled = true;
                        GalleryWidgetBox.Visible = true;
                    }
                    // The gallery is reloaded from the adaptation's database on every rebuild.
                    GalleryPreviewControl1.DIGalleryPreviewControl_Load(GalleryDatabasePath);
                    // The box is collapsed only when the saved state says so. Otherwise it keeps
                    // whatever state it already had.
                    if (!SidebarSetting.IsGalleryExpanded) GalleryWidgetBox.Collapse();
                }
                else
                {
                    GalleryWidgetBox.Enabled = false;
                    GalleryWidgetBox.Visible = false;
                }
                if (SidebarSetting.RSSVisible)
                {
                    //Loading RSS reader control widget
                    if (!RSSWidgetBox.Enabled)
                    {
                        RSSWidgetBox.Enabled = true;
                        RSSWidgetBox.Visible = true;
                    }
                    // The RSS box is always left collapsed after a rebuild, whatever
                    // IsRSSWidgetExpanded says. Its feeds are fetched only when the user expands
                    // it.
                    rssReaderControl1.ClearRSS();
                    if (RSSWidgetBox.IsExpanded) RSSWidgetBox.Collapse();
                }
                else
                {
                    RSSWidgetBox.Enabled = false;
                    RSSWidgetBox.Visible = false;
                }
                if (SidebarSetting.FactOfWeekVisible)
                {
                    //Loading facts of widget
                    if (!xpTaskFactWidget.Enabled)
                    {
                        xpTaskFactWidget.Enabled = true;
                        xpTaskFactWidget.Visible = true;
                    }
                    // The facts file is downloaded to Facts\Facts.xml under the startup folder.
                    // That is the file name that LoadFactsOfWeekWidget passes to Facts.htm in its
                    // query string.
                    LoadFactsOfWeekWidget(SidebarSetting.FactOfTheWeekURL, Path.Combine(SidebarStartupFolder, string.Concat("Facts\\", FACTS_XML_FILENAME)));
                    if (!SidebarSetting.IsFactsWidgetExpanded) xpTaskFactWidget.Collapse();
                }
                else
                {
                    xpTaskFactWidget.Enabled = false;
                    xpTaskFactWidget.Visible = false;
                }
                if (SidebarSetting.GoogleEarthVisible)
                {
                    //Loading Google earth control widget
                    if (!xpTaskGoogleEarthWidget.Enabled)
                    {
                        xpTaskGoogleEarthWidget.Enabled = true;
                        xpTaskGoogleEarthWidget.Visible = true;
                    }
                    LoadGoogleEarthWidget(Path.Combine(GoogleEarthFolder, GOOGLEARTH_HTML_FILENAME));
                    if (!SidebarSetting.IsGoogleEarthWidgetExpanded) xpTaskGoogleEarthWidget.Collapse();
                }
                else
                {
                    xpTaskGoogleEarthWidget.Enabled = false;
                    xpTaskGoogleEarthWidget.Visible = false;
                }
                // The panel is shown again here on success. The finally below does the same after
                // an exception.
                pnlMain.Visible = true;
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
            finally
            {
                // Runs after the catch as well, so a failed load never leaves the panel hidden.
                pnlMain.Visible = true;
            }
        }
        /// <summary>
        /// When options are updated, these widgets needs to reload
        /// </summary>
        private void ReLoadWidgets()
        {
            // Applies changed options without a rebuild. Existing map, graph and table boxes are
            // only shown or hidden, the gallery and RSS are reloaded, and the facts and earth
            // boxes are toggled. A slot that gained a presentation in the options therefore gets
            // no box until the next full load through Refresh or a restart.
            int widgetSerialNumber = -1;
            XPTaskBoxSpecial widgetBoxObj = null;

            #region Get GraphPreviewControl Object
            foreach (Control ctrl in pnlMain.Controls)
            {
                if (ctrl.GetType() == typeof(XPTaskBoxSpecial))
                {
                    if (ctrl.Name.Contains("GraphWidget"))
                    {
                        widgetBoxObj = (XPTaskBoxSpecial)ctrl;
                        // The slot number is the last character of the box name. For example,
                        // GraphWidgetBox_3 gives 3 and index 2. Only one digit is read, which fits
                        // the five slots.
                        widgetSerialNumber = int.Parse(widgetBoxObj.Name.Substring(widgetBoxObj.Name.Length - 1));
                        // A box is shown only when its kind is enabled, the slot still has a
                        // title, and its visibility flag is exactly 1. Any other flag value hides
                        // it.
                        if (SidebarSetting.GraphVisible && !string.IsNullOrEmpty(SidebarSetting.GraphPresentationTitles[widgetSerialNumber - 1]) && SidebarSetting.GraphVisibility[widgetSerialNumber - 1] == 1)
                        {
                            ctrl.Enabled = true;
                            ctrl.Visible = true;
                        }
                        else
                        {
                            ctrl.Enabled = false;
                            ctrl.Visible = false;
                        }
                    }
                }
            }
            #endregion

            #region Get MapPreviewControl Object
            foreach (Control ctrl in pnlMain.Controls)
            {
                if (ctrl.GetType() == typeof(XPTaskBoxSpecial))
                {
                    if (ctrl.Name.Contains("MapWidget"))
                    {
                        widgetBoxObj = (XPTaskBoxSpecial)ctrl;
                        widgetSerialNumber = int.Parse(widgetBoxObj.Name.Substring(widgetBoxObj.Name.Length - 1));
                        if (SidebarSetting.MapVisible && !string.IsNullOrEmpty(SidebarSetting.MapPresentationTitles[widgetSerialNumber - 1]) && SidebarSetting.MapVisibility[widgetSerialNumber - 1] == 1)
                        {
                            ctrl.Enabled = true;
                            ctrl.Visible = true;
                        }
                        else
                        {
                            ctrl.Enabled = false;
                            ctrl.Visible = false;
                        }
                    }
                }
            }
            #endregion

            #region Get TablePreviewControl Object
            foreach (Control ctrl in pnlMain.Controls)
            {
                if (ctrl.GetType() == typeof(XPTaskBoxSpecial))
                {
                    if (ctrl.Name.Contains("TableWidget"))
                    {
                        widgetBoxObj = (XPTaskBoxSpecial)ctrl;
                        widgetSerialNumber = int.Parse(widgetBoxObj.Name.Substring(widgetBoxObj.Name.Length - 1));
                        if (SidebarSetting.TableVisible && !string.IsNullOrEmpty(SidebarSetting.TablePresentationTitles[widgetSerialNumber - 1]) && SidebarSetting.TableVisibility[widgetSerialNumber - 1] == 1)
                        {
                            ctrl.Enabled = true;
                            ctrl.Visible = true;
                        }
                        else
                        {
                            ctrl.Enabled = false;
                            ctrl.Visible = false;
                        }
                    }
                }
            }
            #endregion

            #region Loading additional features
            if (SidebarSetting.GalleryVisible)
            {
                GalleryWidgetBox.Enabled = true;
                GalleryWidgetBox.Visible = true;
                GalleryPreviewControl1.DIGalleryPreviewControl_Load(GalleryDatabasePath);
            }
            else
            {
                GalleryWidgetBox.Enabled = false;
                GalleryWidgetBox.Visible = false;
            }
            if (SidebarSetting.RSSVisible)
            {
                RSSWidgetBox.Enabled = true;
                RSSWidgetBox.Visible = true;
                // Feeds are reloaded directly on the UI thread here, with true as the third
                // argument, whereas LoadRssWidget passes false from a worker thread.
                rssReaderControl1.RSSReaderControl_Load(RSSFolder, SidebarSetting.RSSFeedsURL, true);
            }
            else
            {
                RSSWidgetBox.Enabled = false;
                RSSWidgetBox.Visible = false;
            }
            if (SidebarSetting.FactOfWeekVisible)
            {
                xpTaskFactWidget.Enabled = true;
                xpTaskFactWidget.Visible = true;
            }
            else
            {
                xpTaskFactWidget.Enabled = false;
                xpTaskFactWidget.Visible = false;
            }
            if (SidebarSetting.GoogleEarthVisible)
            {
                xpTaskGoogleEarthWidget.Enabled = true;
                xpTaskGoogleEarthWidget.Visible = true;
            }
            else
            {
                xpTaskGoogleEarthWidget.Enabled = false;
                xpTaskGoogleEarthWidget.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// Loading sidebar settings from Options.xml
        /// </summary>
        private void LoadSidebarSettings()
        {
            // Settings are always stored in Options.xml under SidebarStartupFolder.
            SettingsFilePath = Path.Combine(SidebarStartupFolder, "Options.xml");
            SidebarSetting = SideBarSettings.Load(SettingsFilePath);
            // A null result falls back to a new settings object bound to the same path, so later
            // Save calls write to that file.
            if (SidebarSetting == null) SidebarSetting = new SideBarSettings(SettingsFilePath);
            //Load presentations from their directories to SideBar settings instance
            RefreshPresentationList();
        }

        /// <summary>
        /// Setting current paths for Language.xml, GalleryPresentation.mdb, Graph excel sheet, RSS icons, User preferences etc.
        /// </summary>
        private void SetApplicationPaths()
        {
            // Resolves the paths that depend on the adaptation. When no adaptation name is saved,
            // the last-used one from DIAdaptations.xml beside the executable is copied into the
            // settings. The language file, gallery database and graph template paths are then
            // built from that folder's Adaptation.xml.
            string AdaptationFilename = string.Empty;
            Adaptation chosenAdaptation = null;
            // Only an empty name triggers the lookup. A saved name keeps its saved AdaptationPath
            // even when that folder no longer exists.
            if (string.IsNullOrEmpty(SidebarSetting.AdaptationName))
            {
                //
                // DILanguage depends upon the chosen adaptation. Loading the
                // providers for the chosen adaptation and...
                //
                DIAdaptations adaptation = DIAdaptations.Load(Path.Combine(Application.StartupPath, "DIAdaptations.xml"));
                if (adaptation != null)
                {
                    // Setting the adaptation name as given by Last used adaptation name
                    SidebarSetting.AdaptationName = adaptation.LastUsedAdaptation.AdaptationName;
                    // Setting the adaptation path as given by Last used adaptation name
                    SidebarSetting.AdaptationPath = adaptation.LastUsedAdaptation.AdaptationFolder;
                }
            }
            //Setting the adaptation folder to AdaptationPath variable
            string adaptationFolder = SidebarSetting.AdaptationPath;
            // If the folder or its Adaptation.xml is missing, the three derived paths keep their
            // previous values, which are empty on first run.
            if (Directory.Exists(adaptationFolder))
            {
                //Loading the adaptation xml from the adapatation folder
                chosenAdaptation = Adaptation.Load(Path.Combine(adaptationFolder, "Adaptation.xml"));
                // The paths join string pieces without separators, so the DirectoryLocation values
                // must supply their own. For example, a Language of language\ with DefaultLanguage
                // en gives language\en.xml under the adaptation folder. Stock and SystemFolder are
                // concatenated before \GalleryPresentation.mdb, and the graph template sits in
                // Stock followed by Graph, as GraphExcelTemplate.xls.
                if (chosenAdaptation != null)
                {
                    //Creating language file path for the chosen adaptation
                    DILanguageFile = Path.Combine(adaptationFolder, string.Concat(chosenAdaptation.DirectoryLocation.Language, chosenAdaptation.ApplicationLevel.DefaultLanguage, ".xml"));
                    //Creating Gallery database path
                    GalleryDatabasePath = Path.Combine(adaptationFolder,
                    // Database Folder
                    string.Concat(chosenAdaptation.DirectoryLocation.Stock, chosenAdaptation.DirectoryLocation.SystemFolder,
                    // Gallery database file name
                    string.Concat("\\", GALLERYDATABASENAME)));
                    //Creating Graph excel template path
                    GraphTemplatePath = Path.Combine(adaptationFolder,
                        Path.Combine(chosenAdaptation.DirectoryLocation.Stock + "Graph",
                        "GraphExcelTemplate.xls"));
                }
            }
            // RSSFolder is reset on each call to the same value as its field initializer.
            RSSFolder = Path.Combine(SidebarStartupFolder, "RSS");
            // The temp folder is created only when it is missing, and a failure to create it is
            // ignored.
            if (!Directory.Exists(TempFolder))
            {
                try { Directory.CreateDirectory(TempFolder); }
                catch { }
            }
        }

        /// <summary>
        /// This function returns the presentations of passed presentationType from adpatation
        /// </summary>
        /// <param name="presentationType">Type of the presentation (i.e. Graph,Map or Table) as enum</param>
        /// <returns>Returns the array of presentation file paths</returns>
        private string[] GetPresentationFiles(Presentation.PresentationType presentationType)
        {
            // Looks up presentations by slot. For Table, Graph or Map it checks the folders named
            // after the kind followed by 1 to 5 under the startup folder and returns one path per
            // slot.
            string[] pres = new string[5];
            //Check the sidebar path
            string sidebarpath = SidebarStartupFolder;
            string presfolder = string.Empty;
            string presString = string.Empty;
            // When the startup folder is missing, all five entries stay null. Callers handle that
            // through IsNullOrEmpty.
            if (Directory.Exists(sidebarpath))
            {
                switch (presentationType)
                {
                    case Presentation.PresentationType.Table:
                        presString = "Table";
                        break;
                    case Presentation.PresentationType.Graph:
                        presString = "Graph";
                        break;
                    case Presentation.PresentationType.Map:
                        presString = "Map";
                        break;
                }
                #region Loop through 5 times create respective presentation folders if available load the first .xls file
                for (int i = 1; i <= 5; i++)
                {
                    // For example, Graph slot 2 maps to the folder Graph 2 under the startup
                    // folder.
                    presfolder = Path.Combine(sidebarpath, presString + " " + i);
                    if (Directory.Exists(presfolder))
                    {
                        pres[i - 1] = "";
                        // The pattern *.xls on Windows also matches names ending in .xlsx, because
                        // of how three-character extension patterns are matched.
                        string[] fileNames = Directory.GetFiles(presfolder, "*.xls");
                        foreach (string fileName in fileNames)
                        {
                            // Takes the first path that Directory.GetFiles returns and ignores the
                            // rest. Folders with no match keep the empty string set just above.
                            pres[i - 1] = fileName;
                            //We are required to load first .xls only in a respective preesntation folder.
                            break;
                        }
                    }
                    else
                    {
                        // A missing slot folder is created and the slot is reported as empty.
                        Directory.CreateDirectory(presfolder);
                        pres[i - 1] = "";
                    }
                }
                #endregion
            }
            return pres;
        }

        /// <summary>
        /// Pads each title list to at least five entries, so code that indexes titles by slot-1
        /// stays in range. Lists longer than five are left unchanged.
        /// </summary>
        private void RefreshPresentationList()
        {
            int difference = SidebarSetting.MapPresentationTitles.Count;
            for (int i = difference; i < 5; i++)
            {
                SidebarSetting.MapPresentationTitles.Add("");
            }
            difference = SidebarSetting.GraphPresentationTitles.Count;
            for (int i = difference; i < 5; i++)
            {
                SidebarSetting.GraphPresentationTitles.Add("");
            }
            difference = SidebarSetting.TablePresentationTitles.Count;
            for (int i = difference; i < 5; i++)
            {
                SidebarSetting.TablePresentationTitles.Add("");
            }
        }
        #region Sidebar events
        //Closing event is used to save the sidebar setting
        /// <summary>
        /// Sidebar form closing event save the sidebar setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSidebar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only an instance that finished OnLoad cleans up. For that instance the bar is
            // registered, so RegisterBar sends ABM_REMOVE here.
            if (IsSidebarLoaded)
            {
                // Releases the reserved screen strip, so the other windows can use that area
                // again.
                RegisterBar();
                if (SidebarSetting != null)
                    SidebarSetting.Save();
                // Deletes the files directly inside the folder and leaves the folder and any
                // subfolders in place.
                ClearFolder(TempFolder);
                try
                {
                    // The browser controls are disposed explicitly, and any failure while doing so
                    // is ignored.
                    webBrowserGoogleEarth.Dispose();
                    webBrowserFacts.Dispose();
                }
                catch
                {
                }
            }
        }

        private void frmSidebar_MouseLeave(object sender, EventArgs e)
        {
        }
        //MouseMove event is used to expand the sidebar's width when mouse has hover on sidebar window
        /// <summary>
        /// Sidebar MouseMove event to expand the sidebar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSidebar_MouseMove(object sender, MouseEventArgs e)
        {
            // A mouse move over the form, or over any panel wired to this handler, slides a
            // hidden, undocked sidebar out.
            if (!Dockable && SidebarHidden)
                ResetSidebarWidth(false);
        }
        //Timer's Tick event is used to expand or minimize the sidebar depending upon the current mouse position over screen.
        /// <summary>
        /// Timer tick event handling expand and minimize the sidebar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerSidebar_Tick(object sender, EventArgs e)
        {
            // Collapses when the cursor is left of the form while undocked and expanded and no
            // popup is open. For example, with Left 1703 a cursor at X 1500 collapses it. Because
            // this runs on the tick, collapsing can lag by up to a second.
            if (Cursor.Position.X < this.Left && !Dockable && !SidebarHidden && !frmPopup.PopupOpened) ResetSidebarWidth(true);
            // Each tick pins the position again. Hidden undocked forms sit at Bounds.Right minus
            // MinimumWidth, and docked forms sit at Bounds.Right minus Width. Expanded undocked
            // forms stay where ResetSidebarWidth put them.
            if (!Dockable)
            {
                if (SidebarHidden)
                    this.Left = Screen.PrimaryScreen.Bounds.Right - MinimumWidth;
            }
            else
            {
                this.Left = Screen.PrimaryScreen.Bounds.Right - this.Width;
            }
        }
        /// <summary>
        /// Function to expand or minimize the size of sidebar
        /// </summary>
        /// <param name="minimize">Minimize is true the sidebar will be minimized
        /// else expanded</param>
        private void ResetSidebarWidth(bool minimize)
        {
            // Slides the form by stepping Left. Collapsing moves right 2 pixels at a time up to
            // the edge strip, and expanding steps left by 10 until the form fits. Both then snap
            // to the exact final position and set SidebarHidden to match.
            int primaryDesktopRight = Screen.PrimaryScreen.Bounds.Right;
            int i;
            if (minimize)
            {
                // For example, with MinimumWidth 2 on a 1920-pixel screen, Left 1703 steps through
                // 1705, 1707 and so on to 1917, then the form snaps to 1918.
                for (i = this.Left; i <= primaryDesktopRight - MinimumWidth; i += 2)
                {
                    this.Left = i;
                }
                this.Left = Screen.PrimaryScreen.Bounds.Right - MinimumWidth;
                SidebarHidden = true;
            }
            else
            {
                // pnlMain stays hidden during the slide and is shown again once the form reaches
                // its final position.
                pnlMain.Visible = false;
                if (this.Left < Screen.PrimaryScreen.Bounds.Right)
                {
                    // The loop tests the form's current right edge, not i. For example, with Width
                    // 217 on a 1920-pixel screen, Left goes 1920, 1910 and so on down to 1700,
                    // where 1700 + 217 no longer exceeds 1920, and the snap below sets it to 1703.
                    for (i = Screen.PrimaryScreen.Bounds.Right; this.Left + this.Width > Screen.PrimaryScreen.Bounds.Width; i -= 10)
                    {
                        this.Left = i;
                    }
                }
                this.Left = Screen.PrimaryScreen.Bounds.Right - this.Width;
                pnlMain.Visible = true;
                SidebarHidden = false;
            }
        }
        //Close button event is used to close the sidebar
        /// <summary>
        /// Close button event to close the sidebar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing runs next, and it unregisters the appbar, saves settings and empties the
            // temp folder.
            this.Close();
        }
        /// <summary>
        /// This event resizes the sidebar width when user resize it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSidebar_ResizeEnd(object sender, EventArgs e)
        {
            // Runs after a user drag-resize. The condition is true unless the form is both docked
            // and hidden. The new width becomes OriginalFormWidth and is reserved through
            // ABSetPos, which also moves the window.
            if (Dockable == false || SidebarHidden == false)
            {
                // For example, dragging the form to 250 reserves 250 pixels, and the form ends 253
                // wide after the line below.
                OriginalFormWidth = this.Width;
                ABSetPos(this.Width, this.Height);
                //Adding 3 to width, as by default there are 3 pixels are being taken which will be invisible.
                this.Width = this.Width + 3;
            }
        }
        //WidgetBox_Collapsed event is to handle all minimize events for XPTaskBox control (Map, Graph, Table, Gallery, RSS, Facts, GoogleEarth).
        /// <summary>
        /// This event handles all the widget control's (Map, Graph, Table, Gallery, RSS, Facts, GoogleEarth) minimize events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WidgetBox_Collapsed(object sender, EventArgs e)
        {
            //Setting the sidebar setting properties when widgets are being collapsed.
            int serialNumber = 0;
            // One handler serves every box. It shrinks the content panel to the header height,
            // restores the plain header text kept in Tag, and records the collapsed state for the
            // box in SidebarSetting.
            if (sender != null)
            {
                XPTaskBoxSpecial widgetObj = (XPTaskBoxSpecial)sender;
                // Only the slot, RSS and gallery boxes have an RTLPanel as their first child. The
                // facts and earth boxes add a label first, so the exact-type test leaves their
                // contents untouched.
                if (widgetObj.Controls[0].GetType() == typeof(RTLPanel))
                {
                    RTLPanel pnlObj = (RTLPanel)widgetObj.Controls[0];
                    pnlObj.Height = 40;
                }
                // Tag holds the header text without a title, such as the localized MAP string, or
                // MAP followed by the title once a preview has been generated.
                if (widgetObj.Tag != null) widgetObj.HeaderText = widgetObj.Tag.ToString();
                // TryParse leaves 0 for the fixed boxes, whose names end in a letter. Those boxes
                // fall through to the name-equality branches, so the 0 is never used as an index.
                int.TryParse(widgetObj.Name.Substring(widgetObj.Name.Length - 1), out serialNumber);
                if (widgetObj.Name.Contains("MapWidget"))
                {
                    // The length check only keeps the index in range on the high side. For
                    // example, MapWidgetBox_3 clears IsMapWidgetExpanded[2].
                    if (serialNumber <= SidebarSetting.IsMapWidgetExpanded.Length) SidebarSetting.IsMapWidgetExpanded[serialNumber - 1] = false;
                }
                else if (widgetObj.Name.Contains("GraphWidget"))
                {
                    if (serialNumber <= SidebarSetting.IsGraphWidgetExpanded.Length) SidebarSetting.IsGraphWidgetExpanded[serialNumber - 1] = false;
                }
                else if (widgetObj.Name.Contains("TableWidget"))
                {
                    if (serialNumber <= SidebarSetting.IsTableWidgetExpanded.Length) SidebarSetting.IsTableWidgetExpanded[serialNumber - 1] = false;
                }
                else if (widgetObj.Name == GalleryWidgetBox.Name)
                {
                    SidebarSetting.IsGalleryExpanded = false;
                }
                else if (widgetObj.Name == RSSWidgetBox.Name)
                {
                    SidebarSetting.IsRSSWidgetExpanded = false;
                }
                else if (widgetObj.Name == xpTaskFactWidget.Name)
                {
                    SidebarSetting.IsFactsWidgetExpanded = false;
                }
                else if (widgetObj.Name == xpTaskGoogleEarthWidget.Name)
                {
                    SidebarSetting.IsGoogleEarthWidgetExpanded = false;
                }
            }
        }
        #endregion
        #region xpTaskBox specific functions used during loading of each widgets (MapWidget, GraphWidget, TableWidget, GalleryWidget, RSSWidget, FactsWidget and GoogleEarthWidget)
        /// <summary>
        /// This event handles expand events for XPTaskBox control (Map, Graph, Table, Gallery, RSS).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WidgetBox_Expanded(object sender, EventArgs e)
        {
            // Handles expansion for the slot, RSS and gallery boxes. It resizes the content panel,
            // loads the presentation on first expand, sets the header, and records the expanded
            // state for the box.
            int serialNumber = 0;
            if (sender != null)
            {
                // Casts without a type check, so every box wired to this handler must hold an
                // RTLPanel first. The facts and earth boxes use their own Expanded handlers.
                XPTaskBoxSpecial widgetObj = (XPTaskBoxSpecial)sender;
                RTLPanel pnlObj = (RTLPanel)widgetObj.Controls[0];
                // The content fills the box below a 40-pixel header. For example, a 210-pixel-high
                // box gives a 170-pixel-high panel.
                pnlObj.Height = widgetObj.Height - 40;
                pnlObj.Visible = true;

                if (widgetObj.Name.Contains("MapWidget"))
                {
                    // The preview control is the panel's first child, as LoadMapWidget builds it.
                    MapPreviewControl mapControl = (MapPreviewControl)widgetObj.Controls[0].Controls[0];
                    // LoadMapObject does nothing once the control holds a Map, so only the first
                    // expand loads the presentation.
                    LoadMapObject(mapControl);
                    widgetObj.HeaderText = DILanguage.GetLanguageString("MAP");

                    #region Setting sidebar properties
                    serialNumber = int.Parse(widgetObj.Name.Substring(widgetObj.Name.Length - 1));
                    if (serialNumber <= SidebarSetting.IsMapWidgetExpanded.Length) SidebarSetting.IsMapWidgetExpanded[serialNumber - 1] = true;
                    #endregion
                }
                else if (widgetObj.Name.Contains("GraphWidget"))
                {
                    GraphPreviewControl graphControl = (GraphPreviewControl)widgetObj.Controls[0].Controls[0];
                    LoadGraphObject(graphControl);
                    widgetObj.HeaderText = DILanguage.GetLanguageString("GRAPH");

                    #region Setting sidebar properties
                    serialNumber = int.Parse(widgetObj.Name.Substring(widgetObj.Name.Length - 1));
                    if (serialNumber <= SidebarSetting.IsGraphWidgetExpanded.Length) SidebarSetting.IsGraphWidgetExpanded[serialNumber - 1] = true;
                    #endregion
                }
                else if (widgetObj.Name.Contains("TableWidget"))
                {
                    TablePreviewControl tableControl = (TablePreviewControl)widgetObj.Controls[0].Controls[0];
                    LoadTableObject(tableControl);
                    widgetObj.HeaderText = DILanguage.GetLanguageString("TABLE");

                    #region Setting sidebar properties
                    serialNumber = int.Parse(widgetObj.Name.Substring(widgetObj.Name.Length - 1));
                    if (serialNumber <= SidebarSetting.IsTableWidgetExpanded.Length) SidebarSetting.IsTableWidgetExpanded[serialNumber - 1] = true;
                    #endregion
                }
                else if (widgetObj.Name == RSSWidgetBox.Name)
                {
                    // 210 is the expanded height of the RSS box. The designer starts it at 40.
                    RSSWidgetBox.Height = 210;
                    // Feeds are fetched on a low-priority thread only when they are not loaded
                    // yet and no earlier fetch is still running. The cursor changes back right
                    // away, because Start does not wait for the thread.
                    if (!rssReaderControl1.IsRSSLoaded && (ThreadLoadRSS == null || !ThreadLoadRSS.IsAlive))
                    {
                        RSSWidgetBox.Cursor = Cursors.WaitCursor;
                        ThreadLoadRSS = new Thread(new ThreadStart(LoadRssWidget));
                        ThreadLoadRSS.Priority = ThreadPriority.Lowest;
                        ThreadLoadRSS.Start();
                        RSSWidgetBox.Cursor = Cursors.Default;
                    }
                    SidebarSetting.IsRSSWidgetExpanded = true;

                    // The RSS panel is brought to the front of the box's controls, so it is drawn
                    // above any sibling inside the box.
                    pnlRSS.BringToFront();
                    rssReaderControl1.Visible = pnlRSS.Visible = true;
                }
                else if (widgetObj.Name == GalleryWidgetBox.Name)
                {
                    GalleryWidgetBox.Height = 210;
                    SidebarSetting.IsGalleryExpanded = true;
                }
            }
        }

        /// <summary>
        /// This runs on the worker thread started from WidgetBox_Expanded. The reader control
        /// passes its own work to the UI thread, and the panels are shown on the UI thread.
        /// </summary>
        private void LoadRssWidget()
        {
            // Runs on the worker thread. It clears and then loads the feeds, passing false where
            // ReLoadWidgets passes true.
            rssReaderControl1.ClearRSS();
            rssReaderControl1.RSSReaderControl_Load(RSSFolder, SidebarSetting.RSSFeedsURL, false);
            this.Invoke(new MethodInvoker(delegate { rssReaderControl1.Visible = pnlRSS.Visible = true; }));
        }

        #region RSS Control events - DIRSSReaderControl Controls has item clicked and feed added features.
        /// <summary>
        /// RSS Control event - DIRSSReaderControl Controls has item clicked feature.
        /// </summary>
        /// <param name="rssItem">RSS item object</param>
        /// <param name="RSSFeedURL">URL of the RSS</param>
        /// <param name="RSSFeedName">Name of the RSS</param>
        private void rssReaderControl1_RSSItemClicked(RssItem rssItem, string RSSFeedURL, string RSSFeedName)
        {
            string queryString = string.Empty;
            int top = 0;
            // Only one popup is allowed at a time, because PopupOpened blocks a second one. Items
            // without a title open nothing.
            if (!string.IsNullOrEmpty(rssItem.Title) && !frmPopup.PopupOpened)
            {
                queryString = "title=" + rssItem.Title;
                queryString += "&description=" + rssItem.Description;
                queryString += "&link=" + rssItem.Link;
                queryString += "&Thumbnail=" + rssItem.Thumbnail;
                queryString += "&PubDate=" + rssItem.pubDate;
                frmPopup frmpopup = new frmPopup(Path.Combine(RSSFolder, "NewsItem.htm"), queryString, RSSFeedName);
                top = RSSWidgetBox.Top;
                // Keeps the popup's bottom within the sidebar's bottom. For example, box top 700,
                // popup height 300 and form bottom 888 give 700 - (1000 - 888) = 588.
                if (top + frmpopup.Height > this.Bottom)
                {
                    top = top - ((top + frmpopup.Height) - this.Bottom);
                }
                // Places the popup to the left of the sidebar, with its right edge one pixel past
                // the sidebar's Left.
                frmpopup.CustomLocation = new Point((this.Left - (frmpopup.Width - 1)), top);
                // This popup is modal, while the map, graph, table, facts and earth popups use
                // Show.
                frmpopup.ShowDialog();
            }
        }
        /// <summary>
        /// RSS Control event - DIRSSReaderControl Controls has feed added feature.
        /// </summary>
        /// <param name="feedURL">URL of the RSS</param>
        /// <param name="feedName">Name of the RSS</param>
        private void rssReaderControl1_RSSFeedAdded(string feedURL, string feedName)
        {
            // Both the URL and the name must be present. The feed list is saved right away instead
            // of waiting for Closing.
            if (!string.IsNullOrEmpty(feedURL) && !string.IsNullOrEmpty(feedName))
            {
                // A null feed list gets no entry, but the settings are still saved.
                if (SidebarSetting.RSSFeedsURL != null) SidebarSetting.RSSFeedsURL.Add(new RSSFeedsInfo(feedURL, feedName));
                SidebarSetting.Save();
            }
        }
        #endregion
        /// <summary>
        /// To load MapPreviewControl
        /// </summary>
        /// <param name="mapPresentationFilePath">Map presentation file path.</param>
        /// <param name="MapSerialNumber">Serial number of the map widget.</param>
        private void LoadMapWidget(string mapPresentationFilePath, int MapSerialNumber)
        {
            // Builds a map box for one slot as a box containing an RTLPanel containing a
            // MapPreviewControl. The Parent.Parent casts in the map handlers depend on this
            // nesting. Nothing is built when the path is empty or the file is gone.
            MapPreviewControl mapPreviewControl1 = null;
            RTLPanel MappnlMap = null;
            XPTaskBoxSpecial MapWidgetBox = null;
            string imgPath = string.Empty;
            string currentSkinFolderPath = Path.Combine(SidebarStartupFolder, "Skins", SidebarSetting.CurrentSkin);
            if (!string.IsNullOrEmpty(mapPresentationFilePath))
            {
                if (File.Exists(mapPresentationFilePath))
                {
                    mapPreviewControl1 = new GaltaRio.UC.DI_UCMapPreviewControl.MapPreviewControl();
                    MappnlMap = new RTLPanel();
                    MapWidgetBox = new XPTaskBoxSpecial();
                    MappnlMap.Controls.Add(mapPreviewControl1);
                    MapWidgetBox.Controls.Add(MappnlMap);
                    //
                    // MapWidgetBox
                    //
                    MapWidgetBox.BackColor = Color.Transparent;
                    MapWidgetBox.SendToBack();
                    MapWidgetBox.Dock = DockStyle.Top;
                    // The trailing slot digit is parsed back by the expand, collapse, preview and
                    // reload code.
                    MapWidgetBox.Name = "MapWidgetBox_" + MapSerialNumber;
                    MapWidgetBox.Padding = new Padding(1);
                    MapWidgetBox.Size = new Size(193, 210);
                    MapWidgetBox.TabIndex = 4;
                    MapWidgetBox.ThemeFormat.BodyColor = Color.Transparent;
                    MapWidgetBox.ThemeFormat.BodyFont = new Font("Tahoma", 8F);
                    MapWidgetBox.ThemeFormat.BodyTextColor = Color.FromArgb(33, 93, 198);
                    MapWidgetBox.ThemeFormat.BorderColor = Color.White;
                    imgPath = Path.Combine(currentSkinFolderPath, WIDGETDOWN_IMAGE_FILENAME);
                    if (File.Exists(imgPath)) MapWidgetBox.ThemeFormat.ChevronDown = (Bitmap)Image.FromFile(imgPath);
                    imgPath = Path.Combine(currentSkinFolderPath, WIDGETDOWN_HIGHLIGHT_IMAGE_FILENAME);
                    if (File.Exists(imgPath)) MapWidgetBox.ThemeFormat.ChevronDownHighlight = (Bitmap)Image.FromFile(imgPath);
                    imgPath = Path.Combine(currentSkinFolderPath, WIDGETUP_IMAGE_FILENAME);
                    if (File.Exists(imgPath)) MapWidgetBox.ThemeFormat.ChevronUp = (Bitmap)Image.FromFile(imgPath);
                    imgPath = Path.Combine(currentSkinFolderPath, WIDGETUP_HIGHLIGHT_IMAGE_FILENAME);
                    if (File.Exists(imgPath)) MapWidgetBox.ThemeFormat.ChevronUpHighlight = (Bitmap)Image.FromFile(imgPath);
                    MapWidgetBox.ThemeFormat.HeaderFont = new Font("Tahoma", 8F, FontStyle.Bold);
                    MapWidgetBox.ThemeFormat.HeaderTextHighlightColor = Color.Gray;
                    // SkinsColors is null only when ApplySkins never found the skin folder, and
                    // then fixed default header colours are used.
                    if (SkinsColors != null)
                    {
                        MapWidgetBox.ThemeFormat.HeaderTextColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderTextColor);
                        MapWidgetBox.ThemeFormat.LeftHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient1);
                        MapWidgetBox.ThemeFormat.RightHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient2);
                    }
                    else
                    {
                        MapWidgetBox.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
                        MapWidgetBox.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
                        MapWidgetBox.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(208, 208, 208);
                    }
                    // 
                    // pnlMap
                    // 
                    MappnlMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    MappnlMap.BackColor = Color.Transparent;
                    MappnlMap.Location = new Point(0, 40);
                    MappnlMap.Name = "pnlMap_" + MapSerialNumber;
                    MappnlMap.Size = new Size(195, 169);
                    MappnlMap.MouseLeave += new EventHandler(frmSidebar_MouseLeave);
                    MappnlMap.MouseMove += new MouseEventHandler(frmSidebar_MouseMove);
                    //
                    // mapPreviewControl1
                    //
                    mapPreviewControl1.Dock = DockStyle.Fill;
                    mapPreviewControl1.BackColor = Color.Transparent;
                    mapPreviewControl1.Location = new System.Drawing.Point(0, 1);
                    mapPreviewControl1.MaskFolderPath = null;
                    mapPreviewControl1.Name = "mapPreviewControl_" + MapSerialNumber;
                    mapPreviewControl1.Size = new System.Drawing.Size(195, 162);
                    mapPreviewControl1.PreviewGenerated += new GaltaRio.UC.Common.PreviewGeneratedDelegate(mapPreviewControl1_MapPreviewGenerated);
                    mapPreviewControl1.Clicked += new GaltaRio.UC.DI_UCMapPreviewControl.ClickedDelegate(mapPreviewControl1_Clicked);
                    mapPreviewControl1.FullModeClicked += new GaltaRio.UC.DI_UCMapPreviewControl.ClickedDelegate(mapPreviewControl1_Clicked);
                    mapPreviewControl1.ToolbarClicked += new GaltaRio.UC.DI_UCMapPreviewControl.ToolbarClickedDelegate(mapPreviewControl1_ToolbarClicked);
                    mapPreviewControl1.DisplaySaveButton = false;
                    mapPreviewControl1.AutoHideToolbar = true;
                    mapPreviewControl1.Tag = mapPresentationFilePath;
                    // A slot without a saved title is treated as new and made visible.
                    if (string.IsNullOrEmpty(SidebarSetting.MapPresentationTitles[MapSerialNumber - 1])) SidebarSetting.MapVisibility[MapSerialNumber - 1] = 1;
                    // An expanded slot needs a cached preview image. Without one the box starts
                    // collapsed, and the map loads when the user expands it.
                    if (SidebarSetting.IsMapWidgetExpanded[MapSerialNumber - 1])
                    {
                        // The preview image is copied to a unique temp name based on ticks and the
                        // slot. The control then reads the copy, and the copy is deleted when the
                        // temp folder is cleared on close.
                        string tempPreviewPath = Path.Combine(TempFolder, DateTime.Now.Ticks.ToString() + "_" + MapSerialNumber + ".png");
                        // Preview.png is read from the presentation's own folder, where the map
                        // preview handler writes it.
                        string actualPreviewpath = Path.Combine(Path.GetDirectoryName(mapPresentationFilePath), PREVIEW_IMAGE_NAME + ".png");
                        try
                        {
                            // A missing source makes Copy throw. The catch leaves no temp file, so
                            // the check below collapses the box.
                            File.Copy(actualPreviewpath, tempPreviewPath, true);
                        }
                        catch { }
                        if (File.Exists(tempPreviewPath))
                            mapPreviewControl1.PreviewImageFilePath = tempPreviewPath;
                        else
                            MapWidgetBox.IsExpanded = false;
                    }
                    else
                    {
                        MapWidgetBox.IsExpanded = false;
                    }
                    // The expand and collapse handlers are attached after IsExpanded is set, so
                    // starting collapsed does not record a collapsed state.
                    MapWidgetBox.Expanded += new XPTaskBox.ExpandedHandler(WidgetBox_Expanded);
                    MapWidgetBox.Collapsed += new XPTaskBox.CollapsedHandler(WidgetBox_Collapsed);
                    // Tag and HeaderText start as the same localized string. The preview handler
                    // later puts the titled form in Tag, and collapsing copies Tag back into the
                    // header.
                    MapWidgetBox.Tag = MapWidgetBox.HeaderText = DILanguage.GetLanguageString("MAP");

                    //Setting default title for map presentation
                    if (SidebarSetting.MapPresentationTitles.Count >= MapSerialNumber)
                    {
                        if (string.IsNullOrEmpty(SidebarSetting.MapPresentationTitles[MapSerialNumber - 1])) SidebarSetting.MapPresentationTitles[MapSerialNumber - 1] = Path.GetFileNameWithoutExtension(mapPresentationFilePath);
                    }
                    // The box becomes visible in the sidebar once it is added to pnlMain.
                    pnlMain.Controls.Add(MapWidgetBox);
                }
            }
        }

        /// <summary>
        /// Loads  Map presentation object from the file path held in the control's tag
        /// </summary>
        /// <param name="mapPreviewControl">Map preview control</param>
        private void LoadMapObject(MapPreviewControl mapPreviewControl)
        {
            string mapPresentationText = string.Empty, prFilePath = string.Empty;
            // Runs only while the control has no Map. The presentation text is read from the file
            // path kept in Tag, and a read failure leaves the text empty, so nothing is loaded.
            if (mapPreviewControl.Map == null)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(mapPreviewControl.Tag)))
                {
                    try
                    {
                        prFilePath = mapPreviewControl.Tag.ToString();
                        mapPresentationText = GaltaRio.Lib.DI_LibBAL.UI.Presentations.Presentation.GetSerializedPresentationText(prFilePath, Presentation.PresentationType.Map);
                    }
                    catch { }
                    if (!string.IsNullOrEmpty(mapPresentationText))
                    {
                        // The control is pointed at the temp folder, then the loader image is
                        // shown, and then the serialized map is applied.
                        mapPreviewControl.LoadMapPreviewControl(TempFolder, "", "", "");
                        mapPreviewControl.ShowLoaderImage();
                        mapPreviewControl.SetMapPreview(mapPresentationText);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a 650 by 600 popup beside the sidebar once the Map exists. Before that, a click
        /// starts loading the map instead.
        /// </summary>
        private void mapPreviewControl1_Clicked(object sender)
        {
            if (sender != null)
            {
                MapPreviewControl objMap = (MapPreviewControl)sender;
                if (objMap != null)
                {
                    if (objMap.Map != null)
                    {
                        if (!frmPopup.PopupOpened)
                        {
                            frmPopup frmpopup = new frmPopup(objMap.Map);
                            frmpopup.Size = new Size(650, 600);
                            // The popup's top lines up with the widget box, two parents above the
                            // preview control.
                            frmpopup.CustomLocation = new Point((this.Left - (frmpopup.Width - 1)), objMap.Parent.Parent.Top);
                            if (objMap.Tag != null)
                            {
                                frmpopup.PresentationFilePath = objMap.Tag.ToString();
                            }
                            frmpopup.Show();
                        }
                    }
                    else
                        LoadMapObject(objMap);
                }
            }
        }
        #endregion

        /// <summary>
        /// MouseClick event for WidgetBox, to hide and bring visibility of all widget controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WidgetBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Shows a fixed box's content again when the settings say the box is expanded. The
            // slot boxes are not wired to this handler.
            if (sender != null)
            {
                XPTaskBoxSpecial widgetBoxObj = (XPTaskBoxSpecial)sender;
                if (widgetBoxObj.Name == GalleryWidgetBox.Name)
                {
                    if (SidebarSetting.IsGalleryExpanded)
                    {
                        GalleryPreviewControl1.Visible = pnlGallery.Visible = true;
                    }
                }
                else if (widgetBoxObj.Name == RSSWidgetBox.Name)
                {
                    if (SidebarSetting.IsRSSWidgetExpanded) rssReaderControl1.Visible = true;
                }
                else if (widgetBoxObj.Name == xpTaskFactWidget.Name)
                {
                    if (SidebarSetting.IsFactsWidgetExpanded)
                    {
                        webBrowserFacts.Visible = true;
                        lblMoreFacts.Visible = true;
                    }
                }
                else if (widgetBoxObj.Name == xpTaskGoogleEarthWidget.Name)
                {
                    if (SidebarSetting.IsGoogleEarthWidgetExpanded)
                    {
                        webBrowserGoogleEarth.Visible = true;
                        lblGEarthMore.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// A toolbar click loads the presentation on demand when it has not been loaded yet.
        /// </summary>
        private void mapPreviewControl1_ToolbarClicked(object sender)
        {
            MapPreviewControl mapPreviewObj = (MapPreviewControl)sender;
            if (mapPreviewObj != null)
            {
                if (mapPreviewObj.Map == null)
                {
                    LoadMapObject(mapPreviewObj);
                }
            }
        }

        /// <summary>
        /// Runs after a map preview is built. It stores the map title in the box's Tag and in the
        /// slot's saved title, and writes Preview.png beside the presentation the first time, which
        /// lets LoadMapWidget start that box expanded from then on.
        /// </summary>
        private void mapPreviewControl1_MapPreviewGenerated(object sender)
        {
            MapPreviewControl mapObj = null;
            XPTaskBoxSpecial widgetObj = null;
            string prpath = string.Empty;
            int winIdNumber = -1;
            if (sender != null)
            {
                mapObj = (MapPreviewControl)sender;
                widgetObj = (XPTaskBoxSpecial)mapObj.Parent.Parent;
                prpath = mapObj.Tag.ToString();
                if (mapObj.Map != null)
                {
                    widgetObj.Tag = DILanguage.GetLanguageString("MAP") + " - " + mapObj.Title;
                    // For example, MapWidgetBox_4 gives 4 and updates MapPresentationTitles[3].
                    if (int.TryParse(widgetObj.Name.Substring(widgetObj.Name.Length - 1), out winIdNumber))
                    {
                        SidebarSetting.MapPresentationTitles[winIdNumber - 1] = mapObj.Title;
                    }
                    //Saving the preview image beside the presentation if not already there
                    if (!File.Exists(Path.Combine(Path.GetDirectoryName(prpath), (PREVIEW_IMAGE_NAME + ".png"))))
                    {
                        // The image is written only when none exists, so an existing Preview.png
                        // is never replaced here.
                        mapObj.Map.GetMapImage(Path.GetDirectoryName(prpath), PREVIEW_IMAGE_NAME, "png");
                    }
                }
            }
        }

        /// <summary>
        /// To load GraphPreviewControl
        /// </summary>
        /// <param name="presentationFilePath">Graph presentation file path.</param>
        /// <param name="GraphSerialNumber">Serial number of the graph widget.</param>
        private void LoadGraphWidget(string presentationFilePath, int GraphSerialNumber)
        {
            // Same box, panel and preview nesting as the map loader. It builds a box even when the
            // file is missing, and for expanded slots it points the control at Preview.png in the
            // presentation folder rather than a temp copy. Errors go to ExceptionFacade.
            GraphPreviewControl graphPreviewControl1 = null;
            RTLPanel GraphpnlGraph = null;
            XPTaskBoxSpecial GraphWidgetBox = null;
            string imgPath = string.Empty;
            string currentSkinFolderPath = Path.Combine(SidebarStartupFolder, "Skins", SidebarSetting.CurrentSkin);
            try
            {
                graphPreviewControl1 = new GaltaRio.UC.DI_UCGraphPreviewControl.GraphPreviewControl();
                GraphpnlGraph = new RTLPanel();
                GraphWidgetBox = new XPTaskBoxSpecial();
                GraphpnlGraph.Controls.Add(graphPreviewControl1);
                GraphWidgetBox.Controls.Add(GraphpnlGraph);
                //
                // GraphWidgetBox
                //
                GraphWidgetBox.BackColor = Color.Transparent;
                GraphWidgetBox.Dock = DockStyle.Top;
                GraphWidgetBox.Name = "GraphWidgetBox_" + GraphSerialNumber;
                GraphWidgetBox.Padding = new Padding(1);
                GraphWidgetBox.Size = new Size(193, 210);
                GraphWidgetBox.TabIndex = 4;
                GraphWidgetBox.ThemeFormat.BodyColor = Color.Transparent;
                GraphWidgetBox.ThemeFormat.BodyFont = new Font("Tahoma", 8F);
                GraphWidgetBox.ThemeFormat.BodyTextColor = Color.FromArgb(33, 93, 198);
                GraphWidgetBox.ThemeFormat.BorderColor = Color.White;
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETDOWN_IMAGE_FILENAME);
                if (File.Exists(imgPath)) GraphWidgetBox.ThemeFormat.ChevronDown = (Bitmap)Image.FromFile(imgPath);
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETDOWN_HIGHLIGHT_IMAGE_FILENAME);
                if (File.Exists(imgPath)) GraphWidgetBox.ThemeFormat.ChevronDownHighlight = (Bitmap)Image.FromFile(imgPath);
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETUP_IMAGE_FILENAME);
                if (File.Exists(imgPath)) GraphWidgetBox.ThemeFormat.ChevronUp = (Bitmap)Image.FromFile(imgPath);
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETUP_HIGHLIGHT_IMAGE_FILENAME);
                if (File.Exists(imgPath)) GraphWidgetBox.ThemeFormat.ChevronUpHighlight = (Bitmap)Image.FromFile(imgPath);
                GraphWidgetBox.ThemeFormat.HeaderFont = new Font("Tahoma", 8F, FontStyle.Bold);
                GraphWidgetBox.ThemeFormat.HeaderTextHighlightColor = Color.Gray;
                if (SkinsColors != null)
                {
                    GraphWidgetBox.ThemeFormat.HeaderTextColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderTextColor);
                    GraphWidgetBox.ThemeFormat.LeftHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient1);
                    GraphWidgetBox.ThemeFormat.RightHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient2);
                }
                else
                {
                    GraphWidgetBox.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
                    GraphWidgetBox.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
                    GraphWidgetBox.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(208, 208, 208);
                }
                // 
                // pnlGraph
                // 
                GraphpnlGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                GraphpnlGraph.BackColor = Color.Transparent;
                GraphpnlGraph.Location = new Point(0, 40);
                GraphpnlGraph.Name = "pnlGraph_" + GraphSerialNumber;
                GraphpnlGraph.Size = new Size(195, 169);
                GraphpnlGraph.MouseLeave += new EventHandler(frmSidebar_MouseLeave);
                GraphpnlGraph.MouseMove += new MouseEventHandler(frmSidebar_MouseMove);
                // 
                // graphPreviewControl1
                //
                graphPreviewControl1.Dock = DockStyle.Fill;
                graphPreviewControl1.BackColor = Color.Transparent;
                graphPreviewControl1.Location = new Point(0, 1);
                graphPreviewControl1.Name = "GraphPreviewControl_" + GraphSerialNumber;
                graphPreviewControl1.Size = new Size(195, 162);
                graphPreviewControl1.FullMode_Clicked += new GaltaRio.UC.DI_UCGraphPreviewControl.ClickedDelegate(GraphPreviewControl1_Clicked);
                graphPreviewControl1.Clicked += new GaltaRio.UC.DI_UCGraphPreviewControl.ClickedDelegate(GraphPreviewControl1_Clicked);
                graphPreviewControl1.PreviewGenerated += new GaltaRio.UC.Common.PreviewGeneratedDelegate(GraphPreviewControl1_PreviewGenerated);
                graphPreviewControl1.DisplaySaveButton = false;
                graphPreviewControl1.TemplateFilePath = GraphTemplatePath;

                // A slot without a saved title is treated as new and made visible, as in the map
                // loader.
                if (string.IsNullOrEmpty(SidebarSetting.GraphPresentationTitles[GraphSerialNumber - 1])) SidebarSetting.GraphVisibility[GraphSerialNumber - 1] = 1;
                // Without an existing preview image the box starts collapsed, so the graph is
                // loaded only when the user expands it.
                if (SidebarSetting.IsGraphWidgetExpanded[GraphSerialNumber - 1])
                {
                    //Setting preview image file path
                    string tempPreviewPath = Path.Combine(Path.GetDirectoryName(presentationFilePath), (PREVIEW_IMAGE_NAME + ".png"));
                    if (File.Exists(tempPreviewPath))
                        graphPreviewControl1.PreviewImageFilePath = tempPreviewPath;
                    else
                        GraphWidgetBox.IsExpanded = false;
                }
                else
                {
                    GraphWidgetBox.IsExpanded = false;
                }
                //Handling graph control expanded event
                GraphWidgetBox.Expanded += new XPTaskBox.ExpandedHandler(WidgetBox_Expanded);
                GraphWidgetBox.Collapsed += new XPTaskBox.CollapsedHandler(WidgetBox_Collapsed);
                // The control is loaded with the temp folder and the box's own size, 193 by 210.
                graphPreviewControl1.LoadGraphPreviewControl(TempFolder, true, 5000, string.Empty, string.Empty, GraphWidgetBox.Size, false);
                // Tag carries the presentation path, which LoadGraphObject, the preview handler
                // and the click handler read back.
                graphPreviewControl1.Tag = presentationFilePath;
                GraphWidgetBox.Tag = (GraphWidgetBox.HeaderText = DILanguage.GetLanguageString("GRAPH"));
                //Setting default title for graph presentation
                if (SidebarSetting.GraphPresentationTitles.Count >= GraphSerialNumber)
                {
                    if (string.IsNullOrEmpty(SidebarSetting.GraphPresentationTitles[GraphSerialNumber - 1])) SidebarSetting.GraphPresentationTitles[GraphSerialNumber - 1] = Path.GetFileNameWithoutExtension(presentationFilePath);
                }
                pnlMain.Controls.Add(GraphWidgetBox);
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
        }

        /// <summary>
        /// Loads  Graph presentation object from the file path held in the control's tag
        /// </summary>
        /// <param name="graphPreviewControl">Graph preview control</param>
        private void LoadGraphObject(GraphPreviewControl graphPreviewControl)
        {
            // SetGraphPreview runs only while GraphPresentation is null, so repeated expands do
            // not reload the graph.
            if (graphPreviewControl.GraphPresentation == null)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(graphPreviewControl.Tag)))
                {
                    graphPreviewControl.ShowLoaderImage();
                    graphPreviewControl.SetGraphPreview(graphPreviewControl.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Records the graph title in the box Tag and in the slot's saved title, and points the
        /// control at the Preview.png beside the presentation. Unlike the map handler, it does not
        /// write that image.
        /// </summary>
        private void GraphPreviewControl1_PreviewGenerated(object sender)
        {
            GraphPreviewControl graphObj = null;
            XPTaskBoxSpecial widgetObj = null;
            string prpath = string.Empty, previewpath = string.Empty;
            int winIdNumber = -1;
            if (sender != null)
            {
                graphObj = (GraphPreviewControl)sender;
                widgetObj = (XPTaskBoxSpecial)graphObj.Parent.Parent;
                prpath = graphObj.Tag.ToString();
                if (graphObj.GraphPresentation != null)
                {
                    widgetObj.Tag = DILanguage.GetLanguageString("GRAPH") + " - " + graphObj.Title;
                    if (int.TryParse(widgetObj.Name.Substring(widgetObj.Name.Length - 1), out winIdNumber))
                    {
                        SidebarSetting.GraphPresentationTitles[winIdNumber - 1] = graphObj.Title;
                    }
                    previewpath = Path.Combine(Path.GetDirectoryName(prpath), (PREVIEW_IMAGE_NAME + ".png"));
                    // The preview image path is reset to the presentation's folder whether or not
                    // the file exists yet.
                    graphObj.PreviewImageFilePath = previewpath;
                    graphObj.DisplaySaveButton = false;
                }
            }
        }

        /// <summary>
        /// Opens the graph popup with the temp folder and the template path once the presentation
        /// is loaded. Otherwise the click starts loading it.
        /// </summary>
        private void GraphPreviewControl1_Clicked(object sender)
        {
            if (sender != null)
            {
                GraphPreviewControl objGraph = (GraphPreviewControl)sender;
                if (objGraph != null)
                {
                    if (objGraph.GraphPresentation != null)
                    {
                        if (!frmPopup.PopupOpened)
                        {
                            frmPopup frmpopup = new frmPopup(objGraph.GraphPresentation, TempFolder, GraphTemplatePath);
                            frmpopup.Size = new Size(650, 600);
                            frmpopup.CustomLocation = new Point((this.Left - (frmpopup.Width - 1)), objGraph.Parent.Parent.Top);
                            if (objGraph.Tag != null)
                            {
                                frmpopup.PresentationFilePath = objGraph.Tag.ToString();
                            }
                            frmpopup.Show();
                        }
                    }
                    else
                        LoadGraphObject(objGraph);
                }
            }
        }

        /// <summary>
        /// This method deletes all files from passed folderPath
        /// </summary>
        /// <param name="folderPath">Path of the folder whose files are deleted</param>
        private void ClearFolder(string folderPath)
        {
            // Any failure, such as a locked file, stops the loop at that file and leaves the
            // remaining files in place.
            try
            {
                if (Directory.Exists(folderPath))
                {
                    string[] fileNames = Directory.GetFiles(folderPath);
                    foreach (string fileName in fileNames)
                    {
                        File.Delete(fileName);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// To load TablePreviewControl
        /// </summary>
        /// <param name="presentationFilePath">Table presentation file path.</param>
        /// <param name="TableSerialNumber">Serial number of the table widget.</param>
        private void LoadTableWidget(string presentationFilePath, int TableSerialNumber)
        {
            // Same layout as the graph loader. An expanded slot previews straight from the
            // presentation file instead of an image, and the box starts collapsed when that file
            // is missing.
            TablePreviewControl tablePreviewControl1 = null;
            RTLPanel TablepnlTable = null;
            XPTaskBoxSpecial TableWidgetBox = null;
            string imgPath = string.Empty;
            string currentSkinFolderPath = Path.Combine(SidebarStartupFolder, "Skins", SidebarSetting.CurrentSkin);
            try
            {
                tablePreviewControl1 = new GaltaRio.UC.DI_UCTablePreviewControl.TablePreviewControl();
                TablepnlTable = new RTLPanel();
                TableWidgetBox = new XPTaskBoxSpecial();
                TablepnlTable.Controls.Add(tablePreviewControl1);
                TableWidgetBox.Controls.Add(TablepnlTable);
                //
                // TableWidgetBox
                //
                TableWidgetBox.BackColor = Color.Transparent;
                TableWidgetBox.Dock = DockStyle.Top;
                TableWidgetBox.Name = "TableWidgetBox_" + TableSerialNumber;
                TableWidgetBox.Padding = new Padding(1);
                TableWidgetBox.Size = new Size(193, 210);
                TableWidgetBox.TabIndex = 4;
                TableWidgetBox.ThemeFormat.BodyColor = Color.Transparent;
                TableWidgetBox.ThemeFormat.BodyFont = new Font("Tahoma", 8F);
                TableWidgetBox.ThemeFormat.BodyTextColor = Color.FromArgb(33, 93, 198);
                TableWidgetBox.ThemeFormat.BorderColor = Color.White;
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETDOWN_IMAGE_FILENAME);
                if (File.Exists(imgPath)) TableWidgetBox.ThemeFormat.ChevronDown = (Bitmap)Image.FromFile(imgPath);
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETDOWN_HIGHLIGHT_IMAGE_FILENAME);
                if (File.Exists(imgPath)) TableWidgetBox.ThemeFormat.ChevronDownHighlight = (Bitmap)Image.FromFile(imgPath);
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETUP_IMAGE_FILENAME);
                if (File.Exists(imgPath)) TableWidgetBox.ThemeFormat.ChevronUp = (Bitmap)Image.FromFile(imgPath);
                imgPath = Path.Combine(currentSkinFolderPath, WIDGETUP_HIGHLIGHT_IMAGE_FILENAME);
                if (File.Exists(imgPath)) TableWidgetBox.ThemeFormat.ChevronUpHighlight = (Bitmap)Image.FromFile(imgPath);
                TableWidgetBox.ThemeFormat.HeaderFont = new Font("Tahoma", 8F, FontStyle.Bold);
                TableWidgetBox.ThemeFormat.HeaderTextHighlightColor = Color.Gray;
                if (SkinsColors != null)
                {
                    TableWidgetBox.ThemeFormat.HeaderTextColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderTextColor);
                    TableWidgetBox.ThemeFormat.LeftHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient1);
                    TableWidgetBox.ThemeFormat.RightHeaderColor = ColorTranslator.FromHtml(SkinsColors.WidgetSetting.HeaderGradient2);
                }
                else
                {
                    TableWidgetBox.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
                    TableWidgetBox.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
                    TableWidgetBox.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(208, 208, 208);
                }
                // 
                // pnlTable
                // 
                TablepnlTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                TablepnlTable.BackColor = Color.Transparent;
                TablepnlTable.Location = new Point(0, 40);
                TablepnlTable.Name = "pnlTable_" + TableSerialNumber;
                TablepnlTable.Size = new Size(195, 169);
                TablepnlTable.MouseLeave += new EventHandler(frmSidebar_MouseLeave);
                TablepnlTable.MouseMove += new MouseEventHandler(frmSidebar_MouseMove);
                // 
                // tablePreviewControl1
                //
                tablePreviewControl1.Dock = DockStyle.Fill;
                tablePreviewControl1.BackColor = Color.Transparent;
                tablePreviewControl1.Location = new Point(0, 1);
                tablePreviewControl1.Name = "TablePreviewControl_" + TableSerialNumber;
                tablePreviewControl1.Size = new Size(195, 162);
                tablePreviewControl1.FullMode_Clicked += new GaltaRio.UC.DI_UCTablePreviewControl.ClickedDelegate(TablePreviewControl1_Clicked);
                tablePreviewControl1.Clicked += new GaltaRio.UC.DI_UCTablePreviewControl.ClickedDelegate(TablePreviewControl1_Clicked);
                tablePreviewControl1.PreviewGenerated += new GaltaRio.UC.Common.PreviewGeneratedDelegate(TablePreviewControl1_PreviewGenerated);
                tablePreviewControl1.DisplaySaveButton = false;

                if (string.IsNullOrEmpty(SidebarSetting.TablePresentationTitles[TableSerialNumber - 1])) SidebarSetting.TableVisibility[TableSerialNumber - 1] = 1;
                // The expanded flag comes from the saved settings for this slot, indexed from 0.
                if (SidebarSetting.IsTableWidgetExpanded[TableSerialNumber - 1])
                {
                    if (File.Exists(presentationFilePath))
                        tablePreviewControl1.PreviewTablePresentation = presentationFilePath;
                    else
                        TableWidgetBox.IsExpanded = false;
                }
                else
                {
                    TableWidgetBox.IsExpanded = false;
                }
                //Handling table control expanded event
                TableWidgetBox.Expanded += new XPTaskBox.ExpandedHandler(WidgetBox_Expanded);
                TableWidgetBox.Collapsed += new XPTaskBox.CollapsedHandler(WidgetBox_Collapsed);
                // Sized from the preview control's own 195 by 162 size, whereas the graph loader
                // passes the box size.
                tablePreviewControl1.LoadTablePreviewControl(TempFolder, true, 5000, string.Empty, tablePreviewControl1.Size);
                tablePreviewControl1.Tag = presentationFilePath;
                TableWidgetBox.Tag = (TableWidgetBox.HeaderText = DILanguage.GetLanguageString("TABLE"));
                //Setting default title for table presentation
                if (SidebarSetting.TablePresentationTitles.Count >= TableSerialNumber)
                {
                    if (string.IsNullOrEmpty(SidebarSetting.TablePresentationTitles[TableSerialNumber - 1])) SidebarSetting.TablePresentationTitles[TableSerialNumber - 1] = Path.GetFileNameWithoutExtension(presentationFilePath);
                }
                pnlMain.Controls.Add(TableWidgetBox);
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
        }

        /// <summary>
        /// Loads  Table presentation object from the file path held in the control's tag
        /// </summary>
        /// <param name="tablePreviewControl">Table preview control</param>
        private void LoadTableObject(TablePreviewControl tablePreviewControl)
        {
            // SetTablePreview runs only while TablePresentation is null and a path is present in
            // Tag.
            if (tablePreviewControl.TablePresentation == null)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(tablePreviewControl.Tag)))
                {
                    tablePreviewControl.ShowLoaderImage();
                    tablePreviewControl.SetTablePreview(tablePreviewControl.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Records the table title in the box Tag and in the slot's saved title.
        /// </summary>
        private void TablePreviewControl1_PreviewGenerated(object sender)
        {
            TablePreviewControl tableObj = null;
            XPTaskBoxSpecial widgetObj = null;
            int winIdNumber = -1;
            if (sender != null)
            {
                tableObj = (TablePreviewControl)sender;
                widgetObj = (XPTaskBoxSpecial)tableObj.Parent.Parent;
                if (tableObj.TablePresentation != null)
                {
                    widgetObj.Tag = DILanguage.GetLanguageString("TABLE") + " - " + tableObj.Title;
                    if (int.TryParse(widgetObj.Name.Substring(widgetObj.Name.Length - 1), out winIdNumber))
                    {
                        // An empty generated title keeps the existing saved title, unlike the map
                        // and graph handlers, which overwrite it.
                        if (!string.IsNullOrEmpty(tableObj.Title)) SidebarSetting.TablePresentationTitles[winIdNumber - 1] = tableObj.Title;
                    }
                    tableObj.DisplaySaveButton = false;
                }
            }
        }

        /// <summary>
        /// Opens the table popup with the temp folder once the presentation is loaded. Otherwise
        /// the click starts loading it.
        /// </summary>
        private void TablePreviewControl1_Clicked(object sender)
        {
            if (sender != null)
            {
                TablePreviewControl objTable = (TablePreviewControl)sender;
                if (objTable != null)
                {
                    if (objTable.TablePresentation != null)
                    {
                        if (!frmPopup.PopupOpened)
                        {
                            frmPopup frmpopup = new frmPopup(objTable.TablePresentation, TempFolder);
                            frmpopup.Size = new Size(650, 600);
                            if (objTable.Tag != null)
                            {
                                frmpopup.PresentationFilePath = objTable.Tag.ToString();
                            }
                            frmpopup.CustomLocation = new Point((this.Left - (frmpopup.Width - 1)), objTable.Parent.Parent.Top);
                            frmpopup.Show();
                        }
                    }
                    else
                        LoadTableObject(objTable);
                }
            }
        }

        #region Gallery widget events
        //Gallery Preview control's events to open popup form and load the gallery presentaion into it

        /// <summary>
        /// Gallery preview control event to open popup form and load the gallery presentaion into it
        /// </summary>
        /// <param name="presentationID"></param>
        /// <param name="currentPresentationIndex"></param>
        /// <param name="totalNoOfPresentation"></param>
        private void GalleryPreviewControl1_GalleryPreviewControl_Click(int presentationID, int currentPresentationIndex, int totalNoOfPresentation)
        {
            // Negative presentation ids are ignored.
            if (presentationID >= 0)
            {
                // The object preview is created lazily, on the first valid click, with a fixed 200
                // by 200 size.
                if (GalleryObjPreviewCtrl == null)
                {
                    GalleryObjPreviewCtrl = new GalleryObjectPreviewControl(GalleryDatabasePath, new Size(200, 200));
                    GalleryObjPreviewCtrl.EnableToolBar = false;
                    GalleryObjPreviewCtrl.BackNextClicked += new BackNextClickedDelegate(GalleryObjPreviewCtrl_BackNextClicked);
                }
                GalleryObjPreviewCtrl.Show(presentationID, currentPresentationIndex, totalNoOfPresentation);
            }
        }

        /// <summary>
        /// Moves the gallery one position forward or back from ControlIndex. Errors raised by the
        /// gallery control are swallowed.
        /// </summary>
        void GalleryObjPreviewCtrl_BackNextClicked(int ControlIndex, bool Forward)
        {
            try
            {
                if (Forward)
                {
                    GalleryPreviewControl1.next_Click((ControlIndex + 1), new EventArgs());
                }
                else
                {
                    GalleryPreviewControl1.Previous_Click((ControlIndex - 1), new EventArgs());
                }
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// This function loads the facts which are updated from the web.
        /// </summary>
        /// <param name="factsURL">Link used to download facts of week dynamically.</param>
        /// <param name="factsLocalFilePath">Local file path where the downloaded facts are saved and loaded into the widget.</param>
        private void LoadFactsOfWeekWidget(string factsURL, string factsLocalFilePath)
        {
            // Downloads the facts to a tick-named file in the temp folder, replaces the local
            // facts file with it, and points the facts browser at Facts.htm. If the download fails
            // the previous local file is kept and shown. With no local file at all the browser is
            // left as it was.
            WebClient webclient = new WebClient();
            string downloadPath = string.Empty;
            string factsHTMLPath = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(factsURL) && !string.IsNullOrEmpty(factsLocalFilePath))
                {
                    // Ticks give a new file name on each call, so a leftover download is not
                    // overwritten.
                    downloadPath = Path.Combine(TempFolder, DateTime.Now.Ticks.ToString());
                    try
                    {
                        webclient.DownloadFile(factsURL, downloadPath);
                    }
                    catch { }
                    // The download's catch leaves no file when it fails, so this branch runs only
                    // after a successful download.
                    if (File.Exists(downloadPath))
                    {
                        try
                        {
                            if (File.Exists(factsLocalFilePath)) File.Delete(factsLocalFilePath);
                            // The old file is deleted first, because File.Move does not overwrite
                            // an existing destination.
                            File.Move(downloadPath, factsLocalFilePath);
                            File.Delete(downloadPath);
                        }
                        catch { }
                    }
                    // This also covers a failed download, where an earlier Facts.xml is still
                    // shown.
                    if (File.Exists(factsLocalFilePath))
                    {
                        factsHTMLPath = Path.Combine(FactsFolder, FACTS_HTML_FILENAME);
                        // The query names the file and element for the page to read. The enlarge
                        // popup passes elementName=description instead.
                        factsHTMLPath += "?filename=Facts.xml&elementName=title";
                        webBrowserFacts.Navigate(factsHTMLPath);
                    }
                }
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
            finally
            {
                webclient.Dispose();
            }
        }

        #region Fact of week widget events (DIForum widget)
        //Popup link text event to display message window (Fact.htm) to show more details about facts of the week
        /// <summary>
        /// Label click event (i.e. Anchor click event) to display full content about fact of the week
        /// </summary>
        /// <param name="sender">Label control link</param>
        /// <param name="e">Label link event arguments</param>
        private void lblMoreFacts_LinkClicked(object sender, EventArgs e)
        {
            string factsHTMLPath = string.Empty;
            int topLoc = 0;
            // Opens the full fact view only when no popup is open. Its position is kept within the
            // form's bottom, as for the RSS popup.
            if (!frmPopup.PopupOpened)
            {
                factsHTMLPath = Path.Combine(FactsFolder, FACTS_HTML_FILENAME);
                frmPopup frmpopup = new frmPopup(factsHTMLPath, "filename=Facts.xml&elementName=description", "Fact of the Week");
                frmpopup.Size = new Size(650, 600);
                // The label's parent is the facts box, so the popup starts level with it.
                topLoc = ((Control)sender).Parent.Top;
                if (topLoc + frmpopup.Height > this.Bottom)
                {
                    topLoc = topLoc - ((topLoc + frmpopup.Height) - this.Bottom);
                }
                frmpopup.CustomLocation = new Point((this.Left - (frmpopup.Width - 1)), topLoc);
                frmpopup.Show();
            }
        }
        /// <summary>
        /// Event handling Fact of week widget when it is expanded (i.e. Load widgets and displaying its webControls)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xpTaskFactWidget_Expanded(object sender, EventArgs e)
        {
            // The expanded state is recorded in the settings, and the browser and enlarge label
            // are shown.
            SidebarSetting.IsFactsWidgetExpanded = true;
            webBrowserFacts.Visible = true;
            lblMoreFacts.Visible = true;
        }
        #endregion

        /// <summary>
        /// This function loads DIForum.Html to display google map
        /// </summary>
        /// <param name="googleHTMLFilePath">url file path - DIForum.Html</param>
        private void LoadGoogleEarthWidget(string googleHTMLFilePath)
        {
            try
            {
                // Navigates only to a local page that exists, and any error goes to
                // ExceptionFacade.
                if (!string.IsNullOrEmpty(googleHTMLFilePath))
                {
                    if (File.Exists(googleHTMLFilePath))
                    {
                        webBrowserGoogleEarth.Navigate(googleHTMLFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
        }

        #region Google earth widget events (DIForum widget)
        //Popup link text event to display message window (DIForum.Htm) to show more details about showing google map
        /// <summary>
        /// Label click event (i.e. Anchor click event) to display full content about showing google map
        /// </summary>
        /// <param name="sender">Label control link</param>
        /// <param name="e">Label link event arguments</param>
        private void lblGEarthMore_LinkClicked(object sender, EventArgs e)
        {
            string googleHTMLPath = string.Empty;
            int topLoc = 0;
            // Opens the enlarged page only when no popup is open, and keeps it within the form's
            // bottom.
            if (!frmPopup.PopupOpened)
            {
                googleHTMLPath = Path.Combine(GoogleEarthFolder, GOOGLEARTH_HTML_FILENAME);
                frmPopup frmpopup = new frmPopup(googleHTMLPath, string.Empty, "di Worldwide");
                frmpopup.Size = new Size(650, 600);
                topLoc = ((Control)sender).Parent.Top;
                if (topLoc + frmpopup.Height > this.Bottom)
                {
                    topLoc = topLoc - ((topLoc + frmpopup.Height) - this.Bottom);
                }
                frmpopup.CustomLocation = new Point((this.Left - (frmpopup.Width - 1)), topLoc);
                frmpopup.Show();
            }
        }
        /// <summary>
        /// Event handling Google earth widget when it is expanded (i.e. Load widgets and displaying its webControls)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xpTaskGoogleEarthWidget_Expanded(object sender, EventArgs e)
        {
            SidebarSetting.IsGoogleEarthWidgetExpanded = true;
            webBrowserGoogleEarth.Visible = true;
            lblGEarthMore.Visible = true;
        }
        #endregion


        #region Content menu
        //Right click event in pnlTop to invoke the context menu (i.e. AutoHide and Options)
        /// <summary>
        /// This click event in pnlTop used to open the contex menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlTop_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click on the top bar or on the logo opens the menu at the click point.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(pnlTop, new Point(e.X, e.Y));
            }
        }

        private void AutoHideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged, and that handler does the docking work.
            AutoHideToolStripMenuItem.Checked = !(AutoHideToolStripMenuItem.Checked);
        }

        private void AutoHideToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means auto-hide, so Dockable is its negation, and the choice is also stored
            // in the settings. The designer sets Checked before attaching this handler, so
            // Dockable stays false until the user unchecks the item.
            SidebarSetting.Dockable = Dockable = !(AutoHideToolStripMenuItem.Checked);
            if (Dockable)
            {
                // Change the width of the sidebar so that other windows will not overlap with it.
                this.Width = OriginalFormWidth;
                ABSetPos(OriginalFormWidth, this.Height);
                // Two extra pixels are added after ABSetPos, as in the appbar callback, so both
                // paths leave the same width.
                this.Width += 2;
                // Change the border so that others cannot override the width of the sidebar.
                FormBorderStyle = FormBorderStyle.Sizable;
                this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            }
            else
            {
                //Form will be in hidden mode
                //So unregister width and set border style.
                ABSetPos(MinimumWidth, this.Height);
                // ABSetPos left the window at the 2-pixel strip, and this restores the full width
                // so the form can slide out.
                this.Width = OriginalFormWidth;
                FormBorderStyle = FormBorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Event handler to resetting all application paths and widgets if setting is changed and skin images and loader gif uploaded.
        /// </summary>
        /// <param name="sender">FormOpions instance</param>
        /// <param name="e">Events arguments</param>
        private void FormOptions_ApplyClicked(object sender, EventArgs e)
        {
            // Apply in the options form runs the same four steps as OK without closing it. Paths
            // are resolved first, so ReLoadWidgets reloads the gallery from the new database path.
            SetApplicationPaths();
            ReLoadWidgets();
            ApplySkins(SidebarSetting.CurrentSkin);
            EnabledAutoRun(SidebarSetting.AutoStart);
        }
        //Options button event loads the Options form. When user changes sidebar setting it'll be notified through ApplyClicked event.
        /// <summary>
        /// This Click event is used to open Options form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            // A new options form is created on each click. It shares this SidebarSetting instance,
            // so its edits act on the live settings.
            FormOptions = new frmOptions();
            FormOptions.SidebarSetting = this.SidebarSetting;
            FormOptions.ApplyClicked += new EventHandler(FormOptions_ApplyClicked);
            // While this flag is set, the timer does not collapse the form and the widget popups
            // stay closed.
            frmPopup.PopupOpened = true;
            // Closing with OK repeats the Apply steps, so changes take effect even without
            // pressing Apply.
            if (FormOptions.ShowDialog() == DialogResult.OK)
            {
                SetApplicationPaths();
                ReLoadWidgets();
                ApplySkins(SidebarSetting.CurrentSkin);
                EnabledAutoRun(SidebarSetting.AutoStart);
            }
            FormOptions.Dispose();
            frmPopup.PopupOpened = false;
        }
        //Refresh button event reloads the widgets
        /// <summary>
        /// This Click event is used to reload widgets
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Any earlier loader thread is aborted before a new one starts. Exceptions from the
            // abort are only printed to debug output.
            if (ThreadLoadWidgets != null)
            {
                try
                {
                    ThreadLoadWidgets.Abort();
                    Thread.Sleep(1);
                }
                catch (Exception ex) 
                {
                    Debug.Print(ex.Message);
                }
            }
            ThreadLoadWidgets = new Thread(new ThreadStart(ThreadProc));
            ThreadLoadWidgets.Priority = ThreadPriority.Lowest;
            ThreadLoadWidgets.Start();
            // This runs before the queued rebuild reaches the UI thread, so it restyles the old
            // slot boxes. The boxes built by the rebuild take their skin from their own loaders.
            ApplySkins(SidebarSetting.CurrentSkin);
        }
        #endregion
        /// <summary>
        /// Owns the context menu and the timer, which were created with this container, so Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every widget box. The designer adds the four fixed boxes, and the slot boxes are
        /// added and removed at run time.
        /// </summary>
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlMain;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlTop;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlGallery;
        private System.Windows.Forms.Panel pnlBorder;
        private GaltaRio.UC.DI_UCGalleryPreviewControl.DIGalleryPreviewControl GalleryPreviewControl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AutoHideToolStripMenuItem;
        private GaltaRio.UC.DI_UCRTLControl.RTLPanel pnlRSS;
        private GaltaRio.UC.DI_UCRSSReader.RSSReaderControl rssReaderControl1;
        /// <summary>
        /// Designer-built box for the gallery. StartLoadingWidgets and ReLoadWidgets enable or
        /// disable it from GalleryVisible.
        /// </summary>
        private SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial GalleryWidgetBox;
        /// <summary>
        /// Designer-built RSS box, which starts collapsed at a height of 40. Expanding it sets the
        /// height to 210.
        /// </summary>
        private SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial RSSWidgetBox;
        private System.ComponentModel.ComponentResourceManager resources;
        private SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xpTaskFactWidget;
        private System.Windows.Forms.WebBrowser webBrowserFacts;
        private System.Windows.Forms.Panel pnlTopLogo;
        private SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial xpTaskGoogleEarthWidget;
        private System.Windows.Forms.Label lblGEarthMore;
        private System.Windows.Forms.WebBrowser webBrowserGoogleEarth;
        private System.Windows.Forms.Panel pnlMenuButtons;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Drives auto-hide and edge pinning once OnLoad enables it and attaches its Tick handler.
        /// </summary>
        private System.Windows.Forms.Timer TimerSidebar;
        private System.Windows.Forms.Label lblMoreFacts;

        /// <summary>
        /// Construction ends with a real window handle, so the CreateParams styles exist before the
        /// form is first shown.
        /// </summary>
        public frmSidebar()
        {
            InitializeComponent();
            // Under Mono, Load is raised while the handle is being created, before Invoke knows
            // the form's thread; with the handle made here, ThreadProc's Invoke reaches the UI thread.
            CreateHandle();
        }

        /// <summary>
        /// Releases the designer container. Child controls, including any remaining slot boxes, are
        /// disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        private void addRemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Designer layout. pnlMain holds the gallery, RSS, facts and earth boxes, and the top
        /// panel holds the logo plus the options, refresh and close buttons, in a 215 by 888 client
        /// area. The events for the fixed boxes, context menu and form lifecycle are wired here,
        /// while each slot box is wired in its loader.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSidebar));
            this.pnlMain = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.xpTaskGoogleEarthWidget = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.lblGEarthMore = new System.Windows.Forms.Label();
            this.webBrowserGoogleEarth = new System.Windows.Forms.WebBrowser();
            this.xpTaskFactWidget = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.lblMoreFacts = new System.Windows.Forms.Label();
            this.webBrowserFacts = new System.Windows.Forms.WebBrowser();
            this.RSSWidgetBox = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.pnlRSS = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.rssReaderControl1 = new GaltaRio.UC.DI_UCRSSReader.RSSReaderControl();
            this.GalleryWidgetBox = new SteepValley.Windows.Forms.ThemedControls.XPTaskBoxSpecial();
            this.pnlGallery = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.GalleryPreviewControl1 = new GaltaRio.UC.DI_UCGalleryPreviewControl.DIGalleryPreviewControl();
            this.pnlTop = new GaltaRio.UC.DI_UCRTLControl.RTLPanel();
            this.pnlMenuButtons = new System.Windows.Forms.Panel();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTopLogo = new System.Windows.Forms.Panel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimerSidebar = new System.Windows.Forms.Timer(this.components);
            this.pnlMain.SuspendLayout();
            this.xpTaskGoogleEarthWidget.SuspendLayout();
            this.xpTaskFactWidget.SuspendLayout();
            this.RSSWidgetBox.SuspendLayout();
            this.pnlRSS.SuspendLayout();
            this.GalleryWidgetBox.SuspendLayout();
            this.pnlGallery.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMenuButtons.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.xpTaskGoogleEarthWidget);
            this.pnlMain.Controls.Add(this.xpTaskFactWidget);
            this.pnlMain.Controls.Add(this.RSSWidgetBox);
            this.pnlMain.Controls.Add(this.GalleryWidgetBox);
            this.pnlMain.Location = new System.Drawing.Point(10, 29);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(193, 851);
            this.pnlMain.TabIndex = 1;
            this.pnlMain.MouseLeave += new System.EventHandler(this.frmSidebar_MouseLeave);
            this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSidebar_MouseMove);
            // 
            // xpTaskGoogleEarthWidget
            // 
            this.xpTaskGoogleEarthWidget.BackColor = System.Drawing.Color.Transparent;
            this.xpTaskGoogleEarthWidget.Controls.Add(this.lblGEarthMore);
            this.xpTaskGoogleEarthWidget.Controls.Add(this.webBrowserGoogleEarth);
            this.xpTaskGoogleEarthWidget.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpTaskGoogleEarthWidget.HeaderText = "di Worldwide";
            this.xpTaskGoogleEarthWidget.Location = new System.Drawing.Point(0, 460);
            this.xpTaskGoogleEarthWidget.Name = "xpTaskGoogleEarthWidget";
            this.xpTaskGoogleEarthWidget.Padding = new System.Windows.Forms.Padding(1);
            this.xpTaskGoogleEarthWidget.Size = new System.Drawing.Size(193, 252);
            this.xpTaskGoogleEarthWidget.TabIndex = 7;
            this.xpTaskGoogleEarthWidget.ThemeFormat.BodyColor = System.Drawing.Color.Transparent;
            this.xpTaskGoogleEarthWidget.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xpTaskGoogleEarthWidget.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpTaskGoogleEarthWidget.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xpTaskGoogleEarthWidget.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown")));
            this.xpTaskGoogleEarthWidget.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight")));
            this.xpTaskGoogleEarthWidget.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp")));
            this.xpTaskGoogleEarthWidget.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight")));
            this.xpTaskGoogleEarthWidget.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xpTaskGoogleEarthWidget.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xpTaskGoogleEarthWidget.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xpTaskGoogleEarthWidget.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xpTaskGoogleEarthWidget.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.xpTaskGoogleEarthWidget.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.xpTaskGoogleEarthWidget_Expanded);
            this.xpTaskGoogleEarthWidget.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.WidgetBox_Collapsed);
            this.xpTaskGoogleEarthWidget.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WidgetBox_MouseClick);
            // 
            // lblGEarthMore
            // 
            this.lblGEarthMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGEarthMore.Image = ((System.Drawing.Image)(resources.GetObject("lblGEarthMore.Image")));
            this.lblGEarthMore.Location = new System.Drawing.Point(2, 234);
            this.lblGEarthMore.Name = "lblGEarthMore";
            this.lblGEarthMore.Size = new System.Drawing.Size(21, 16);
            this.lblGEarthMore.TabIndex = 1;
            this.lblGEarthMore.Click += new System.EventHandler(this.lblGEarthMore_LinkClicked);
            // 
            // webBrowserGoogleEarth
            // 
            this.webBrowserGoogleEarth.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserGoogleEarth.Location = new System.Drawing.Point(2, 41);
            this.webBrowserGoogleEarth.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserGoogleEarth.Name = "webBrowserGoogleEarth";
            this.webBrowserGoogleEarth.ScrollBarsEnabled = false;
            this.webBrowserGoogleEarth.Size = new System.Drawing.Size(190, 190);
            this.webBrowserGoogleEarth.TabIndex = 0;
            // 
            // xpTaskFactWidget
            // 
            this.xpTaskFactWidget.BackColor = System.Drawing.Color.Transparent;
            this.xpTaskFactWidget.Controls.Add(this.lblMoreFacts);
            this.xpTaskFactWidget.Controls.Add(this.webBrowserFacts);
            this.xpTaskFactWidget.Dock = System.Windows.Forms.DockStyle.Top;
            this.xpTaskFactWidget.HeaderText = "Fact of the Week";
            this.xpTaskFactWidget.Location = new System.Drawing.Point(0, 250);
            this.xpTaskFactWidget.Name = "xpTaskFactWidget";
            this.xpTaskFactWidget.Padding = new System.Windows.Forms.Padding(1);
            this.xpTaskFactWidget.Size = new System.Drawing.Size(193, 210);
            this.xpTaskFactWidget.TabIndex = 6;
            this.xpTaskFactWidget.ThemeFormat.BodyColor = System.Drawing.Color.Transparent;
            this.xpTaskFactWidget.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.xpTaskFactWidget.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.xpTaskFactWidget.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.xpTaskFactWidget.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown1")));
            this.xpTaskFactWidget.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight1")));
            this.xpTaskFactWidget.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp1")));
            this.xpTaskFactWidget.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight1")));
            this.xpTaskFactWidget.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.xpTaskFactWidget.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.xpTaskFactWidget.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.xpTaskFactWidget.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.xpTaskFactWidget.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.xpTaskFactWidget.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.xpTaskFactWidget_Expanded);
            this.xpTaskFactWidget.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.WidgetBox_Collapsed);
            this.xpTaskFactWidget.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WidgetBox_MouseClick);
            // 
            // lblMoreFacts
            // 
            this.lblMoreFacts.Image = ((System.Drawing.Image)(resources.GetObject("lblMoreFacts.Image")));
            this.lblMoreFacts.Location = new System.Drawing.Point(1, 191);
            this.lblMoreFacts.Name = "lblMoreFacts";
            this.lblMoreFacts.Size = new System.Drawing.Size(26, 19);
            this.lblMoreFacts.TabIndex = 2;
            this.lblMoreFacts.Click += new System.EventHandler(this.lblMoreFacts_LinkClicked);
            // 
            // webBrowserFacts
            // 
            this.webBrowserFacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webBrowserFacts.Location = new System.Drawing.Point(2, 41);
            this.webBrowserFacts.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserFacts.Name = "webBrowserFacts";
            this.webBrowserFacts.ScrollBarsEnabled = false;
            this.webBrowserFacts.Size = new System.Drawing.Size(190, 150);
            this.webBrowserFacts.TabIndex = 0;
            // 
            // RSSWidgetBox
            // 
            this.RSSWidgetBox.BackColor = System.Drawing.Color.Transparent;
            this.RSSWidgetBox.Controls.Add(this.pnlRSS);
            this.RSSWidgetBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.RSSWidgetBox.HeaderText = "RSS";
            this.RSSWidgetBox.IsExpanded = false;
            this.RSSWidgetBox.Location = new System.Drawing.Point(0, 210);
            this.RSSWidgetBox.Name = "RSSWidgetBox";
            this.RSSWidgetBox.Padding = new System.Windows.Forms.Padding(1);
            this.RSSWidgetBox.Size = new System.Drawing.Size(193, 40);
            this.RSSWidgetBox.TabIndex = 4;
            this.RSSWidgetBox.ThemeFormat.BodyColor = System.Drawing.Color.Transparent;
            this.RSSWidgetBox.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.RSSWidgetBox.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.RSSWidgetBox.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.RSSWidgetBox.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown2")));
            this.RSSWidgetBox.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight2")));
            this.RSSWidgetBox.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp2")));
            this.RSSWidgetBox.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight2")));
            this.RSSWidgetBox.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.RSSWidgetBox.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.RSSWidgetBox.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.RSSWidgetBox.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.RSSWidgetBox.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.RSSWidgetBox.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.WidgetBox_Expanded);
            this.RSSWidgetBox.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.WidgetBox_Collapsed);
            this.RSSWidgetBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WidgetBox_MouseClick);
            // 
            // pnlRSS
            // 
            this.pnlRSS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRSS.Controls.Add(this.rssReaderControl1);
            this.pnlRSS.Location = new System.Drawing.Point(0, 40);
            this.pnlRSS.Name = "pnlRSS";
            this.pnlRSS.Size = new System.Drawing.Size(195, 0);
            this.pnlRSS.TabIndex = 8;
            // 
            // rssReaderControl1
            // 
            this.rssReaderControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rssReaderControl1.Location = new System.Drawing.Point(0, 0);
            this.rssReaderControl1.Name = "rssReaderControl1";
            this.rssReaderControl1.Size = new System.Drawing.Size(195, 0);
            this.rssReaderControl1.TabIndex = 0;
            this.rssReaderControl1.RSSFeedAdded += new GaltaRio.UC.DI_UCRSSReader.RSSFeedAddedDelegate(this.rssReaderControl1_RSSFeedAdded);
            this.rssReaderControl1.RSSItemClicked += new GaltaRio.UC.DI_UCRSSReader.RSSItemClickedDelegate(this.rssReaderControl1_RSSItemClicked);
            // 
            // GalleryWidgetBox
            // 
            this.GalleryWidgetBox.BackColor = System.Drawing.Color.Transparent;
            this.GalleryWidgetBox.Controls.Add(this.pnlGallery);
            this.GalleryWidgetBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.GalleryWidgetBox.HeaderText = "Gallery";
            this.GalleryWidgetBox.Location = new System.Drawing.Point(0, 0);
            this.GalleryWidgetBox.Name = "GalleryWidgetBox";
            this.GalleryWidgetBox.Padding = new System.Windows.Forms.Padding(1);
            this.GalleryWidgetBox.Size = new System.Drawing.Size(193, 210);
            this.GalleryWidgetBox.TabIndex = 4;
            this.GalleryWidgetBox.ThemeFormat.BodyColor = System.Drawing.Color.Transparent;
            this.GalleryWidgetBox.ThemeFormat.BodyFont = new System.Drawing.Font("Tahoma", 8F);
            this.GalleryWidgetBox.ThemeFormat.BodyTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(93)))), ((int)(((byte)(198)))));
            this.GalleryWidgetBox.ThemeFormat.BorderColor = System.Drawing.Color.White;
            this.GalleryWidgetBox.ThemeFormat.ChevronDown = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDown3")));
            this.GalleryWidgetBox.ThemeFormat.ChevronDownHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronDownHighlight3")));
            this.GalleryWidgetBox.ThemeFormat.ChevronUp = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUp3")));
            this.GalleryWidgetBox.ThemeFormat.ChevronUpHighlight = ((System.Drawing.Bitmap)(resources.GetObject("resource.ChevronUpHighlight3")));
            this.GalleryWidgetBox.ThemeFormat.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.GalleryWidgetBox.ThemeFormat.HeaderTextColor = System.Drawing.Color.Black;
            this.GalleryWidgetBox.ThemeFormat.HeaderTextHighlightColor = System.Drawing.Color.Gray;
            this.GalleryWidgetBox.ThemeFormat.LeftHeaderColor = System.Drawing.Color.White;
            this.GalleryWidgetBox.ThemeFormat.RightHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.GalleryWidgetBox.MouseLeave += new System.EventHandler(this.frmSidebar_MouseLeave);
            this.GalleryWidgetBox.Expanded += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.ExpandedHandler(this.WidgetBox_Expanded);
            this.GalleryWidgetBox.Collapsed += new SteepValley.Windows.Forms.ThemedControls.XPTaskBox.CollapsedHandler(this.WidgetBox_Collapsed);
            this.GalleryWidgetBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WidgetBox_MouseClick);
            // 
            // pnlGallery
            // 
            this.pnlGallery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGallery.Controls.Add(this.GalleryPreviewControl1);
            this.pnlGallery.Location = new System.Drawing.Point(0, 40);
            this.pnlGallery.Name = "pnlGallery";
            this.pnlGallery.Size = new System.Drawing.Size(195, 349);
            this.pnlGallery.TabIndex = 6;
            this.pnlGallery.MouseLeave += new System.EventHandler(this.frmSidebar_MouseLeave);
            this.pnlGallery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSidebar_MouseMove);
            // 
            // GalleryPreviewControl1
            // 
            this.GalleryPreviewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GalleryPreviewControl1.BackColor = System.Drawing.Color.Transparent;
            this.GalleryPreviewControl1.Location = new System.Drawing.Point(2, 0);
            this.GalleryPreviewControl1.Name = "GalleryPreviewControl1";
            this.GalleryPreviewControl1.Size = new System.Drawing.Size(190, 170);
            this.GalleryPreviewControl1.TabIndex = 0;
            this.GalleryPreviewControl1.GalleryPreviewControl_Click += new GaltaRio.UC.DI_UCGalleryPreviewControl.GalleryPreviewControl_ClickDelegate(this.GalleryPreviewControl1_GalleryPreviewControl_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(138)))), ((int)(((byte)(139)))));
            this.pnlTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTop.BackgroundImage")));
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTop.Controls.Add(this.pnlMenuButtons);
            this.pnlTop.Controls.Add(this.pnlTopLogo);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.ForeColor = System.Drawing.Color.White;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(215, 24);
            this.pnlTop.TabIndex = 1;
            this.pnlTop.MouseLeave += new System.EventHandler(this.frmSidebar_MouseLeave);
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSidebar_MouseMove);
            this.pnlTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseClick);
            // 
            // pnlMenuButtons
            // 
            this.pnlMenuButtons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMenuButtons.BackgroundImage")));
            this.pnlMenuButtons.Controls.Add(this.btnOptions);
            this.pnlMenuButtons.Controls.Add(this.btnRefresh);
            this.pnlMenuButtons.Controls.Add(this.btnClose);
            this.pnlMenuButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenuButtons.Location = new System.Drawing.Point(149, 0);
            this.pnlMenuButtons.Name = "pnlMenuButtons";
            this.pnlMenuButtons.Size = new System.Drawing.Size(66, 24);
            this.pnlMenuButtons.TabIndex = 8;
            // 
            // btnOptions
            // 
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptions.BackColor = System.Drawing.Color.Transparent;
            this.btnOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOptions.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOptions.FlatAppearance.BorderSize = 0;
            this.btnOptions.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOptions.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
            this.btnOptions.Location = new System.Drawing.Point(3, 2);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(19, 19);
            this.btnOptions.TabIndex = 6;
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(21, 2);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(19, 19);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(41, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(21, 21);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlTopLogo
            // 
            this.pnlTopLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTopLogo.BackgroundImage")));
            this.pnlTopLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTopLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopLogo.Name = "pnlTopLogo";
            this.pnlTopLogo.Size = new System.Drawing.Size(149, 24);
            this.pnlTopLogo.TabIndex = 7;
            this.pnlTopLogo.MouseLeave += new System.EventHandler(this.frmSidebar_MouseLeave);
            this.pnlTopLogo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseClick);
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = System.Drawing.Color.DarkGray;
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBorder.Location = new System.Drawing.Point(0, 24);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(1, 864);
            this.pnlBorder.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem,
            this.AutoHideToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(133, 48);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.preferencesToolStripMenuItem.Text = "Options";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // AutoHideToolStripMenuItem
            // 
            this.AutoHideToolStripMenuItem.Checked = true;
            this.AutoHideToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoHideToolStripMenuItem.Name = "AutoHideToolStripMenuItem";
            this.AutoHideToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.AutoHideToolStripMenuItem.Text = "Auto Hide";
            this.AutoHideToolStripMenuItem.CheckedChanged += new System.EventHandler(this.AutoHideToolStripMenuItem_CheckedChanged);
            this.AutoHideToolStripMenuItem.Click += new System.EventHandler(this.AutoHideToolStripMenuItem_Click);
            // 
            // frmSidebar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.ClientSize = new System.Drawing.Size(215, 888);
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmSidebar";
            this.Text = "GaltaRio Sidebar";
            this.Load += new System.EventHandler(this.OnLoad);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSidebar_Closing);
            this.MouseLeave += new System.EventHandler(this.frmSidebar_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSidebar_MouseMove);
            this.ResizeEnd += new System.EventHandler(this.frmSidebar_ResizeEnd);
            this.pnlMain.ResumeLayout(false);
            this.xpTaskGoogleEarthWidget.ResumeLayout(false);
            this.xpTaskFactWidget.ResumeLayout(false);
            this.RSSWidgetBox.ResumeLayout(false);
            this.pnlRSS.ResumeLayout(false);
            this.GalleryWidgetBox.ResumeLayout(false);
            this.pnlGallery.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlMenuButtons.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
