/*
 * Holds the sidebar's user settings and keeps them in an XML file through XmlSerializer. An
 * instance made with a file path starts from the defaults in the field initialisers and the
 * constructor. Load instead rebuilds an instance from an existing file and returns null when the
 * file is missing or cannot be read, so the caller chooses the fallback. Save writes every public
 * read/write property back to the path the instance carries. That path is a private field and is
 * not stored in the file, so Load sets it again after reading. Map, graph and table settings each
 * use a five-entry visibility array, a five-entry expanded array and a five-title list, matched by
 * index.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using GaltaRio.UC.DI_UCRSSReader;

namespace GaltaRio.Sidebar
{
    /// <summary>
    /// XmlInclude lets the serializer accept RSSFeedsInfo objects kept in the untyped RSSFeedsURL
    /// ArrayList; without it, serializing such an element fails with an unexpected-type error.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(RSSFeedsInfo))]
    public class SideBarSettings
    {
        #region Fields
        //Setting Option
        private string _FactOfTheWeekURL;

        //Private Fields
        private bool _AutoStart = true;
        private string _AdaptationPath = "C:\\GaltaRio\\GaltaRio 6.0\\";
        private string _AdaptationName = "GaltaRio";
        private bool _Dockable = false;
        private bool _AlwaysOnTop = true;
        private bool _MapVisible = true;
        private bool _GraphVisible = true;
        private bool _TableVisible = true;
        private bool _GalleryVisible = true;
        private bool _RSSVisible = true;
        private bool _FactOfWeekVisible = true;
        private bool _GoogleEarthVisible = true;

        private bool _IsGoogleEarthWidgetExpanded = false;

        private ArrayList _RSSFeedsURL = new ArrayList();
        private bool _IsRSSWidgetExpanded = false;

        private bool _IsFactsWidgetExpanded = false;

        private bool _IsGalleryExpanded = false;

        private string _CurrentSkin = "Default"; //Name of the skin

        //Map Setting
        private List<string> _MapPresentationTitles = new List<string>();
        /// <summary>
        /// Starts with five entries of 1, one per slot 0 to 4, lined up by index with the five
        /// titles and five expanded flags below; the setter takes an array of any length and
        /// nothing here checks it.
        /// </summary>
        private int[] _MapVisibility = new int[] { 1, 1, 1, 1, 1 };
        /// <summary>
        /// A new bool[5] holds five false entries, so every slot starts with its flag cleared.
        /// </summary>
        private bool[] _IsMapWidgetExpanded = new bool[5];

        //Graph Settings
        private int[] _GraphVisibility = new int[] { 1, 1, 1, 1, 1 };
        /// <summary>
        /// Gets its five blank entries in the public constructor, not here, so it is empty until
        /// that constructor or the file fills it.
        /// </summary>
        private List<string> _GraphPresentationTitles = new List<string>();
        private bool[] _IsGraphWidgetExpanded = new bool[5];

        //Table Setting
        private bool[] _IsTableWidgetExpanded = new bool[5];
        private List<string> _TablePresentationTitles = new List<string>();
        private int[] _TableVisibility = new int[] { 1, 1, 1, 1, 1 };

        /// <summary>
        /// Private, so XmlSerializer does not write it. With its empty default, Save's StreamWriter
        /// constructor throws and the error goes to the shared handler, which is why Load sets it
        /// after reading.
        /// </summary>
        private string OptionsFilePath = String.Empty;
       

        #endregion Fields

        //CONSTRUCTOR
        public SideBarSettings(string settingFileName)
        {
            // Public instances start with five empty titles in each group, so lookups at index 0
            // to 4 work before any file has been read.
            OptionsFilePath = settingFileName;

            //Default Titles to: ""            
            for (int i = 0; i < 5; i++)
                _MapPresentationTitles.Add("");
            for (int i = 0; i < 5; i++)
                _GraphPresentationTitles.Add("");
            for (int i = 0; i < 5; i++)
                _TablePresentationTitles.Add("");
        }

        #region Properties
        public bool AutoStart
        {
            get { return _AutoStart; }
            set
            {
                _AutoStart = value;
            }
        }

        public string AdaptationPath
        {
            get { return _AdaptationPath; }
            set { _AdaptationPath = value; }
        }

        public string AdaptationName
        {
            get { return _AdaptationName; }
            set { _AdaptationName = value; }
        }

        public bool Dockable
        {
            get { return _Dockable; }
            set { _Dockable = value; }
        }

        public bool AlwaysOnTop
        {
            get { return _AlwaysOnTop; }
            set { _AlwaysOnTop = value; }
        }

        public bool MapVisible
        {
            get { return _MapVisible; }
            set { _MapVisible = value; }
        }

        public bool GraphVisible
        {
            get { return _GraphVisible; }
            set { _GraphVisible = value; }
        }

        public bool TableVisible
        {
            get { return _TableVisible; }
            set { _TableVisible = value; }
        }

        public bool GalleryVisible
        {
            get { return _GalleryVisible; }
            set { _GalleryVisible = value; }
        }

        public bool RSSVisible
        {
            get { return _RSSVisible; }
            set { _RSSVisible = value; }
        }

        public bool FactOfWeekVisible
        {
            get { return _FactOfWeekVisible; }
            set { _FactOfWeekVisible = value; }
        }

        public bool GoogleEarthVisible
        {
            get { return _GoogleEarthVisible; }
            set { _GoogleEarthVisible = value; }
        }

        public bool IsGoogleEarthWidgetExpanded
        {
            get { return _IsGoogleEarthWidgetExpanded; }
            set { _IsGoogleEarthWidgetExpanded = value; }
        }


        public ArrayList RSSFeedsURL
        {
            get { return _RSSFeedsURL; }
            set { _RSSFeedsURL = value; }
        }

        public bool IsRSSWidgetExpanded
        {
            get { return _IsRSSWidgetExpanded; }
            set { _IsRSSWidgetExpanded = value; }
        }

        /// <summary>
        /// Has no initialiser, so it stays null until set; XmlSerializer leaves a null string out
        /// of the file, and it loads back as null.
        /// </summary>
        public string FactOfTheWeekURL
        {
            get { return _FactOfTheWeekURL; }
            set
            {
                _FactOfTheWeekURL = value;
            }
        }

        public bool IsFactsWidgetExpanded
        {
            get { return _IsFactsWidgetExpanded; }
            set { _IsFactsWidgetExpanded = value; }
        }

        public bool IsGalleryExpanded
        {
            get { return _IsGalleryExpanded; }
            set { _IsGalleryExpanded = value; }
        }

        public string CurrentSkin
        {
            get { return _CurrentSkin; }
            set { _CurrentSkin = value; }
        }


        //Map Setting
        public List<string> MapPresentationTitles
        {
            // The setter keeps the caller's list itself, so later edits through either reference
            // change these settings; the other list and array properties behave the same way.
            get { return _MapPresentationTitles; }
            set { _MapPresentationTitles = value; }
        }

        public int[] MapVisibility
        {
            get { return _MapVisibility; }
            set { _MapVisibility = value; }
        }

        public bool[] IsMapWidgetExpanded
        {
            get { return _IsMapWidgetExpanded; }
            set { _IsMapWidgetExpanded = value; }
        }


        //Graph Settings
        public int[] GraphVisibility
        {
            get { return _GraphVisibility; }
            set { _GraphVisibility = value; }
        }

        public List<string> GraphPresentationTitles
        {
            get { return _GraphPresentationTitles; }
            set { _GraphPresentationTitles = value; }
        }

        public bool[] IsGraphWidgetExpanded
        {
            get { return _IsGraphWidgetExpanded; }
            set { _IsGraphWidgetExpanded = value; }
        }

        //Table Setting
        public bool[] IsTableWidgetExpanded
        {
            get { return _IsTableWidgetExpanded; }
            set { _IsTableWidgetExpanded = value; }
        }

        public List<string> TablePresentationTitles
        {
            get { return _TablePresentationTitles; }
            set { _TablePresentationTitles = value; }
        }

        public int[] TableVisibility
        {
            get { return _TableVisibility; }
            set { _TableVisibility = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Writes the whole object to OptionsFilePath and replaces any earlier file. An error is
        /// passed to the shared handler, which reports it.
        /// </summary>
        internal void Save()
        {
            try
            {
                XmlSerializer serializer =
                new XmlSerializer(typeof(SideBarSettings));
                // The writer is closed even if Serialize throws, so the file is not left locked.
                using (StreamWriter writer = new StreamWriter(OptionsFilePath))
                {
                    // Writes each public read/write property, including the RSS list and the
                    // per-slot arrays.
                    serializer.Serialize(writer, this);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                GaltaRio.Lib.DI_LibBAL.ExceptionHandler.ExceptionFacade.ThrowException(ex);
            }
        }

        /// <summary>
        /// Returns null both when the file does not exist and when reading or parsing it fails, so
        /// the result alone does not show which case happened.
        /// </summary>
        internal static SideBarSettings Load(string settingsFilePath)
        {
            SideBarSettings settings = null;
            if (File.Exists(settingsFilePath))
            {
                try
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(SideBarSettings));
                    // The reader is closed even if Deserialize throws, so a later Save can write.
                    using (StreamReader reader = new StreamReader(settingsFilePath))
                    {
                        // The only parameterless constructor is the private one, so this object
                        // gets no blank titles from the public constructor, and any setting
                        // missing from the file keeps its field initialiser value.
                        settings = (SideBarSettings)deserializer.Deserialize(reader);
                        // The path is not in the XML, so it is set here; without it a later Save
                        // on this object would have no file to write to.
                        settings.OptionsFilePath = settingsFilePath;

                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Errors here go only to the console, not to the shared handler that Save
                    // uses, and the caller receives null.
                    System.Console.Write(ex.Message);
                    settings = null;
                }
            }
            return settings;
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; unlike the public one it adds no titles and
        /// sets no path.
        /// </summary>
        private SideBarSettings()
        {
        }

        #endregion Methods
    }
}
