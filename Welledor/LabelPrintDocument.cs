/*
 * Small labels of name, price and barcode, 51 to an A4 page (3 across, 17 down), read from the
 * collected-labels grid by the column names PriceLabelPrinter reads. Each run of the document starts
 * again from the first grid row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Welledor
{
    /// <summary>
    /// Labels go into a grid of 3 columns by 17 rows, filled left to right and then down.
    /// </summary>
    public class LabelPrintDocument
    {
        private readonly DataGridView _dgv;
        /// <summary>
        /// Next grid row to print. It keeps its value between PrintPage calls, so each page picks
        /// up where the last one stopped, and BeginPrint sets it back to 0 for every run, whether
        /// preview or print.
        /// </summary>
        private int _rowIndex;

        private readonly int _cols = 3;
        private readonly int _rows = 17;
        /// <summary>
        /// With GraphicsUnit.Display a printer page is measured in hundredths of an inch, the same
        /// unit as PaperSize and Margins. Three columns at a pitch of 271 end at 810, inside the
        /// 812 left between the margins. Seventeen rows at a pitch of 64 end at 1086, inside 1109.
        /// </summary>
        private readonly float _labelW = 268f;
        private readonly float _labelH = 62f;
        private readonly float _gapX = 3f;
        private readonly float _gapY = 2f;

        public LabelPrintDocument(DataGridView dgv)
        {
            _dgv = dgv;
        }

        public void Print()
        {
            PriceLabelPrinter.ShowPreview(CreateDocument());
        }

        private PrintDocument CreateDocument()
        {
            var doc = new PrintDocument();
            doc.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            doc.DefaultPageSettings.Margins = new Margins(10, 5, 30, 30);
            doc.OriginAtMargins = true;
            doc.BeginPrint += (s, e) => _rowIndex = 0;
            doc.PrintPage += OnPrintPage;
            return doc;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            var g = e.Graphics;
            g.PageUnit = GraphicsUnit.Display;
            int n = 0;
            while (_rowIndex < _dgv.Rows.Count)
            {
                var row = _dgv.Rows[_rowIndex];
                if (row.IsNewRow) { _rowIndex++; continue; }
                // The page-full check runs only after a real row is found, so HasMorePages is set
                // only when a printable row is still waiting.
                if (n == _cols * _rows)
                {
                    e.HasMorePages = true;
                    return;
                }

                // Slots run left to right and then down. For example, n = 4 is column 1, row 1, so
                // x = 271 and y = 64.
                float x = (n % _cols) * (_labelW + _gapX);
                float y = (n / _cols) * (_labelH + _gapY);
                string name = row.Cells["ItemName1"].Value?.ToString() ?? "";
                string price = Convert.ToDecimal(row.Cells["Price_percent"].Value).ToString("#,##0");
                string barcode = row.Cells["Barcode1"].Value?.ToString() ?? "";

                g.DrawRectangle(Pens.Gray, x, y, _labelW, _labelH);
                using (var f = new Font("Segoe UI", 8))
                    g.DrawString(name, f, Brushes.Black, new RectangleF(x + 4, y + 2, _labelW - 90, 30));
                using (var f = new Font("Segoe UI", 12, FontStyle.Bold))
                    g.DrawString(price + " ₮", f, Brushes.Black, x + _labelW - 86, y + 4);
                if (!string.IsNullOrWhiteSpace(barcode))
                    PriceLabelPrinter.DrawBarcode(g, barcode, x + 10, y + 34, _labelW - 20, 24);

                n++;
                _rowIndex++;
            }
            e.HasMorePages = false;
        }
    }
}
