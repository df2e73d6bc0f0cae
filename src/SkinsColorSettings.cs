/*
 * Stores widget header colours in a small XML settings file through XmlSerializer. The colours
 * live in a nested Widget object as HTML colour strings, which the serializer writes as plain text
 * and ColorTranslator.FromHtml can turn back into colours. Load rebuilds the object from a path
 * and returns null when the file is missing or unreadable. Save writes it back to the path given
 * to the constructor or restored by Load.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

namespace GaltaRio.Sidebar
{
    public class SkinsColorSettings
    {
        #region Fields

        private Widget _WidgetSetting = new Widget();
        /// <summary>
        /// Private and not serialized, so it must be set again after every Load.
        /// </summary>
        private string SettingFileName = string.Empty;

        #endregion Fields

        #region Contructor

        public SkinsColorSettings(string settingFileName)
        {
            SettingFileName = settingFileName;
        }

        #endregion Contructor

        #region Properties

        public Widget WidgetSetting
        {
            get
            {
                return _WidgetSetting;
            }
            set
            {
                _WidgetSetting = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A failed write leaves the old file in place or only partly written; the error is
        /// passed to the shared handler, which reports it.
        /// </summary>
        internal void Save()
        {
            try
            {
                XmlSerializer serializer =
                new XmlSerializer(typeof(SkinsColorSettings));
                using (StreamWriter writer = new StreamWriter(SettingFileName))
                {
                    // The nested Widget is written as a child element holding its three colour
                    // strings.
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
        /// Returns null when the file is missing or reading fails; the error goes only to the
        /// console.
        /// </summary>
        internal static SkinsColorSettings Load(string settingsFilePath)
        {
            SkinsColorSettings settings = null;
            if (File.Exists(settingsFilePath))
            {
                try
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(SkinsColorSettings));
                    // The reader is closed even if Deserialize throws, so the file is not left locked.
                    using (StreamReader reader = new StreamReader(settingsFilePath))
                    {
                        settings = (SkinsColorSettings)deserializer.Deserialize(reader);
                        // Without this the loaded object keeps the empty default path, and a later
                        // Save fails in the StreamWriter constructor and reports through the
                        // handler.
                        settings.SettingFileName = settingsFilePath;
                        reader.Close();
                    }

                }
                catch (Exception ex)
                {
                    System.Console.Write(ex.Message);
                    settings = null;
                }
            }
            return settings;
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer; WidgetSetting still gets a default Widget
        /// from its initialiser, so a file without that element keeps the defaults.
        /// </summary>
        private SkinsColorSettings()
        {
        }

        #endregion Methods

        #region Inner Classes

        public class Widget
        {
            #region Fields

            /// <summary>
            /// ToHtml returns a known colour's name, so these defaults are stored as Black and
            /// White, while the unnamed 208, 208, 208 grey is stored as #D0D0D0.
            /// </summary>
            private string _HeaderTextColor = ColorTranslator.ToHtml(Color.Black);
            private string _HeaderGradient1 = ColorTranslator.ToHtml(Color.White);
            private string _HeaderGradient2 = ColorTranslator.ToHtml(Color.FromArgb(208, 208, 208));

            #endregion Fields

            #region Contructor
            /// <summary>
            /// Public parameterless constructor lets XmlSerializer create this nested object when
            /// it reads WidgetSetting.
            /// </summary>
            public Widget()
            {
            }

            #endregion Contructor

            #region Properties

            public string HeaderTextColor
            {
                get { return _HeaderTextColor; }
                set { _HeaderTextColor = value; }
            }

            public string HeaderGradient1
            {
                get { return _HeaderGradient1; }
                set { _HeaderGradient1 = value; }
            }

            public string HeaderGradient2
            {
                get { return _HeaderGradient2; }
                set { _HeaderGradient2 = value; }
            }

            #endregion Properties

        }

        #endregion Inner Classes
    }
}
