/*
 * Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono ships that assembly with its
 * members unimplemented (they throw NotImplementedException), and NuGet serves no build of it for
 * .NET Framework. Only the members the program calls: a chart with its areas, legends and series,
 * bound to a DataTable by DataSource, XValueMember, YValueMembers and DataBind, that draws its first
 * series as a doughnut or as columns, with the values written beside them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Bar, Line, Pie, Doughnut }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        public void AddXY(object x, double y) => Add(new DataPoint { XValue = x, YValue = y });
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        /// <summary>
        /// A name that matches no series gives null in this stub. The real collection throws an
        /// ArgumentException instead.
        /// </summary>
        public Series this[string name] => Find(s => s.Name == name);
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.Sienna };

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public object DataSource { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Fills each series' points from the bound table's X and Y columns.</summary>
        public void DataBind()
        {
            var table = DataSource as DataTable;
            foreach (var s in Series)
            {
                s.Points.Clear();
                if (table == null || string.IsNullOrEmpty(s.YValueMembers)) continue;
                foreach (DataRow row in table.Rows)
                {
                    // YValueMembers is used as a single column name here. The real chart also
                    // accepts a comma-separated list of columns for several Y values.
                    object y = row[s.YValueMembers];
                    s.Points.AddXY(string.IsNullOrEmpty(s.XValueMember) ? null : row[s.XValueMember],
                        y == DBNull.Value ? 0 : Convert.ToDouble(y));
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (ChartAreas.Count > 0)
                using (var bg = new SolidBrush(ChartAreas[0].BackColor))
                    g.FillRectangle(bg, ClientRectangle);
            // Only the first series is drawn, and its ChartArea and Legend names are ignored. The
            // real chart draws every series in the area it names.
            if (Series.Count == 0 || Series[0].Points.Count == 0) return;
            var s = Series[0];
            double total = 0, max = 0;
            foreach (var p in s.Points) { total += Math.Abs(p.YValue); max = Math.Max(max, p.YValue); }
            int size = Math.Min(Width, Height - 20 * ((s.Points.Count + 1) / 2)) - 10;
            if (s.ChartType == SeriesChartType.Doughnut || s.ChartType == SeriesChartType.Pie)
            {
                if (total <= 0 || size <= 0) return;
                var box = new Rectangle((Width - size) / 2, 5, size, size);
                float start = -90;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    float sweep = (float)(360 * Math.Abs(s.Points[i].YValue) / total);
                    using (var b = new SolidBrush(Palette[i % Palette.Length]))
                        g.FillPie(b, box, start, sweep);
                    start += sweep;
                }
                if (s.ChartType == SeriesChartType.Doughnut)
                    using (var hole = new SolidBrush(ChartAreas.Count > 0 ? ChartAreas[0].BackColor : BackColor))
                        g.FillEllipse(hole, box.X + size / 4, box.Y + size / 4, size / 2, size / 2);
                for (int i = 0; i < s.Points.Count; i++)
                {
                    int x = (i % 2) * Width / 2, y = size + 10 + (i / 2) * 20;
                    using (var b = new SolidBrush(Palette[i % Palette.Length]))
                        g.FillRectangle(b, x + 4, y + 3, 10, 10);
                    g.DrawString(s.Points[i].XValue + ": " + s.Points[i].YValue.ToString("#,##0"), Font, Brushes.Black, x + 18, y);
                }
            }
            else
            {
                // Every type other than Pie and Doughnut, Bar and Line included, is drawn as
                // columns in this stub. The real chart draws bars and lines for those types.
                if (max <= 0) return;
                float w = (float)Width / s.Points.Count;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    float h = (float)((Height - 40) * s.Points[i].YValue / max);
                    g.FillRectangle(Brushes.SteelBlue, i * w + 2, Height - 20 - h, w - 4, h);
                    g.DrawString(Convert.ToString(s.Points[i].XValue), Font, Brushes.Black, i * w + 2, Height - 18);
                }
            }
        }
    }
}
