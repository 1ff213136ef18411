// Stand-in for the chart renderer System.Windows.Forms.DataVisualization.Charting: Mono's copy of that
// assembly throws NotImplementedException for series and breaks on chart areas, and no package serves
// a working one. This keeps the members the loop dashboard sets and draws each series plainly as bars
// of its DataSource's first table (XValueMember / YValueMembers), with the chart's first title.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, Bright }
    public enum SeriesChartType { Column, Bar, Doughnut }

    public class LabelStyle { public Color ForeColor { get; set; } public string Format { get; set; } }
    public class Grid { public Color LineColor { get; set; } }
    public class TickMark : Grid { public int LineWidth { get; set; } }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public ContentAlignment Alignment { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public Font Font { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color BorderColor { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public Color LabelForeColor { get; set; }
        public Color ShadowColor { get; set; }
        public string LabelFormat { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        private object dataSource;

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public Collection<Series> Series { get; } = new Collection<Series>();
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public ChartColorPalette Palette { get; set; }
        public Color[] PaletteCustomColors { get; set; } = new Color[0];

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The stub paints only the first title and the first series, always as horizontal bars
        /// from the DataSource's first table, ignoring ChartType, ChartAreas, Legends, label
        /// settings and Palette. The library instead renders every series by its ChartType inside
        /// its chart areas.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            string sTitulo = Titles.Count > 0 ? Titles[0].Text : "";
            g.DrawString(sTitulo ?? "", Font, Brushes.DimGray, 4, 4);
            DataTable dt = dataSource is DataSet ds && ds.Tables.Count > 0 ? ds.Tables[0] : dataSource as DataTable;
            if (dt == null || Series.Count == 0 || dt.Rows.Count == 0) return;
            Series s = Series[0];
            if (!dt.Columns.Contains(s.XValueMember ?? "") || !dt.Columns.Contains(s.YValueMembers ?? "")) return;
            double max = dt.Rows.Cast<DataRow>().Max(r => Convert.ToDouble(r[s.YValueMembers]));
            int top = 24, alto = Math.Max(1, (Height - top - 4) / dt.Rows.Count);
            // The stub fills the bars with only the last PaletteCustomColors entry, or SteelBlue;
            // the library takes series colors from the palette in order.
            Color cor = PaletteCustomColors.Length > 0 ? PaletteCustomColors[PaletteCustomColors.Length - 1] : Color.SteelBlue;
            using (Brush b = new SolidBrush(cor))
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    double y = Convert.ToDouble(dt.Rows[i][s.YValueMembers]);
                    int larg = max > 0 ? (int)((Width - 140) * y / max) : 0;
                    g.DrawString(dt.Rows[i][s.XValueMember].ToString(), Font, Brushes.DimGray, 4, top + i * alto);
                    g.FillRectangle(b, 80, top + i * alto, larg, Math.Max(1, alto - 2));
                    g.DrawString(y.ToString(), Font, Brushes.Black, 84 + larg, top + i * alto);
                }
        }
    }
}
