/*
 * Hands email jobs to a separate executable stored beside the running assembly, passing files with
 * -f, the subject with -s, and a recipient or CC with -r or -c. Each public overload builds one
 * argument string, quotes every value through Quote, and starts the process without waiting for
 * it. Any exception, such as the executable being absent, is swallowed and shown as a generic
 * error box.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QuoteSys
{
    public class Emailer
    {
        public static void SendMail(string file, string subject)
        {
            try
            {
                OpenMailUtil("-f " + Quote(file) + " -s " + Quote(subject));
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        public static void SendMail(List<string> files, string subject)
        {
            try
            {
                string args = string.Empty;
                // An empty list yields only the subject switch; each file adds its own -f pair.
                foreach (string file in files)
                {
                    args += " -f " + Quote(file);
                }
                OpenMailUtil(args + " -s " + Quote(subject));
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        public static void SendMail(string file, string subject, string recipient)
        {
            try
            {
                OpenMailUtil("-f " + Quote(file) + " -s " + Quote(subject) + " -r " + Quote(recipient));
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        public static void SendMailCC(string file, string subject, string CC)
        {
            try
            {
                OpenMailUtil("-f " + Quote(file) + " -s " + Quote(subject) + " -c " + Quote(CC));
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        /// <summary>
        /// Wraps a value in double quotes so the standard Windows argument parsing reads it back as
        /// one argument: backslashes stay literal unless they precede a quote or the closing quote,
        /// where they are doubled, and a quote gets one extra escaping backslash. For example a\"b
        /// becomes "a\\\"b" and C:\dir\ becomes "C:\dir\\"; null becomes "".
        /// </summary>
        private static string Quote(string value)
        {
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                quoted.Append(c);
                backslashes = 0;
            }
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        private static void OpenMailUtil(string args)
        {
            FileInfo file = new FileInfo(Assembly.GetExecutingAssembly().Location);
            string dir = Path.Combine(file.Directory.FullName, "ZENDAVIKEmailUtil.exe");
            Process.Start(dir, args);
        }
    }
}
