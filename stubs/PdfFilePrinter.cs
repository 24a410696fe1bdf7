// Stand-in for the PDF file printer of the PDF library (a printer is a device, and no served
// package has this class). Print() checks what a real print needs, then puts a copy of the PDF
// into the folder "printed/<printer name>" under the program's working folder.
using System;
using System.IO;

namespace PdfSharp.Pdf.Printing
{
    public class PdfFilePrinter
    {
        private string mPdfFile;
        private string mPrinterName;

        public PdfFilePrinter(string pdfFile, string printerName)
        {
            mPdfFile = pdfFile;
            mPrinterName = printerName;
        }

        public static string AdobeReaderPath { get; set; }

        public void Print()
        {
            if (string.IsNullOrEmpty(AdobeReaderPath))
                throw new InvalidOperationException("No reader program is set.");
            if (!File.Exists(mPdfFile))
                throw new FileNotFoundException("The file to print does not exist.", mPdfFile);
            string printer = string.IsNullOrEmpty(mPrinterName) ? "default" : mPrinterName;
            string folder = Path.Combine(Path.Combine(QuoteSys.Context.WorkingDir, "printed"), printer);
            Directory.CreateDirectory(folder);
            File.Copy(mPdfFile, Path.Combine(folder, Path.GetFileName(mPdfFile)), true);
        }
    }
}
