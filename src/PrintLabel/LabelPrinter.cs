using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using ZXing;
using ZXing.Common;

namespace PrintLabel
{
    /// <summary>
    /// Asset label printing: one label per asset, its code as a Code 128 barcode (drawn by
    /// ZXing.Net) above its name, sent through System.Drawing.Printing to the named printer, or
    /// to the default printer when no name is given. The print job is named after the label
    /// format.
    /// </summary>
    public class LabelPrinter
    {
        readonly string printerName, format;
        readonly List<KeyValuePair<string, string>> labels = new List<KeyValuePair<string, string>>();

        public LabelPrinter(string printerName, string format)
        {
            this.printerName = printerName;
            this.format = format;
        }

        public void Add(string code, string name)
        {
            labels.Add(new KeyValuePair<string, string>(code, name));
        }

        /// <summary>The barcode of a code, with the code written under it.</summary>
        static Bitmap Barcode(string code)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = 600, Height = 160, Margin = 10 }
            };
            return writer.Write(code);
        }

        /// <summary>Prints the labels added, one per page.</summary>
        public void Print()
        {
            using (PrintDocument document = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericSansSerif, 11f))
            {
                if (!string.IsNullOrEmpty(printerName))
                    document.PrinterSettings.PrinterName = printerName;
                if (!document.PrinterSettings.IsValid)
                    throw new Exception("Printer not found: " + document.PrinterSettings.PrinterName);
                document.DocumentName = "Label " + format;
                int next = 0;
                document.PrintPage += (s, e) =>
                {
                    // Sizes are in hundredths of an inch: a 3 x 0.8 inch barcode, the name below.
                    Rectangle area = e.MarginBounds;
                    using (Bitmap barcode = Barcode(labels[next].Key))
                        e.Graphics.DrawImage(barcode, area.Left, area.Top, 300, 80);
                    // Drawn at a point: Mono's printing drops text laid out in a rectangle.
                    e.Graphics.DrawString(labels[next].Value, font, Brushes.Black, area.Left, area.Top + 85);
                    e.HasMorePages = ++next < labels.Count;
                };
                document.Print();
            }
        }
    }
}
