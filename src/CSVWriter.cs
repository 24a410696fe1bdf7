/*
 * Writes a header row and then each content row to a file as comma-separated text, in the format
 * CSVReader parses. Each cell is quoted only when it contains a quote, comma, carriage return or
 * line feed, with inner quotes doubled. A cell holding a newline reads back through CSVReader with
 * that newline turned into a space.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuoteSys
{
    public class CSVWriter
    {
        /// <summary>
        /// A cell containing any of these characters, or any in CHARS_NEW_LINE, is written inside
        /// quotes.
        /// </summary>
        public static char[] CHARS_NEED_QUOTED = { '\"', ',' };
        public static char[] CHARS_NEW_LINE = { '\n', '\r' };

        private static Dictionary<char, char> mSpecialChars;
        private static Dictionary<string, string> mSpecialStrings;

        private string mFilename;
        private List<string> mHeaders;
        private List<List<string>> mContent;


        public CSVWriter(string filename, List<string> headers, List<List<string>> content)
        {
            if (mSpecialStrings == null)
            {
                mSpecialChars = new Dictionary<char, char>();
                mSpecialStrings = new Dictionary<string, string>();
                mSpecialChars.Add('–', '-');
                mSpecialChars.Add('—', '-');
                mSpecialChars.Add('―', '-');
                mSpecialChars.Add('‗', '_');
                mSpecialChars.Add('‘', '\'');
                mSpecialChars.Add('’', '\'');
                mSpecialChars.Add('‚', ',');
                mSpecialChars.Add('‛', '\'');
                mSpecialChars.Add('“', '"');
                mSpecialChars.Add('”', '"');
                mSpecialChars.Add('„', '"');
                mSpecialChars.Add('′', '\'');
                mSpecialChars.Add('″', '"');
                mSpecialChars.Add('�', '"');
                mSpecialStrings.Add("…", "...");
            }
            mFilename = filename;
            mHeaders = headers;
            mContent = content;
        }

        public void writeFile()
        {
            // Creating the writer replaces any existing file at mFilename; headers go first so a
            // reader sees them as row 0.
            using (StreamWriter writer = new StreamWriter(mFilename))
            {
                this.writeLine(mHeaders, writer);

                foreach (List<string> row in mContent)
                {
                    this.writeLine(row, writer);
                }

                writer.Close();
            }
        }

        private void writeLine(List<string> values, StreamWriter writer)
        {
            bool first = true;

            // Commas go only between cells, so an empty trailing cell still writes a comma: a
            // followed by an empty cell writes a, which CSVReader reads back as a single cell.
            foreach (string item in values) {
                if (!first) {
                    writer.Write(",");
                }
                first = false;
                this.writeCell(item, writer);
            }
            writer.Write(writer.NewLine);
        }

        private void writeCell(string value, StreamWriter writer)
        {
            StringBuilder line = new StringBuilder();

            // Cells must be non-null, since the check calls methods on value. The text say "hi",
            // ok is written as "say ""hi"", ok", with each inner quote doubled and the whole cell
            // wrapped in quotes.
            if (value.IndexOfAny(CHARS_NEED_QUOTED) >= 0 || value.IndexOfAny(CHARS_NEW_LINE) >= 0) {
                line.Append('"');
                for(int i=0;i<value.Length;i++) {
                    line.Append(value[i]);
                    if (value[i]=='"') {
                        line.Append('"');
                    }
                }
                line.Append('"');
            } else {
                line.Append(value);   
            }

            writer.Write(line.ToString());
        }
    }
}
