/*
 * Keeps a licence ID for each software in one text file and a hidden last-access date in another.
 * Licence entries are joined by Seperator into one string. GetLicenceIDFromSoftware reads them,
 * Update replaces or appends one and writes back only on change, and TryDelete removes one from a
 * given string without touching disk. StoreLastValidAccess scatters the characters of today's
 * short date into a random 19-digit number, and ReadLastValidAccess reverses this using the same
 * position table from GetLastValidAccessArrayIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LicenceApiClient
{
    public static class LicencePropertyStore
    {
        /// <summary>
        /// Splits the licence file into entries, so a software name or licence ID containing it
        /// would be cut apart on reading.
        /// </summary>
        public const char Seperator = '&';
        /// <summary>
        /// Reading this property creates the folder if it is absent, so the licence file path built
        /// from it always points into an existing directory.
        /// </summary>
        private static string PathLicenceData
        {
            get
            {
                string Path = System.IO.Path.Combine(Environment.GetEnvironmentVariable(StringLookup.Lookup(18688)), StringLookup.Lookup(18879));
                if (System.IO.Directory.Exists(Path) == false) System.IO.Directory.CreateDirectory(Path);
                return Path;
            }
        }
        private static string FullFileNameLizenzen
        {
            get
            {
                return System.IO.Path.Combine(PathLicenceData, StringLookup.Lookup(19996));
            }
        }
        /// <summary>
        /// Lies directly in the local application data folder, not under PathLicenceData, so
        /// reading it creates no directory.
        /// </summary>
        private static string FullFileNameSoftwareVersion
        {
            get
            {
                return System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringLookup.Lookup(19984));
            }
        }

        /// <summary>
        /// Returns empty when the file is missing or empty, or when no entry starts with software.
        /// The out value is the raw file text, or empty if there is no file.
        /// </summary>
        public static string GetLicenceIDFromSoftware(string software, out string propertySettingsLizenzen)
        {
            string licenceID = string.Empty;
            propertySettingsLizenzen = string.Empty;
            if (System.IO.File.Exists(FullFileNameLizenzen))
            {
                propertySettingsLizenzen = System.IO.File.ReadAllText(FullFileNameLizenzen);
            }
            if (string.IsNullOrEmpty(propertySettingsLizenzen) == false)
            {
                var licenceInfo = propertySettingsLizenzen.Split(LicencePropertyStore.Seperator);
                for (int index = 0; index < licenceInfo.Length; index++)
                {
                    // This is a prefix match, and the first entry that starts with software wins.
                    if (licenceInfo[index].StartsWith(software))
                    {
                        // Takes the piece after the first '='. For content "A=1&B=2" and software
                        // "B", the entry "B=2" yields "2".
                        licenceID = licenceInfo[index].Split('=')[1];
                        break;
                    }
                }
            }
            return licenceID;
        }

        /// <summary>
        /// Works only on the passed text and never writes the file; the result is returned to the
        /// caller.
        /// </summary>
        public static string TryDelete(string propertySettingsLizenzen, string software, string licenseID)
        {
            if (string.IsNullOrEmpty(propertySettingsLizenzen) == false)
            {
                var insertContent = propertySettingsLizenzen.Split(Seperator).ToList<string>();
                // List.Remove drops only the first entry exactly equal to this text. With no
                // match, the rejoined string equals the input.
                insertContent.Remove(software + StringLookup.Lookup(20081) + licenseID);
                propertySettingsLizenzen = String.Join(Seperator.ToString(), insertContent);
            }
            return propertySettingsLizenzen;
        }

        /// <summary>
        /// Replaces the first entry that starts with the software name, or appends a new one, then
        /// saves.
        /// </summary>
        public static void Update(LicenceRequest licenceRequest)
        {
            string licenceInfo = string.Empty;
            string licenceInfoRead = string.Empty;
            if (System.IO.File.Exists(FullFileNameLizenzen))
            {
                licenceInfo = System.IO.File.ReadAllText(FullFileNameLizenzen);
                licenceInfoRead = licenceInfo;
            }
            // With no file or empty content, the file becomes a single entry.
            if (string.IsNullOrEmpty(licenceInfo))
            {
                licenceInfo = licenceRequest.Software + StringLookup.Lookup(20223) + licenceRequest.LicenseID;
            }
            else
            {
                var insertContent = licenceInfo.Split(Seperator);
                char split = Seperator;
                bool licenceFound = false;
                for (int index = 0; index < insertContent.Length; index++)
                {
                    if (insertContent[index].StartsWith(licenceRequest.Software))
                    {
                        insertContent[index] = licenceRequest.Software + StringLookup.Lookup(20223) + licenceRequest.LicenseID;
                        licenceFound = true;
                        break;
                    }
                }
                if (licenceFound)
                {
                    licenceInfo = String.Join(split.ToString(), insertContent);
                }
                else
                {
                    // No entry matched, so the new entry is appended after the text looked up by
                    // 20217.
                    var interpolatedString = new System.Text.StringBuilder();
                    interpolatedString.Append(licenceInfo);
                    interpolatedString.Append(StringLookup.Lookup(20217));
                    interpolatedString.Append(licenceRequest.Software);
                    interpolatedString.Append(StringLookup.Lookup(20223));
                    interpolatedString.Append(licenceRequest.LicenseID);
                    licenceInfo = interpolatedString.ToString();
                }

            }
            // licenceInfoRead holds what was on disk, so an update that changes nothing skips the
            // write.
            if (licenceInfo != licenceInfoRead)
            {
                System.IO.File.WriteAllText(FullFileNameLizenzen, licenceInfo);
            }
        }

        /// <summary>
        /// Writes the date as a 19-digit number whose other digits are random, so the stored text
        /// differs on each call even on the same day.
        /// </summary>
        public static void StoreLastValidAccess()
        {
            DateTime now = DateTime.Now;
            string nowText = now.ToShortDateString();
            var arrayIndex = GetLastValidAccessArrayIndex();
            // A number in [10^18, 9*10^18) always has 19 digits, so every target index
            // from the table below (at most 18) exists; the remaining digits are random filler.
            char[] storeContent = (1000000000000000000L + (long)(new Random().NextDouble() * 8e18)).ToString().ToCharArray();
            // Copies eight date characters: positions 0,1,3,4,6,7,8,9 of nowText go to digits
            // 6,18,1,12,3,15,9,13. Because of this, nowText needs at least ten characters, and
            // positions 2 and 5 are never stored.
            for (int index = 0; index < 8; index++)
            {
                storeContent[arrayIndex[index].Value] = nowText[arrayIndex[index].Key];
            }
            var checkSoftwareIdent = string.Empty;
            if (System.IO.File.Exists(FullFileNameSoftwareVersion))
            {
                checkSoftwareIdent = System.IO.File.ReadAllText(FullFileNameSoftwareVersion);
            }
            if (new string(storeContent) != checkSoftwareIdent)
            {
                System.IO.File.WriteAllText(FullFileNameSoftwareVersion, new string(storeContent));
            }
        }

        public static DateTime ReadLastValidAccess()
        {
            try
            {
                if (System.IO.File.Exists(FullFileNameSoftwareVersion))
                {
                    var lastAccess = System.IO.File.ReadAllText(FullFileNameSoftwareVersion);
                    var arrayIndex = GetLastValidAccessArrayIndex();
                    // This text supplies the characters at positions 2 and 5, which were not
                    // stored. It needs at least ten characters.
                    char[] storeContent = StringLookup.Lookup(16865).ToCharArray();
                    for (int index = 0; index < 8; index++)
                    {
                        // Reverses the store. For the pair (1,18), digit 18 of the file goes back
                        // to date position 1.
                        storeContent[arrayIndex[index].Key] = lastAccess[arrayIndex[index].Value];
                    }
                    // TryParse uses the current culture, so it succeeds only when the rebuilt text
                    // is a date that culture accepts.
                    if (DateTime.TryParse(new string(storeContent), out DateTime lastTime))
                    {
                        return lastTime;
                    }
                }
            }
            catch { }
            // A missing, short or unreadable file, or text that does not parse, ends here and
            // gives DateTime.MinValue.
            return default;
        }

        /// <summary>
        /// Key is a position in the date text and Value a position in the stored number. Both
        /// methods depend on these same pairs, and every Value is distinct, so no stored character
        /// overwrites another.
        /// </summary>
        private static KeyValuePair<int, int>[] GetLastValidAccessArrayIndex()
        {
            return new KeyValuePair<int, int>[]
            {
            new KeyValuePair<int, int>(key:0, value:6),
            new KeyValuePair<int, int>(key:1, value:18),
            new KeyValuePair<int, int>(key:3, value:1),
            new KeyValuePair<int, int>(key:4, value:12),
            new KeyValuePair<int, int>(key:6, value:3),
            new KeyValuePair<int, int>(key:7, value:15),
            new KeyValuePair<int, int>(key:8, value:9),
            new KeyValuePair<int, int>(key:9, value:13)
        };
        }

    }
}
