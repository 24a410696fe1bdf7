/*
 * Reads a whole comma-separated file into memory as a table of string rows, built once in the
 * constructor and then read through GetCell, GetColumnNames and the size properties. The
 * constructor reads raw lines and joins any line whose quoted cell is still open with the lines
 * after it. It then splits each joined record into cells with ParseLine and GetFirstCell, drops
 * records with no non-empty cell, and finally computes the column count. Every cell passes through
 * ReplaceQuotes, which maps typographic dashes, quotes and ellipses to plain ASCII using two
 * static tables shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuoteSys {
    public class CSVReader {

        /// <summary>
        /// Shared by every reader and filled by the first constructor call; ReplaceQuotes reads
        /// them, so it depends on at least one reader having been constructed.
        /// </summary>
        private static Dictionary<char, char> mSpecialChars;
        private static Dictionary<string, string> mSpecialStrings;

        private string mFilename;
        /// <summary>
        /// One list per kept record, in file order; rows can have different lengths, since a row
        /// holds only the cells its record actually contained.
        /// </summary>
        List<List<string>> mTable;
        /// <summary>
        /// The highest count of columns up to the last non-empty cell of any row, not the length of
        /// the longest row.
        /// </summary>
        int mNumColumns;

        public CSVReader(string filename) {

            // Checking only one of the two tables is enough because both are created together
            // here.
            if (mSpecialStrings == null) {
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

            List<string> rawLines = new List<string>();
            string line;

            // The whole file is read before any parsing so the merging pass below can look ahead
            // to later lines.
            using (StreamReader reader = new StreamReader(filename)) {
                while (!reader.EndOfStream) {
                    line = reader.ReadLine();
                    rawLines.Add(line);
                }

                reader.Close();
            }

            List<string> lines = new List<string>();

            // Merge lines just in case newline character was within quotes
            for (int i = 0; i < rawLines.Count; i++) {
                string newLine = rawLines[i];
                // A record whose quoted cell is still open absorbs the following lines, joined by
                // a single space, so a newline inside a cell becomes a space: the lines "a and
                // b",c become "a b",c. An unterminated quote keeps absorbing up to the last line
                // of the file.
                while (i + 1 < rawLines.Count && !(isCompleteLine(newLine))) {
                    newLine += " " + rawLines[i + 1];
                    i++;
                }
                lines.Add(newLine);
            }


            mTable = new List<List<string>>();
            mNumColumns = 0;

            // Counts joined records, not raw file lines, and still advances for skipped empty
            // records, so the number in an error message can differ from the physical line where a
            // quoted cell started.
            int lineNumber = 1;
            List<string> row;
            bool empty;
            foreach (string newLine in lines) {
                try {
                    row = ParseLine(newLine);

                    // Skip completely empty lines
                    empty = true;
                    foreach (string s in row) {
                        if (!string.IsNullOrEmpty(s)) {
                            empty = false;
                            break;
                        }
                    }
                    if (!empty) {
                        mTable.Add(row);
                    }
                } catch (InvalidDataException e) {
                    throw new InvalidDataException("Error reading line " + lineNumber + " " + e.Message);
                }
                lineNumber++;
            }

            // Find mNumColumns
            for (int r = 0; r < mTable.Count; r++) {
                // For each row, maxIndex ends as one past the last non-empty cell: for a, empty,
                // b, empty it is 3, so trailing empty cells never widen the table.
                int maxIndex = 0; // Index of column not empty
                for (int i = 0; i < mTable[r].Count; i++) {
                    if (mTable[r][i].Length > 0) {
                        maxIndex = i + 1;
                    }
                }
                mNumColumns = Math.Max(mNumColumns, maxIndex);
            }

        }


        // Returns false if we're in the middle of a cell with a newline inside it
        public bool isCompleteLine(string line) {

            if (line.Length == 0) {
                return true;
            }

            // A line starting with an apostrophe is a comment and never pulls in the following
            // line, even if it holds an unmatched quote.
            if (line[0] == '\'') { // Comment
                return true; 
            }

            // Check if cells begin with a quoted quotes, in which case line is not complete
            bool foundEndQuote = true;
            // Walks the line cell by cell with the same scanning rules as GetFirstCell, but only
            // to learn whether the last cell scanned was closed; foundEndQuote reflects just that
            // last cell. It throws the same InvalidDataException for a closing quote followed by
            // anything other than a comma.
            while (line.Length > 0) {
                foundEndQuote = false;
                char firstChar = line[0];

                int pos = 0;
                bool inQuote = (firstChar == '"');
                if (inQuote) {
                    pos++;
                }

                bool completedCell = false;
                while (!completedCell && pos < line.Length) {


                    bool foundQuotedQuote = false;
                    if (!inQuote && line[pos] == ',') {
                        completedCell = true;
                        pos++;
                    } else if (inQuote && line[pos] == '\"') {
                        if (pos + 1 < line.Length && line[pos + 1] == '\"') { // Look ahead to see if next char is also quote
                            foundQuotedQuote = true;
                            pos += 2; // Skip the next quote
                        } else if (pos + 1 < line.Length && line[pos + 1] == ',') {
                            pos += 2;
                            completedCell = true;
                        } else if (pos + 1 >= line.Length) {
                            completedCell = true;
                            pos++;
                        } else {
                            throw new System.IO.InvalidDataException("at position " + (pos + 1));
                        }
                    } else if (line[pos] == ',' && !inQuote) {
                        completedCell = true;
                        pos++;
                    } else {
                        pos++;
                    }
                    if (pos == line.Length) { // reached end of line
                        // At the end of the line an unquoted cell is always complete, while a
                        // quoted one is complete only if its last character is a closing quote
                        // rather than half of a doubled pair; "a"" is still open because its final
                        // two quotes are an escaped quote.
                        if ( !inQuote || (!foundQuotedQuote && line[pos - 1] == '"')) {
                            completedCell = true;
                        }
                    }

                }
                foundEndQuote = completedCell;

                line = line.Substring(pos);

            }
            return foundEndQuote;
        }

        public List<string> GetColumnNames() {
            // Returns the first kept row itself, not a copy, so changes made by the caller alter
            // the table; null when no rows were kept.
            if (mTable == null || mTable.Count == 0) {
                return null;
            }
            return mTable[0];
        }

        private List<string> ParseLine(string line) {

            List<string> row = new List<string>();

            // GetFirstCell consumes one cell and shortens line each time, so the loop ends when
            // the text is used up; a trailing comma therefore yields no final empty cell, and an
            // empty line yields an empty row.
            while (line.Length > 0) {
                try {
                    row.Add(GetFirstCell(ref line));
                } catch (System.IO.InvalidDataException e) {
                    // row.Count + 1 is the one-based number of the cell that failed.
                    throw new System.IO.InvalidDataException("at cell " + (row.Count + 1) + " " + e.Message);
                }
            }

            return row;
        }

        private string GetFirstCell(ref string line) {
            string buffer = "";

            if (line.Length == 0) {
                return "";
            }

            // A leading apostrophe starts a comment that runs to the end of the line: it yields one
            // empty cell, so a comment line is dropped as empty.
            if (line[0] == '\'') { // Comment
                line = "";
            } else {


                char firstChar = line[0];

                int pos = 0;
                // A cell is quoted only if its very first character is a quote; a quote later in
                // an unquoted cell is kept as an ordinary character.
                bool inQuote = (firstChar == '"');
                if (inQuote) {
                    pos++;
                }
                StringBuilder cell = new StringBuilder();

                bool completedCell = false;
                while (!completedCell && pos < line.Length) {
                    if (!inQuote && line[pos] == ',') {
                        completedCell = true;
                        pos++;
                    } else if (inQuote && line[pos] == '\"') {
                        // Inside quotes, a doubled quote becomes one literal quote; a single quote
                        // closes the cell only when followed by a comma or the end of the line,
                        // and anything else after it is rejected with its one-based position.
                        if (pos + 1 < line.Length && line[pos + 1] == '\"') { // Look ahead to see if next char is also quote
                            cell.Append("\"");
                            pos += 2; // Skip the next quote
                        } else if (pos + 1 < line.Length && line[pos + 1] == ',') {
                            pos += 2;
                            completedCell = true;
                        } else if (pos + 1 >= line.Length) {
                            completedCell = true;
                            pos++;
                        } else {
                            throw new System.IO.InvalidDataException("at position " + (pos + 1));
                        }
                    } else if (line[pos] == ',' && !inQuote) {
                        completedCell = true;
                        pos++;
                    } else {
                        cell.Append(line[pos]);
                        pos++;
                    }
                }

                buffer = cell.ToString();
                // Leaves line at the start of the next cell, just after the separating comma.
                line = line.Substring(pos);
            }

            return ReplaceQuotes(buffer);
        }

        public static string ReplaceQuotes(string buffer) {

            // Each table entry is applied over the whole string, single characters first and then
            // multi-character strings; an ellipsis character, for example, becomes three dots.
            foreach (char key in mSpecialChars.Keys) {
                if (buffer.IndexOf(key) > -1) {
                    buffer = buffer.Replace(key, mSpecialChars[key]);
                }
            }

            foreach (string key in mSpecialStrings.Keys) {
                if (buffer.IndexOf(key) > -1) {
                    buffer = buffer.Replace(key, mSpecialStrings[key]);
                }
            }

            return buffer;
        }


        public string GetCell(int row, int col) {
            // Row and column are zero-based, and row 0 is the same row GetColumnNames returns.
            if (mTable.Count <= row || row < 0) {
                throw new IndexOutOfRangeException("Row " + row + " does not exist");
            }
            if (NumColumns <= col || col < 0) {
                throw new IndexOutOfRangeException("Column " + col + " does not exist");
            }
            // Rows can be shorter than NumColumns, so missing cells read as empty strings instead
            // of throwing.
            if (mTable[row].Count <= col) {
                return "";
            }
            return mTable[row][col];
        }

        public int NumColumns {
            get {
                return mNumColumns;
            }
        }

        public int NumRows {
            get {
                return mTable.Count;
            }
        }

    }
}
