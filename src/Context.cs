/*
 * Keeps the application's settings as string key/value pairs in main.cfg, inside an APP_NAME
 * folder under the user's local application data. A single lazily made instance reads the file on
 * first use, or writes a default set when the file is missing, and each AddValue rewrites the
 * whole file. Typed getters parse the stored strings on each call and fall back to the caller's
 * default when the key is missing or the text does not parse. Loading also empties the configured
 * temp directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace QuoteSys
{
    class Context
    {
        const char SEPARATOR = '=';

        public const string APP_NAME = "OQS 2.0";
        const string FILE_NAME = "main.cfg";

        public const string TRUE = "TRUE";
        public const string FALSE = "FALSE";


        public const string TMP_DIR_KEY = "TempDirectory";
        public const string ROUND_FREIGHT_KEY = "Round_Freight";

        public const string DB_TEMPLATE_FILENAME = "default.qdb";
        private string mFilePath = "";
        private static Context mInstance = null;

        private Dictionary<string, string> mEntries;

        /// <summary>
        /// The APP_NAME folder under local application data. The constructor creates it before it
        /// builds the file path and reads the values.
        /// </summary>
        private string mWorkingDir;
        private Context()
        {
            mEntries = new Dictionary<string, string>();


            mWorkingDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            mWorkingDir = Path.Combine(mWorkingDir, APP_NAME);

            if (!Directory.Exists(mWorkingDir))
            {
                Directory.CreateDirectory(mWorkingDir);
            }
            mFilePath = Path.Combine(mWorkingDir, FILE_NAME);
            readValues();
        }

        /// <summary>
        /// With no file, four default entries are written out at once; otherwise each line that
        /// holds the separator is split into a key and a value.
        /// </summary>
        private void readValues()
        {
            if (!File.Exists(mFilePath))
            {
                mEntries.Clear();
                mEntries.Add("DBDirectory", mWorkingDir);
                mEntries.Add("DBFile", "qsys.qdb");
                mEntries.Add("LogoDirectory", mWorkingDir + "\\logos");
                mEntries.Add(TMP_DIR_KEY, mWorkingDir + "\\tmp");
                WriteFile();
            }
            else
            {
                using (StreamReader sr = new StreamReader(mFilePath))
                {
                    mEntries.Clear();
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        if (line.Contains(SEPARATOR))
                        {
                            try
                            {
                                //separate 
                                int index = line.IndexOf(SEPARATOR);
                                // The key ends one character before the separator, matching the
                                // 'key = value' form that WriteFile produces. For 'DBFile =
                                // qsys.qdb' the index is 7, the key Substring(0, 6) is 'DBFile'
                                // and the trimmed value is 'qsys.qdb'. A line that starts with '='
                                // asks for length -1 and throws.
                                string part1 = line.Substring(0, index - 1);
                                string part2 = line.Substring(index + 1);
                                part1 = part1.Trim();
                                part2 = part2.Trim();

                                // Add throws on a repeated key and the catch drops that line, so
                                // the first occurrence is kept.
                                mEntries.Add(part1, part2);
                            }
                            catch { }
                        }
                    }
                }
            }

            // The temp directory is deleted with its contents and recreated on every load, so
            // nothing in it survives from the previous run. Any failure here is ignored.
            try
            {
                if (mEntries.ContainsKey(TMP_DIR_KEY))
                {
                    var tmpDirectory = mEntries[TMP_DIR_KEY];
                    if (Directory.Exists(tmpDirectory))
                        Directory.Delete(tmpDirectory, true);

                    Directory.CreateDirectory(tmpDirectory);
                }
            }
            catch { }
        }


        /// <summary>
        /// Looks the key up directly and returns defaultValue when the indexer throws for a missing
        /// key.
        /// </summary>
        public string GetStringValue(string name, string defaultValue)
        {
            string outValue = "";

            try
            {
                outValue = mEntries[name];
            }
            catch
            {
                outValue = defaultValue;
            }
            return outValue;
        }

        /// <summary>
        /// int.Parse uses the current culture; a missing key, or text that is not a whole number in
        /// int range, gives defaultValue.
        /// </summary>
        public int GetIntValue(string name, int defaultValue)
        {
            int outValue = 0;
            try
            {
                outValue = int.Parse(mEntries[name]);
            }
            catch
            {
                outValue = defaultValue;
            }
            return outValue;
        }

        /// <summary>
        /// Case-insensitive match against TRUE: 'true' or 'True' give true, any other stored text
        /// gives false, and only a missing key gives defaultValue.
        /// </summary>
        public bool GetBoolValue(string name, bool defaultValue)
        {
            bool outValue = defaultValue;
            try
            {
                outValue = mEntries[name].ToUpper() == TRUE.ToUpper();
            }
            catch
            {
                outValue = defaultValue;
            }
            return outValue;
        }


        public double GetDoubleValue(string name, double defaultValue)
        {
            double outValue = 0.0;
            try
            {
                outValue = double.Parse(mEntries[name]);
            }
            catch
            {
                outValue = defaultValue;
            }
            return outValue;
        }

        public static string WorkingDir
        {
            get { return Instance.mWorkingDir; }
        }

        /// <summary>
        /// Static shortcuts onto Instance; the overload follows the default's type, so
        /// GetValue("x", 0) parses an int and GetValue("x", 0.0) parses a double.
        /// </summary>
        public static string GetValue(string name, string defaultValue)
        {
            return Instance.GetStringValue(name, defaultValue);
        }

        public static int GetValue(string name, int defaultValue)
        {
            return Instance.GetIntValue(name, defaultValue);
        }

        public static double GetValue(string name, double defaultValue)
        {
            return Instance.GetDoubleValue(name, defaultValue);
        }

        /// <summary>
        /// Inserts or replaces the entry and writes the whole file straight away.
        /// </summary>
        public void AddValue(string name, string value)
        {
            if (mEntries.ContainsKey(name))
            {
                mEntries[name] = value;
            }
            else
            {
                mEntries.Add(name, value);
            }
            WriteFile();
        }

        /// <summary>
        /// Stores the bool as TRUE or FALSE, the form that GetBoolValue reads back.
        /// </summary>
        public void AddValue(string name, bool value)
        {
            if (mEntries.ContainsKey(name))
            {
                mEntries[name] = value ? TRUE : FALSE;
            }
            else
            {
                mEntries.Add(name, value ? TRUE : FALSE);
            }
            WriteFile();
        }


        /// <summary>
        /// Overwrites the file with one 'key = value' line per entry, which is the spacing
        /// readValues expects when it cuts out the key.
        /// </summary>
        private void WriteFile()
        {
            using (StreamWriter sw = new StreamWriter(mFilePath, false))
            {
                foreach (var key in mEntries.Keys)
                {
                    sw.WriteLine(key + " " + SEPARATOR + " " + mEntries[key]);
                }
            }
        }
        /// <summary>
        /// Gets the path this assembly was loaded from, for the
        /// currently executing assembly. (This may be a network path,
        /// etc.)
        /// </summary>
        /// <returns>
        /// If the currently executing assembly was created from
        /// a file (recommended) then the location of the file
        /// on disk otherwise the name of the assembly.
        /// </returns>
        public static string currentPath()
        {
            return Assembly.GetExecutingAssembly().Location;
        }

        /// <summary>
        /// Made on first access. That access creates the working folder, reads or writes main.cfg
        /// and resets the temp directory.
        /// </summary>
        public static Context Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new Context();
                }
                return mInstance;
            }
        }
    }
}
