// Stand-in for the mail program ZENDAVIKEmailUtil.exe that Emailer.cs starts beside QuoteSys.exe
// with -f file (repeated), -s subject, -r recipient and -c cc. Instead of opening a new message it
// writes it into a folder of its own under LocalApplicationData/"OQS 2.0"/outbox: message.txt
// (recipient or cc, subject, attachments) and a copy of each attached file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MailUtil
{
    public class Program
    {
        public static int Main(string[] args)
        {
            List<string> files = new List<string>();
            string subject = "";
            string recipient = "";
            string cc = "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "-f": files.Add(args[i + 1]); break;
                    case "-s": subject = args[i + 1]; break;
                    case "-r": recipient = args[i + 1]; break;
                    case "-c": cc = args[i + 1]; break;
                }
            }

            try
            {
                string outbox = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OQS 2.0"), "outbox");
                // One folder per message, named by the time it was written.
                string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
                string folder = Path.Combine(outbox, stamp);
                for (int n = 1; Directory.Exists(folder); n++)
                {
                    folder = Path.Combine(outbox, stamp + "-" + n);
                }
                Directory.CreateDirectory(folder);

                StringBuilder message = new StringBuilder();
                message.AppendLine("To: " + recipient);
                message.AppendLine("Cc: " + cc);
                message.AppendLine("Subject: " + subject);
                foreach (string file in files)
                {
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    message.AppendLine("Attachment: " + Path.GetFileName(file));
                }
                File.WriteAllText(Path.Combine(folder, "message.txt"), message.ToString());
                Console.WriteLine(folder);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
