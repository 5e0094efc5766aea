/*
 * Static helpers that read settings from ConfigFiles/photomarathon.xml beside the executable,
 * translate UI terms, log exceptions to a text file, look up participant names and load theme time
 * windows. Each setting property loads and parses the XML file again on every read, so edits to
 * the file take effect at the next access. The max-before-load, split, ask and rename settings
 * fall back to fixed defaults when their value is missing or unreadable. Other readers log the
 * exception through WriteErrorFile and rethrow it. Picture and gallery paths get splitDir appended
 * when the split setting is true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections;

namespace PhotoMarathon
{
    static class Shared
    {
        /// <summary>
        /// Built once, in the static initializer, from the executable's folder.
        /// </summary>
        static string _ConfigFileName = ConfigApplicationPath + "/ConfigFiles/photomarathon.xml";
        /// <summary>
        /// A bare file name, so it resolves against the process's current directory.
        /// </summary>
        static string _ErrorFileName = "photomarathon_errorfile.txt";

        #region static variables

        private static string _SelectedDrive;
        /// <summary>
        /// Rebuilt from Themes.xml by every LoadThemes call; keys are 1-based ints.
        /// </summary>
        private static SortedList _Themes;
        /// <summary>
        /// Holds zero until LoadThemes has run at least once.
        /// </summary>
        private static int _NumberOfThemes;

        public static SortedList Themes
        {
            // Reloads Themes.xml on every read, which also refreshes NumberOfThemes.
            get { return LoadThemes(); }
        }

        public static int NumberOfThemes
        {
            get { return _NumberOfThemes; }
        }

        public static string ConfigFileName
        {
            get { return _ConfigFileName; }
        }


        public static string SelectedDrive
        {
            get { return _SelectedDrive; }
            // Root folder that both Participant.loadPictures and GetNumberofFiles search
            // recursively for .jpg files.
            set { _SelectedDrive = value; }
        }

        public static string ConfigLanguage
        {
            get { return GetLanguage(); }
        }

        public static int MaxBeforeLoad
        {
            get { return GetMaxBeforeLoad(); }
        }

        public static string RenameTo
        {
            get { return GetRename(); }
        }

        public static bool Split
        {
            get { return GetSplit(); }
        }

        public static bool Ask
        {
            get { return GetAsk(); }
        }

        public static string ConfigApplicationPath
        {
            // Path.GetDirectoryName drops the executable's file name; the "/" is added so callers
            // can append file names directly.
            get { return Path.GetDirectoryName(Application.ExecutablePath) + "/"; }
        }


        public static string ConfigPicturesPath(string splitDir)
        {
            return GetPicturesPath(splitDir);
        }

        public static int ConfigThumbPixels
        {
            get { return GetConfigThumbPixels(); }
        }

        public static int ConfigPicsPixels
        {
            get { return GetConfigPicsPixels(); }
        }

        public static string ConfigGalleriesPath(string splitDir)
        {
            return GetGalleriesPath(splitDir);
        }

        #endregion



        #region Error file
        /// <summary>
        /// Writes a text file to the application directory
        /// </summary>
        /// <param name="ex">The error that should be written</param>
        public static void WriteErrorFile(Exception ex)
        {
            // Every failure, including opening or writing the file, is swallowed, so logging never
            // throws back into the caller's catch block.
            try
            {
                TextWriter w;
                if (File.Exists(_ErrorFileName))
                    w = File.AppendText(_ErrorFileName);
                else
                    w = new StreamWriter(_ErrorFileName);

                w.WriteLine();
                w.WriteLine();
                // The timestamp line has no line break before ex.ToString(), so the exception text
                // starts on the same line as the asterisks.
                w.Write(new string('*', 20));
                w.Write(DateTime.Now.ToString() + "*** Error below this line");
                w.Write(new string('*', 20));

                w.WriteLine(ex.ToString());
                w.WriteLine();
                w.Close();
            }
            catch { }
        }

        #endregion


        #region  Reads from XML file 
        /// <summary>
        /// Reads the Check configfile for the Language
        /// </summary>
        /// <returns>Returns the language</returns>
        private static string GetLanguage()
        {
            string retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                // Any failure, such as a missing file or missing node (InnerText on null), is
                // logged and rethrown; there is no default language.
                configBase.Load(_ConfigFileName);
                retValue = configBase.SelectSingleNode("photomarathon/language").InnerText;
            }
            catch (Exception ex)
            {
                Shared.WriteErrorFile(ex);
                throw ex;
            }
            return retValue;
        }
        private static string GetPicturesPath(string splitDir)
        {
            string retValue;
            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                retValue = configBase.SelectSingleNode("photomarathon/picturespath").InnerText;
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }
            // splitDir is appended with no separator. With picturespath "pics/" and splitDir "A",
            // participant 7 goes to "pics/A0007/".
            if (Split)
                retValue += splitDir;
            return retValue;
        }

        private static int GetConfigThumbPixels()
        {
            int retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                // Convert.ToInt32 throws on non-numeric text, and that exception is logged and
                // rethrown like a missing node.
                retValue = Convert.ToInt32(configBase.SelectSingleNode("photomarathon/thumbsize").InnerText);
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }

            return retValue;
        }

        private static int GetMaxBeforeLoad()
        {
            int retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                // A missing node, unreadable file or non-numeric value gives 30 without logging
                // anything.
                retValue = Convert.ToInt32(configBase.SelectSingleNode("photomarathon/maxbeforeload").InnerText);
            }
            catch 
            {
                // Hvis ikke de er tjekket af, så sæt til N thumbs max
                retValue = 30;
            }

            return retValue;
        }

        private static bool GetSplit()
        {
            bool retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                // Convert.ToBoolean accepts "true"/"false" in any letter case; any other text, or
                // a missing node, falls back to true.
                retValue = Convert.ToBoolean(configBase.SelectSingleNode("photomarathon/split").InnerText);
            }
            catch
            {
                // Hvis ikke de er tjekket af, så sæt til true
                retValue = true;
            }

            return retValue;
        }

        private static bool GetAsk()
        {
            bool retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                retValue = Convert.ToBoolean(configBase.SelectSingleNode("photomarathon/ask").InnerText);
            }
            catch
            {
                // Hvis ikke de er tjekket af, så sæt til true
                retValue = true;
            }

            return retValue;
        }

        private static string GetRename()
        {
            string retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                retValue = configBase.SelectSingleNode("photomarathon/renameto").InnerText;
            }
            catch
            {
                // Default pattern: three-digit participant number, underscore, three-digit
                // sequence number, such as "007_001".
                retValue = "$P(3)_$S(3)";
            }

            return retValue;
        }

        private static int GetConfigPicsPixels()
        {
            int retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                retValue = Convert.ToInt32(configBase.SelectSingleNode("photomarathon/gallerysize").InnerText);
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }

            return retValue;
        }

        private static string GetGalleriesPath(string splitDir)
        {
            string retValue;

            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                retValue = configBase.SelectSingleNode("photomarathon/galleriespath").InnerText;
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }
            if (Split)
                retValue += splitDir;
            return retValue;
        }

        private static string GetThumbsPath()
        {
            string retValue;
            XmlDocument configBase = new XmlDocument();
            try
            {
                configBase.Load(_ConfigFileName);
                retValue = configBase.SelectSingleNode("photomarathon/thumbpath").InnerText;
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }

            // Creates the folder if it is missing, so callers get a path that exists.
            if (!Directory.Exists(retValue))
            {
                Directory.CreateDirectory(retValue);
            }

            return retValue;
        }

        #endregion


        #region Translation Methode
        public static string Translate(string termToTranslate)
        {
            string retValue;

            XmlDocument xmlLanguageDoc = new XmlDocument();

            try
            {
                // ConfigLanguage rereads the config file here, and a failure inside GetLanguage is
                // logged there and then caught below.
                xmlLanguageDoc.Load(ConfigApplicationPath + "TranslationFiles/Language_" + ConfigLanguage + ".xml");
                // The term is pasted into the XPath inside single quotes, so an id that contains
                // an apostrophe gives an invalid query and ends in the catch.
                XmlNode xmlTerm = xmlLanguageDoc.SelectSingleNode("Language/Terms/Term[@id='" + termToTranslate + "']");
                retValue = xmlTerm.Attributes["phrase"].Value;
            }
            catch
            {
                // A missing file, term or phrase attribute yields this readable text instead of an
                // exception, so UI labels never throw.
                retValue = "Translation error for " + termToTranslate;
            }

            return retValue;
        }
        #endregion

        public static long GetNumberofFiles(string selectedDrive)
        {
            try
            {
                // Counts .jpg files in every subfolder of the given root.
                String[] files = Directory.GetFiles(selectedDrive + "/", "*.jpg", SearchOption.AllDirectories);
                return files.Length;
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Finds the Participantname in the Participants.XML (from the xls control file)
        /// </summary>
        /// <param name="participantNumber">The Participant-Number</param>
        /// <returns></returns>
        public static string FindParticipantXML(string participantNumber)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(ConfigApplicationPath + "ConfigFiles/participants.xml");
                XmlElement root = xDoc.DocumentElement;
                XmlNodeList tests = root.SelectNodes("test");

                foreach (XmlNode testLine in tests)
                {
                    // Every "test" element needs both Deltagernr and Navn children; if either is
                    // missing, the null access is logged and rethrown.
                    string tlParticipantNumber = testLine["Deltagernr"].InnerText;
                    string tlParticipantName = testLine["Navn"].InnerText;
                    // Plain string equality, so "7" does not match "0007"; the caller must pass
                    // the number in the same form the file uses. The first match wins.
                    if (tlParticipantNumber == participantNumber)
                        return tlParticipantName;
                }
                // An unknown number gives an empty string, not null.
                return string.Empty;
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }
        }

        #region themes
        /// <summary>
        /// Indlæser alle temaerne
        /// </summary>
        /// <returns>SortedList med HashTable med ThemeId, ThemeAfter og ThemeBefore</returns>
        public static SortedList LoadThemes()
        {
            XmlDocument themesDoc = new XmlDocument();
            try
            {
                themesDoc.Load(ConfigApplicationPath + "ConfigFiles/Themes.xml");

                XmlNodeList tmlist = themesDoc.GetElementsByTagName("theme");
                // A fresh list on each call replaces the previous one, so themes removed from the
                // file disappear from _Themes too.
                _Themes = new SortedList();

                int i = 1;

                foreach (XmlNode tmRule in tmlist)
                {
                    ThemeStruct theme;
                    theme.ThemeId = tmRule.Attributes["value"].Value;
                    // The format must match exactly, e.g. "05-06-2024 14:00:00", whatever the
                    // computer's culture.
                    theme.ThemeAfter = DateTime.ParseExact(tmRule.Attributes["after"].Value, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    // ParseExact throws on a missing attribute or any other layout; the error is
                    // logged and rethrown, and no partial list is returned.
                    theme.ThemeBefore = DateTime.ParseExact(tmRule.Attributes["before"].Value, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

                    // Keys follow document order starting at 1, so the first theme element in
                    // Themes.xml has key 1.
                    _Themes.Add(i, theme);
                    i++;
                }
                // After three themes, i is 4 and NumberOfThemes becomes 4; the post-decrement
                // changes only the local i after that value is stored.
                _NumberOfThemes = i--;  // Increase one extra, since the array should start with 1
                return _Themes;
            }
            catch (Exception ex)
            {
                WriteErrorFile(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Struktur til at indeholde et tema
        /// </summary>
        public struct ThemeStruct
        {
            /// <summary>
            /// Text from the theme element's "value" attribute.
            /// </summary>
            public string ThemeId;
            /// <summary>
            /// Start of the theme's time window, parsed from the "after" attribute.
            /// </summary>
            public DateTime ThemeAfter;
            public DateTime ThemeBefore;
        }
        #endregion
    }
}
