// STAND-IN for System.Web.DataVisualization (Microsoft's ASP.NET chart control, which Mono lacks).
// Only the members OrderDealAnalysis calls, written from their callers: a Chart web control that binds its
// DataSource (XValueMember/YValueMembers) or Points.DataBindXY and renders a plain PNG (System.Drawing) inline
// as <img src="data:image/png;base64,...">: a line for line-like series, slices for Pie. Styling members are kept
// and otherwise ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
	public enum SeriesChartType { Point, Line, Spline, Column, Bar, Area, Pie, Doughnut }
	public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross }
	public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }
	public enum ChartValueType { Auto, Double, Single, Int32, Int64, String, DateTime, Date, Time }
	public enum ChartColorPalette { None, BrightPastel, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen }

	public interface INamedItem { string Name { get; } }

	public class NamedCollection<T> : Collection<T> where T : class, INamedItem
	{
		public T this[string name]
		{
			get
			{
				foreach (T item in this)
				{
					if (item.Name == name) return item;
				}
				throw new ArgumentException("No item named " + name);
			}
		}
	}

	public class Grid { public bool Enabled = true; public Color LineColor; }
	public class LabelStyle { public bool IsStaggered; public Color ForeColor; }

	public class Axis
	{
		public string Title { get; set; }
		public double Interval { get; set; }
		public Grid MajorGrid { get; } = new Grid();
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public Color TitleForeColor { get; set; }
		public Color LineColor { get; set; }
		public TextOrientation TextOrientation { get; set; }
		public string ToolTip { get; set; }
	}

	public class ChartArea : INamedItem
	{
		public string Name { get; set; }
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
	}

	public class DataPoint
	{
		public object XValue;
		public double YValue;
		public Color Color { get; set; }
	}

	public class DataPointCollection : List<DataPoint>
	{
		public void DataBindXY(IEnumerable xValues, params IEnumerable[] yValues)
		{
			Clear();
			List<object> xs = new List<object>();
			foreach (object x in xValues) xs.Add(x);
			int i = 0;
			foreach (object y in yValues[0])
			{
				Add(new DataPoint { XValue = i < xs.Count ? xs[i] : i, YValue = Convert.ToDouble(y) });
				i++;
			}
		}
	}

	public class Series : INamedItem
	{
		private readonly Dictionary<string, string> mAttributes = new Dictionary<string, string>();
		public string Name { get; set; }
		public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
		public MarkerStyle MarkerStyle { get; set; }
		public string XValueMember { get; set; }
		public string YValueMembers { get; set; }
		public string ToolTip { get; set; }
		public ChartValueType XValueType { get; set; }
		public string Label { get; set; }
		public Color LabelForeColor { get; set; }
		public Color Color { get; set; }
		public string LegendText { get; set; }
		public bool IsValueShownAsLabel { get; set; }
		public string CustomProperties { get; set; }
		public bool IsVisibleInLegend { get; set; }
		public int ShadowOffset { get; set; }
		public ChartColorPalette Palette { get; set; }
		public DataPointCollection Points { get; } = new DataPointCollection();
		public string this[string name] { get { string s; return mAttributes.TryGetValue(name, out s) ? s : null; } set { mAttributes[name] = value; } }
	}

	public class ElementPosition { public bool Auto = true; }

	public class Legend : INamedItem
	{
		public Legend() { }
		public Legend(string name) { Name = name; }
		public string Name { get; set; }
		public string Title { get; set; }
		public Color TitleBackColor { get; set; }
		public Color BackColor { get; set; }
		public Color TitleForeColor { get; set; }
		public Color ForeColor { get; set; }
		public ElementPosition Position { get; } = new ElementPosition();
	}

	public class TitleCollection : List<string> { }

	[ParseChildren(true), PersistChildren(false)]
	public class Chart : WebControl
	{
		private static readonly Color[] arrPalette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
			Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221) };

		public Chart() : base(HtmlTextWriterTag.Img) { }

		public object DataSource { get; set; }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
		public TitleCollection Titles { get; } = new TitleCollection();
		public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();

		//DataSource 的列绑定到各序列(没有用 Points.DataBindXY 绑过的)
		private void BindDataSource()
		{
			DataTable myTable = DataSource as DataTable;
			if (myTable == null && DataSource is DataView) myTable = ((DataView)DataSource).Table;
			if (myTable == null) return;
			foreach (Series mySeries in Series)
			{
				if (mySeries.Points.Count > 0 || string.IsNullOrEmpty(mySeries.YValueMembers)) continue;
				foreach (DataRow myRow in myTable.Rows)
				{
					double y;
					double.TryParse(Convert.ToString(myRow[mySeries.YValueMembers]), out y);
					mySeries.Points.Add(new DataPoint { XValue = string.IsNullOrEmpty(mySeries.XValueMember) ? null : myRow[mySeries.XValueMember], YValue = y });
				}
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			BindDataSource();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, Titles.Count > 0 ? Titles[0] : ID);
			writer.AddAttribute(HtmlTextWriterAttribute.Src, "data:image/png;base64," + Convert.ToBase64String(DrawPng()));
		}

		private byte[] DrawPng()
		{
			int w = Width.IsEmpty ? 600 : (int)Width.Value, h = Height.IsEmpty ? 300 : (int)Height.Value;
			using (Bitmap myBitmap = new Bitmap(w, h))
			using (Graphics g = Graphics.FromImage(myBitmap))
			using (Font myFont = new Font(FontFamily.GenericSansSerif, 8))
			{
				g.Clear(Color.White);
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				if (Titles.Count > 0 && !string.IsNullOrEmpty(Titles[0])) g.DrawString(Titles[0], myFont, Brushes.Black, 4, 2);
				if (Series.Count > 0)
				{
					Series mySeries = Series[0];
					if (mySeries.ChartType == SeriesChartType.Pie || mySeries.ChartType == SeriesChartType.Doughnut) DrawPie(g, myFont, mySeries, w, h);
					else DrawLine(g, myFont, mySeries, w, h);
				}
				using (MemoryStream myStream = new MemoryStream())
				{
					myBitmap.Save(myStream, ImageFormat.Png);
					return myStream.ToArray();
				}
			}
		}

		private static void DrawPie(Graphics g, Font myFont, Series mySeries, int w, int h)
		{
			double dbSum = 0;
			foreach (DataPoint p in mySeries.Points) dbSum += Math.Max(p.YValue, 0);
			int d = Math.Min(w / 2, h) - 30;
			float flStart = -90;
			for (int i = 0; i < mySeries.Points.Count; i++)
			{
				DataPoint p = mySeries.Points[i];
				float flSweep = dbSum > 0 ? (float)(Math.Max(p.YValue, 0) / dbSum * 360) : 0;
				using (SolidBrush myBrush = new SolidBrush(arrPalette[i % arrPalette.Length]))
				{
					if (flSweep > 0) g.FillPie(myBrush, 20, 20, d, d, flStart, flSweep);
					g.FillRectangle(myBrush, d + 40, 20 + i * 16, 10, 10);
				}
				g.DrawString(Convert.ToString(p.XValue) + ": " + p.YValue.ToString("0.##"), myFont, Brushes.Black, d + 54, 18 + i * 16);
				flStart += flSweep;
			}
		}

		private static void DrawLine(Graphics g, Font myFont, Series mySeries, int w, int h)
		{
			int intLeft = 50, intTop = 20, intRight = w - 20, intBottom = h - 30;
			g.DrawLine(Pens.Black, intLeft, intBottom, intRight, intBottom);
			g.DrawLine(Pens.Black, intLeft, intTop, intLeft, intBottom);
			int n = mySeries.Points.Count;
			if (n == 0) return;
			double dbMax = 0;
			foreach (DataPoint p in mySeries.Points) dbMax = Math.Max(dbMax, p.YValue);
			if (dbMax <= 0) dbMax = 1;
			g.DrawString(dbMax.ToString("0.##"), myFont, Brushes.Black, 2, intTop - 6);
			PointF[] arrPoint = new PointF[n];
			for (int i = 0; i < n; i++)
			{
				float x = n == 1 ? (intLeft + intRight) / 2f : intLeft + (intRight - intLeft) * i / (float)(n - 1);
				arrPoint[i] = new PointF(x, (float)(intBottom - (intBottom - intTop) * mySeries.Points[i].YValue / dbMax));
			}
			using (Pen myPen = new Pen(arrPalette[0], 2))
			{
				if (n > 1) g.DrawLines(myPen, arrPoint);
				foreach (PointF p in arrPoint) g.FillEllipse(Brushes.SteelBlue, p.X - 2, p.Y - 2, 4, 4);
			}
			g.DrawString(Convert.ToString(mySeries.Points[0].XValue), myFont, Brushes.Black, intLeft, intBottom + 4);
			if (n > 1) g.DrawString(Convert.ToString(mySeries.Points[n - 1].XValue), myFont, Brushes.Black, intRight - 60, intBottom + 4);
		}
	}
}
