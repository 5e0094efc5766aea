/*
 * Holds the contest rules as public static fields, filled by the static constructor from rules.xml
 * on first use of any member. Each rule is an XML element found by its id, with a value or an
 * active attribute; tests overwrite the fields directly.
 */
using System;
using System.Globalization;
using System.Xml;

namespace PhotoMarathon
{
    /// <summary>
    /// The contest rules, read once from ConfigFiles/rules.xml when first used; FormMaintainRules
    /// rewrites the file and restarts the program so that new rules take effect.
    /// </summary>
    static class Rule
    {
        public static bool ValidateParticipantXML;
        public static int minPictures;
        public static int maxPictures;
        public static bool WarningNumberOfPictures;
        public static bool SuspiciousDates;
        public static bool SuspiciousSoftware;
        public static bool DateRange;
        public static DateTime startDateTime;
        public static DateTime endDateTime;
        public static bool validateCamera;
        public static bool sortByDateTime;
        public static bool validateThemeBeforeAfter;
        public static bool automaticRotation;
        public static bool createThumbs;

        /// <summary>
        /// Runs once per program. Any failure, such as a missing file, element or attribute, or a
        /// bad number, boolean or date, is logged and rethrown, and .NET then raises
        /// TypeInitializationException on this and every later use of Rule.
        /// </summary>
        static Rule()
        {
            XmlDocument rulesDoc = new XmlDocument();
            try
            {
                rulesDoc.Load(Shared.ConfigApplicationPath + "ConfigFiles/rules.xml");
                ValidateParticipantXML = Active(rulesDoc, "ValidateParticipantXML");
                minPictures = Convert.ToInt32(Value(rulesDoc, "minPictures"));
                maxPictures = Convert.ToInt32(Value(rulesDoc, "maxPictures"));
                WarningNumberOfPictures = Active(rulesDoc, "WarningNumberOfPictures");
                SuspiciousDates = Active(rulesDoc, "SuspiciousDates");
                SuspiciousSoftware = Active(rulesDoc, "SuspiciousSoftware");
                DateRange = Active(rulesDoc, "DateRange");
                // The text must match dd-MM-yyyy HH:mm:ss exactly, day first and on a 24-hour
                // clock, whatever the machine's culture.
                startDateTime = DateTime.ParseExact(Value(rulesDoc, "startDateTime"), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                endDateTime = DateTime.ParseExact(Value(rulesDoc, "endDateTime"), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                validateCamera = Active(rulesDoc, "validateCamera");
                sortByDateTime = Active(rulesDoc, "sortByDateTime");
                validateThemeBeforeAfter = Active(rulesDoc, "validateThemeBeforeAfter");
                automaticRotation = Active(rulesDoc, "automaticRotation");
                createThumbs = Active(rulesDoc, "createThumbs");
            }
            catch (Exception ex)
            {
                Shared.WriteErrorFile(ex);
                throw ex;
            }
        }

        private static string Value(XmlDocument rulesDoc, string id)
        {
            // A missing element or attribute makes SelectSingleNode return null, so .Value throws
            // and the constructor's catch handles it.
            return rulesDoc.SelectSingleNode("rules/rule[@id='" + id + "']/@value").Value;
        }

        private static bool Active(XmlDocument rulesDoc, string id)
        {
            // Convert.ToBoolean accepts True or False in any letter case; any other text throws
            // FormatException.
            return Convert.ToBoolean(rulesDoc.SelectSingleNode("rules/rule[@id='" + id + "']/@active").Value);
        }
    }
}
