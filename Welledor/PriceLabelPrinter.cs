/*
 * Lays out price labels from a DataGridView onto A4 pages and shows them in a print preview that
 * has an added print button. Print builds the PrintDocument, and each PrintPage event calls
 * OnPrintPage. OnPrintPage places labels four to a row until the next row would pass the bottom
 * margin, then asks for another page. The _rowIndex field carries the position across pages.
 * BeginPrint sets it back to zero, so the preview and a later print both start from the first grid
 * row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Welledor
{
    public class PriceLabelPrinter
    {
        /// <summary>
        /// Source grid, read by column names in OnPrintPage.
        /// </summary>
        private readonly DataGridView _dgv;
        /// <summary>
        /// Index of the next grid row to draw; it persists between PrintPage calls so each page
        /// resumes where the last one stopped.
        /// </summary>
        private int _rowIndex;

        /// <summary>
        /// Drawn centred at the top of every label.
        /// </summary>
        public string Title { get; set; } = "Нарны худалдаа";

        private readonly int _cols = 4;

        /// <summary>
        /// Label size and gaps are in hundredths of an inch, because OnPrintPage sets
        /// GraphicsUnit.Display.
        /// </summary>
        private readonly float _labelW = 195f;
        private readonly float _labelH = 125f;
        private readonly float _gapX = 5f;
        private readonly float _gapY = 5f;

        public PriceLabelPrinter(DataGridView dgv)
        {
            _dgv = dgv;
        }

        public void Print()
        {
            ShowPreview(CreateDocument());
        }

        private PrintDocument CreateDocument()
        {
            var doc = new PrintDocument();
            // Paper size is given in hundredths of an inch, so 827 by 1169 is A4.
            doc.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            doc.DefaultPageSettings.Margins = new Margins(10, 5, 40, 40);
            doc.OriginAtMargins = true;

            // The preview renders the whole document, and the print button runs it again, so each
            // run must restart from row zero.
            doc.BeginPrint += (s, e) => _rowIndex = 0;
            doc.PrintPage += OnPrintPage;
            return doc;
        }

        /// <summary>
        /// Shows the document in a print preview with an added print button; the label printers
        /// beside this one use it too.
        /// </summary>
        internal static void ShowPreview(PrintDocument doc)
        {
            using (var preview = new PrintPreviewDialog
            {
                Document = doc,
                Width = 1100,
                Height = 800
            })
            {
                // Lets the user pick a printer before printing the same document again.
                EventHandler print = (s, e) =>
                {
                    var pd = new PrintDialog { Document = doc };
                    if (pd.ShowDialog() == DialogResult.OK)
                    {
                        // Mono's preview leaves its own preview controller on the document.
                        doc.PrintController = new StandardPrintController();
                        doc.Print();
                    }
                };
                // If no ToolStrip is found, the preview still opens but without the extra button.
                var ts = GetToolStrip(preview);
                if (ts != null)
                {
                    var btnPrint = new ToolStripButton("🖨 Хэвлэх");
                    btnPrint.Click += print;
                    ts.Items.Add(new ToolStripSeparator());
                    ts.Items.Add(btnPrint);
                }
                // Mono's preview holds a ToolBar instead, whose own print button (the first) prints nothing.
                foreach (Control c in preview.Controls)
                    if (c is ToolBar tb)
                        tb.ButtonClick += (s, e) => { if (e.Button == tb.Buttons[0]) print(s, e); };
                preview.ShowDialog();
            }
        }

        /// <summary>
        /// Searches only the dialog's direct child controls and returns the first ToolStrip.
        /// </summary>
        private static ToolStrip GetToolStrip(PrintPreviewDialog preview)
        {
            foreach (Control c in preview.Controls)
                if (c is ToolStrip ts)
                    return ts;
            return null;
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            var g = e.Graphics;
            g.PageUnit = GraphicsUnit.Display;

            float startX = e.MarginBounds.Left;
            float startY = e.MarginBounds.Top;

            // Each cell is 200 by 130. A row of four cells spans 800 of the A4 width.
            float cellW = _labelW + _gapX;
            float cellH = _labelH + _gapY;

            int labelIndex = 0;

            // labelIndex is local, so it starts at zero on each page. Labels then fill each page
            // from the top left.
            while (_rowIndex < _dgv.Rows.Count)
            {
                var row = _dgv.Rows[_rowIndex];
                // The grid's placeholder row is skipped without advancing labelIndex, so it leaves
                // no gap.
                if (row.IsNewRow) { _rowIndex++; continue; }

                int localCol = labelIndex % _cols;
                int localRow = labelIndex / _cols;

                float x = startX + localCol * cellW;
                // Example: top margin 40 gives y = 20 + localRow*130. With a bottom of 1129, rows
                // 0 to 7 fit, which is 32 labels per page.
                float y = startY - 20 + localRow * cellH;

                // The check runs before drawing and before _rowIndex++. The row that does not fit
                // is therefore the first one drawn on the next page.
                if (y + _labelH > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }

                string itemName = row.Cells["ItemName1"].Value?.ToString() ?? "";
                // Shown with thousands separators and no decimals, so 12500.5 prints as 12,501.
                string price = Convert.ToDecimal(row.Cells["Price_percent"].Value).ToString("#,##0");
                string barcode = row.Cells["Barcode1"].Value?.ToString() ?? "";
                string imgPath = row.Cells["Zurag"].Value?.ToString() ?? "";

                DrawOneLabel(g, x, y, itemName, price, barcode, imgPath);

                labelIndex++;
                _rowIndex++;
            }

            e.HasMorePages = false;
        }



        private void DrawOneLabel(Graphics g, float x, float y, string name, string price, string barcode, string imgPath)
        {
            float w = _labelW;
            float h = _labelH;

            // ================= BORDER + BG =================
            using (var pen = new Pen(System.Drawing.Color.RoyalBlue, 2))
            using (var bg = new SolidBrush(System.Drawing.Color.White))
            {
                // Radius 12 gives 6-unit corners, because RoundedRect uses it as the arc's
                // diameter.
                using var path = RoundedRect(new RectangleF(x, y, w, h), 12);
                g.FillPath(bg, path);
                g.DrawPath(pen, path);
            }

            // ================= TITLE (ALWAYS TOP CENTER) =================
            using (var f = new Font("Segoe UI", 12, FontStyle.Bold))
            {
                var size = g.MeasureString(Title, f);
                g.DrawString(Title, f, Brushes.Red,
                    x + (w - size.Width) / 2,
                    y + 5);
            }

            // ✅ Absolute зургийн хэсэг
            if (!string.IsNullOrEmpty(imgPath) && System.IO.File.Exists(imgPath))
            {
                // If the image cannot be loaded, the picture is skipped and the rest of the label
                // is still drawn.
                try
                {
                    using (var img = System.Drawing.Image.FromFile(imgPath))
                    {
                        g.DrawImage(img, x + 8, y + 30, 50, 50);
                    }
                }
                catch { }
            }

            // ================= ITEM NAME (FIXED LEFT SAFE AREA) =================
            using (var f = new Font("Segoe UI", 9))
            {
                // This box starts right of the 50-wide picture at x+8. Long names wrap inside its
                // 40-unit height.
                var rect = new RectangleF(
                    x + 65,
                    y + 32,
                    w - 75,
                    40);

                g.DrawString(name, f, Brushes.Black, rect);
            }
            string small = "ҮНЭ ";
            string big = price;

            using (var fSmall = new Font("Segoe UI", 10, FontStyle.Regular))
            using (var fBig = new Font("Segoe UI", 13, FontStyle.Bold))
            {
                float smallW = g.MeasureString(small, fSmall).Width;
                float bigW = g.MeasureString(big, fBig).Width;
                float totalW = smallW + bigW;

                // The two price strings are measured together so the pair ends 10 units from the
                // label's right edge.
                float startX = x + w - totalW - 10;
                float yy = y + 68;

                g.DrawString(small, fSmall, Brushes.Black, startX, yy);
                // The larger bold number is raised by 2 so its baseline roughly lines up with the
                // smaller prefix.
                g.DrawString(big, fBig, Brushes.Black, startX + smallW, yy - 2);
            }

            // ================= BARCODE =================
            if (!string.IsNullOrWhiteSpace(barcode))
            {
                // The barcode is 155 by 25 with 20-unit side margins. Blank codes leave the area
                // empty.
                DrawBarcode(g, barcode, x + 20, y + 95, w - 40, 25);
            }
        }

        internal static void DrawBarcode(Graphics g, string data, float x, float y, float w, float h)
        {
            var bw = new ZXing.BarcodeWriter();
            bw.Format = ZXing.BarcodeFormat.CODE_128;
            // PureBarcode leaves out the printed digits. The bitmap is then scaled into the given
            // rectangle.
            bw.Options = new ZXing.Common.EncodingOptions { Height = (int)h, Width = (int)w, Margin = 0, PureBarcode = true };
            using (var bmp = bw.Write(data))
                g.DrawImage(bmp, x, y, w, h);
        }

        /// <summary>
        /// Traces the corner arcs in order from top-left to bottom-left, each r wide. CloseFigure
        /// then joins the straight edges.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath RoundedRect(RectangleF b, float r)
        {
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(b.Left, b.Top, r, r, 180, 90);
            path.AddArc(b.Right - r, b.Top, r, r, 270, 90);
            path.AddArc(b.Right - r, b.Bottom - r, r, r, 0, 90);
            path.AddArc(b.Left, b.Bottom - r, r, r, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
