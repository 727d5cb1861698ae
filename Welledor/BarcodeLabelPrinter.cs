/*
 * One barcode label for the current row: the item's name, its barcode drawn as PriceLabelPrinter draws
 * one (ZXing, CODE_128) and the code written under it.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Welledor
{
    public class BarcodeLabelPrinter
    {
        private readonly string _name;
        private readonly string _barcode;

        public BarcodeLabelPrinter(string name, string barcode)
        {
            _name = name;
            _barcode = barcode;
        }

        public void Print()
        {
            PriceLabelPrinter.ShowPreview(CreateDocument());
        }

        private PrintDocument CreateDocument()
        {
            var doc = new PrintDocument();
            // A label of 58 by 30 mm, in hundredths of an inch.
            doc.DefaultPageSettings.PaperSize = new PaperSize("Label", 228, 118);
            doc.DefaultPageSettings.Margins = new Margins(4, 4, 4, 4);
            doc.OriginAtMargins = true;
            doc.PrintPage += OnPrintPage;
            return doc;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            var g = e.Graphics;
            g.PageUnit = GraphicsUnit.Display;
            float w = 220f;
            using (var f = new Font("Segoe UI", 8))
                g.DrawString(_name, f, Brushes.Black, new RectangleF(0, 0, w, 28));
            PriceLabelPrinter.DrawBarcode(g, _barcode, 10, 30, w - 20, 50);
            using (var f = new Font("Segoe UI", 9))
            {
                var size = g.MeasureString(_barcode, f);
                g.DrawString(_barcode, f, Brushes.Black, (w - size.Width) / 2, 84);
            }
            e.HasMorePages = false;
        }
    }
}
