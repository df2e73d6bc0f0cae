// Stand-in for the maker's GaltaRio.Lib.DI_LibBAL library (Utility, UserPreference and
// ExceptionHandler parts the sidebar calls). Its files are read as plain XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace GaltaRio.Lib.DI_LibBAL.Utility
{
    /// <summary>
    /// Captions of the chosen language. A language file is
    /// &lt;Language&gt;&lt;String key="OK"&gt;OK&lt;/String&gt;...&lt;/Language&gt;.
    /// </summary>
    public static class DILanguage
    {
        private static Dictionary<string, string> Strings = new Dictionary<string, string>();

        public static void Open(string languageFile)
        {
            XmlDocument document = new XmlDocument();
            document.Load(languageFile);
            Dictionary<string, string> strings = new Dictionary<string, string>();
            foreach (XmlElement element in document.SelectNodes("/Language/String"))
            {
                strings[element.GetAttribute("key")] = element.InnerText;
            }
            Strings = strings;
        }

        /// <summary>
        /// Without an open file or the key in it, the key itself is returned.
        /// </summary>
        public static string GetLanguageString(string key)
        {
            string text;
            return Strings.TryGetValue(key, out text) ? text : key;
        }
    }

    public static class DICommon
    {
        public static string ApplicationName { get; set; }
    }

    public static class DIMessage
    {
        public const string DIMRU058 = "Are you sure you want to delete the selected presentation(s)?";
    }

    public static class RegistryInfo
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Adds or removes the program's value in the current user's Run key.
        /// </summary>
        public static void EnableAutoRunInRegistry(string exeName, string exePath, bool enable)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                if (enable)
                    key.SetValue(exeName, exePath);
                else
                    key.DeleteValue(exeName, false);
            }
        }
    }

    public class DIAdaptation
    {
        public string AdaptationName { get; set; }
        public string AdaptationFolder { get; set; }
    }

    /// <summary>
    /// The adaptations installed on this machine (DIAdaptations.xml). A relative folder is taken
    /// from the folder of that file.
    /// </summary>
    public class DIAdaptations
    {
        public List<DIAdaptation> Adaptations { get; set; }
        public DIAdaptation LastUsedAdaptation { get; set; }

        public static DIAdaptations Load(string path)
        {
            try
            {
                DIAdaptations adaptations;
                using (StreamReader reader = new StreamReader(path))
                    adaptations = (DIAdaptations)new XmlSerializer(typeof(DIAdaptations)).Deserialize(reader);
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                foreach (DIAdaptation adaptation in adaptations.Adaptations)
                    adaptation.AdaptationFolder = Path.Combine(folder, adaptation.AdaptationFolder);
                if (adaptations.LastUsedAdaptation != null)
                    adaptations.LastUsedAdaptation.AdaptationFolder = Path.Combine(folder, adaptations.LastUsedAdaptation.AdaptationFolder);
                return adaptations;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

namespace GaltaRio.Lib.DI_LibBAL.UI.UserPreference
{
    /// <summary>
    /// An adaptation's Adaptation.xml: where its folders are and its default language.
    /// </summary>
    public class Adaptation
    {
        public AdaptationDirectoryLocation DirectoryLocation { get; set; }
        public AdaptationApplicationLevel ApplicationLevel { get; set; }

        public static Adaptation Load(string path)
        {
            try
            {
                using (StreamReader reader = new StreamReader(path))
                    return (Adaptation)new XmlSerializer(typeof(Adaptation)).Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public class AdaptationDirectoryLocation
        {
            public string Language { get; set; }
            public string Stock { get; set; }
            public string SystemFolder { get; set; }
        }

        public class AdaptationApplicationLevel
        {
            public string DefaultLanguage { get; set; }
        }
    }
}

namespace GaltaRio.Lib.DI_LibBAL.ExceptionHandler
{
    public static class ExceptionFacade
    {
        /// <summary>
        /// Reports the error on the standard error stream and returns.
        /// </summary>
        public static void ThrowException(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }
}
