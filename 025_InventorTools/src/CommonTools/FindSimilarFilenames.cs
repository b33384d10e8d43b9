/*
 * Groups file names by a key cut from each name according to a short pattern, and returns the
 * files whose key equals the key of a given file. A pattern is either one or two "start,length"
 * pairs joined by '&', which cut fixed character ranges, or a mix of ';', ',' and the markers '_'
 * and '-', which splits names at separator characters. Initialize parses the pattern into static
 * fields, KeyFromFileName reads those fields for each name, and FindBy runs both in that order
 * over an extension-filtered list. Because all state is static, each Initialize call replaces the
 * settings used by every later key computation.
 */
namespace CommonTools
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;

    public static class FindSimilarFilenames
    {
        /// <summary>
        /// The trimmed, uppercased pattern from the last Initialize call; KeyFromFileName checks it
        /// for "-" or "_" before a single separator.
        /// </summary>
        public static string muster;
        /// <summary>
        /// Characters of a delimiter pattern other than '_', ';' and '-', in pattern order; a
        /// non-empty value selects separator-based keys in KeyFromFileName.
        /// </summary>
        private static string Strichpunkt;
        /// <summary>
        /// The '_', ';' and '-' characters of a delimiter pattern, in order; a '_' at a position
        /// means the piece at that position goes into the key.
        /// </summary>
        private static string Komma;
        /// <summary>
        /// Start and length of the first and second range cut; a length of zero disables the cut.
        /// Starts are parsed 1-based, FindBy makes positive ones 0-based, and negative starts count
        /// from the end of the name.
        /// </summary>
        public static int substring1Start;
        public static int substring1Length;
        public static int substring2Start;
        public static int substring2Length;
        /// <summary>
        /// Distinct characters of Strichpunkt; their count decides how KeyFromFileName splits a
        /// name.
        /// </summary>
        private static List<char> sepList;

        public static void Initialize(string muster)
        {
            // The parameter hides the field, so the field is set explicitly on the next line.
            muster = muster.Trim().ToUpper();
            FindSimilarFilenames.muster = muster;
            // Every field is reset first, so a pattern that fits no branch leaves empty strings
            // and zero lengths, and every key then comes out empty.
            Strichpunkt = string.Empty;
            Komma = string.Empty;
            substring1Start = 0;
            substring1Length = 0;
            substring2Start = 0;
            substring2Length = 0;
            sepList = new List<char>();

            // Traced for "_;_,-": only ',' is outside "_;-", so Strichpunkt becomes "," and Komma
            // becomes "_;_-".
            if (muster.Contains(";") && muster.Contains(","))
            {
                foreach (char ch in muster)
                {
                    if (!Enumerable.Contains("_;-", ch))
                    {
                        Strichpunkt += ch;
                        if (!sepList.Contains(ch))
                            sepList.Add(ch);
                    }
                }

                foreach (char ch in muster)
                {
                    if (Enumerable.Contains("_;-", ch))
                        Komma += ch;
                }

                return;
            }

            if (Enumerable.Contains(muster, ','))
            {
                if (muster.Contains("&"))
                {
                    var subStrings = muster.Split('&');
                    // A pattern with more than one '&' leaves both cuts at zero.
                    if (subStrings.Length != 2)
                        return;

                    ParsePattern(subStrings[0].Trim(), out substring1Start, out substring1Length);
                    ParsePattern(subStrings[1].Trim(), out substring2Start, out substring2Length);
                    return;
                }

                ParsePattern(muster, out substring1Start, out substring1Length);
            }
        }

        /// <summary>
        /// Letters, digits and '-' before the first comma form the start and those after it form
        /// the length; other characters, including later commas, are skipped. Text that does not
        /// parse leaves 0, so "-6,2" gives -6 and 2, while "X,4" gives 0 and 4.
        /// </summary>
        public static void ParsePattern(string muster, out int substringStart, out int substringLength)
        {
            string subTmp1 = string.Empty;
            string subTmp2 = string.Empty;
            bool hat2 = false;
            string musterTmp = muster;

            substringStart = 0;
            substringLength = 0;

            for (var index = 0; index < musterTmp.Length; index++)
            {
                char oneChar = musterTmp[index];

                if (oneChar == ',')
                {
                    if (!hat2 && subTmp1.Length > 0 && int.TryParse(subTmp1, out int subStart))
                        substringStart = subStart;

                    hat2 = true;
                }
                else if (char.IsLetterOrDigit(oneChar) || oneChar == '-')
                {
                    if (!hat2)
                        subTmp1 += oneChar;
                    else
                        subTmp2 += oneChar;
                }
            }

            if (hat2 && subTmp2.Length > 0)
            {
                if (int.TryParse(subTmp2, out int subLength))
                    substringLength = subLength;
            }
        }

        public static string KeyFromFileName(string fileNameWithoutExtension)
        {
            string resultStr = string.Empty;

            // Only the pattern was uppercased, so separators are matched against the name
            // case-sensitively.
            if (Strichpunkt.Length > 0)
            {
                var dataList = new List<string>();

                // Each separator is searched in pattern order after the previous hit; a separator
                // that is not found adds no piece, and the rest of the name always becomes the
                // last piece.
                if (Strichpunkt.Length > 1 && sepList.Count > 1)
                {
                    var startIndex = 0;

                    for (var index = 0; index < Strichpunkt.Length; index++)
                    {
                        var indexMatch = fileNameWithoutExtension.IndexOf(Strichpunkt[index], startIndex);
                        if (indexMatch > -1)
                        {
                            var data = fileNameWithoutExtension.Substring(startIndex, indexMatch - startIndex);
                            startIndex = indexMatch + 1;
                            dataList.Add(data);
                        }
                    }

                    dataList.Add(fileNameWithoutExtension.Substring(startIndex));
                }
                else if (sepList.Count == 1 && Strichpunkt.Length == 1)
                {
                    var sepIndex = fileNameWithoutExtension.IndexOf(sepList[0]);
                    // "-" before the separator keeps the text after it and "_" keeps the text
                    // before it; when the separator is absent the first case keeps the whole name
                    // and the second leaves the key empty.
                    if (muster.Contains(string.Concat("-", Strichpunkt[0])))
                    {
                        resultStr = fileNameWithoutExtension.Substring(sepIndex + 1);
                    }
                    else
                    {
                        if (muster.Contains(string.Concat("_", Strichpunkt[0])) && sepIndex >= 0)
                            resultStr = fileNameWithoutExtension.Substring(0, sepIndex);
                    }
                }
                else if (sepList.Count == 1 && Strichpunkt.Length > 1)
                {
                    // One separator repeated in the pattern splits the name at every occurrence.
                    dataList = fileNameWithoutExtension.Split(sepList[0]).ToList();
                }

                // Pieces are combined only when their count equals the number of markers.
                if (dataList.Count == Komma.Length)
                {
                    for (var index = 0; index < Komma.Length; index++)
                    {
                        if (Enumerable.Contains("_", Komma[index]))
                            resultStr += dataList[index];
                    }
                }
            }
            else
            {
                // For "1,4&6,5" after FindBy's adjustment, "A100_Welle_01" gives "A100" plus
                // "Welle", so the key is "A100Welle".
                if (substring1Length > 0)
                {
                    resultStr = SafeSubstring(fileNameWithoutExtension, substring1Start, substring1Length);
                    if (substring2Length > 0)
                    {
                        // For "1,4&12,2" the second start is 11, and 13 - 11 = 2 is below 0 + 4,
                        // so the whole name becomes the key.
                        if (fileNameWithoutExtension.Length - substring2Start < substring1Start + substring1Length)
                            resultStr = fileNameWithoutExtension;
                        else
                            resultStr += SafeSubstring(fileNameWithoutExtension, substring2Start, substring2Length);
                    }
                }
            }

            return resultStr;
        }

        /// <summary>
        /// A range running past the end is shortened, and a range starting at or past the end gives
        /// an empty string.
        /// </summary>
        private static string SafeSubstring(string text, int start, int length)
        {
            string result = string.Empty;

            if (start >= 0 && length > 0)
            {
                var count = Math.Min(text.Length - start, length);
                if (count > 0)
                    result = text.Substring(start, count);
            }
            else if (start < 0 && length > 0)
            {
                // A negative start counts back from the end: "-6,2" on the 13-character
                // "A100_Welle_01" gives begin 7 and count 2, so "ll".
                var begin = text.Length + start;
                var count = Math.Min(text.Length - begin, length);
                if (begin >= 0)
                    result = text.Substring(begin, count);
            }
            else if (start >= 0 && length < 0)
            {
                result = text.Substring(start, text.Length + length);
            }

            return result;
        }

        /// <summary>
        /// Names whose key is empty are left out; each list keeps the input order.
        /// </summary>
        private static Dictionary<string, List<string>> myKeyFromFileName(List<string> list)
        {
            var result = new Dictionary<string, List<string>>();
            foreach (var name in list)
            {
                var key = KeyFromFileName(Path.GetFileNameWithoutExtension(name));
                if (key != string.Empty)
                {
                    if (!result.ContainsKey(key))
                        result[key] = new List<string>();
                    result[key].Add(name);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the names, without directory, that share the key of filename; with "1,4" and
        /// "A100_Welle_01.iam" the key "A100" matches the three A100 .ipt files and the .iam file
        /// itself.
        /// </summary>
        public static List<string> FindBy(List<string> fileListToSearch, string searchpattern, string searchExtension, string filename)
        {
            Initialize(searchpattern);
            // Pattern positions are 1-based; only positive starts are shifted, so negative starts
            // keep counting from the end.
            if (substring1Start > 0)
                substring1Start--;

            if (substring2Start > 0)
                substring2Start--;

            var searchExtensionList = searchExtension.Split('|');
            var fileNamesList = new List<string>();

            foreach (var file in fileListToSearch)
            {
                foreach (var searchExtension_tmp in searchExtensionList)
                {
                    // The uppercased extension only has to contain an alternative, and a file
                    // matching two alternatives is added twice.
                    if (Path.GetExtension(file).ToUpper().Contains(searchExtension_tmp.ToUpper()))
                        fileNamesList.Add(Path.GetFileName(file));
                }
            }

            var dictionaryWithKeyMatchedList = myKeyFromFileName(fileNamesList);
            // Keys are taken from the names without their extension, the same as the listed names.
            var key_to_search = KeyFromFileName(Path.GetFileNameWithoutExtension(filename));
            // A key absent from the dictionary, including the empty key, gives a new empty list.
            if (dictionaryWithKeyMatchedList.ContainsKey(key_to_search) && dictionaryWithKeyMatchedList[key_to_search].Count > 0)
                return dictionaryWithKeyMatchedList[key_to_search];

            return new List<string>();
        }

        /// <summary>
        /// Writes each sample name to the debug output under the class name, then runs every
        /// pattern against "A100_Welle_01.iam" and discards the results.
        /// </summary>
        public static void Testreihe()
        {
            var testList = new List<string>();
            testList.Add("A100_Welle_01.ipt");
            testList.Add("A100_Welle_02.ipt");
            testList.Add("A100_Lager_01.ipt");
            testList.Add("A200_Welle_01.ipt");
            testList.Add("A200-Deckel-01.ipt");
            testList.Add("A100_Welle_01.iam");
            testList.Add("B300_Rahmen_01.ipt");
            testList.Add("B300_Rahmen_02.ipt");
            testList.Add("C400.ipt");

            foreach (var s in testList)
            {
                var ausgabe = string.Concat("Testdatei: ", s);
                if (!string.IsNullOrEmpty(s))
                    Debug.WriteLine(ausgabe, "FindSimilarFilenames");
            }

            var substr1 = "A100_Welle_01.iam";
            string testMuster;

            testMuster = "1,4";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "1,4&6,5";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "6,5";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "1,2&6,2";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "2,3";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "-6,2";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "1,4&12,2";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "1,10";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "_;_,-";
            Weiterleitung(testList, substr1, testMuster);
            testMuster = "-;_,_";
            Weiterleitung(testList, substr1, testMuster);
        }

        /// <summary>
        /// Returns the first name found for the pattern, searching .ipt and .iam files.
        /// </summary>
        private static string Weiterleitung(List<string> fileList, string filename, string muster)
        {
            var findList = FindBy(fileList, muster, ".ipt|.iam", filename).ToArray();
            return findList[0];
        }
    }
}
