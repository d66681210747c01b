// Stand-in for the DataDynamics ActiveReports 3 engine (a third-party report library that can't be
// had here): the report controls and enums that the program's reports use. Written from the
// program's calls only; each control draws itself plainly with System.Drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public enum BorderLineStyle { None, Solid, Dash, Dot }
    public enum TextAlignment { Left, Center, Right }
    // The program's layouts name both Middle and Center for the vertical middle.
    public enum VerticalTextAlignment { Top, Middle, Bottom, Center = Middle }
    public enum LineStyle { Solid, Dash, Dot }
    public enum SizeModes { Clip, Stretch, Zoom }
    public enum BarCodeCaptionPosition { None, Above, Below }
    public enum BarCodeStyle { None, Code_128_A, Code_128_B, Code_128_C, Code39, Pdf417, QRCode }
    public enum SummaryType { None, GrandTotal, SubTotal }
    public enum SummaryRunning { None, Group, All }

    public class Border
    {
        public BorderLineStyle BottomStyle { get; set; }
        public BorderLineStyle LeftStyle { get; set; }
        public BorderLineStyle RightStyle { get; set; }
        public BorderLineStyle TopStyle { get; set; }
        public Color Color { get; set; } = Color.Black;

        internal void Draw(Graphics g, RectangleF r)
        {
            using (var pen = new Pen(Color, 1f))
            {
                if (TopStyle != BorderLineStyle.None) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if (BottomStyle != BorderLineStyle.None) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                if (LeftStyle != BorderLineStyle.None) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if (RightStyle != BorderLineStyle.None) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
            }
        }
    }

    /// <summary>A control in a section; positions and sizes are in inches from the section's corner.</summary>
    public abstract class ARControl : ISupportInitialize
    {
        public string Name { get; set; } = "";
        public PointF Location { get; set; }
        public SizeF Size { get; set; }
        public bool Visible { get; set; } = true;
        public string DataField { get; set; } = "";
        public Border Border { get; } = new Border();
        public float Left { get => Location.X; set => Location = new PointF(value, Location.Y); }
        public float Top { get => Location.Y; set => Location = new PointF(Location.X, value); }
        public float Width { get => Size.Width; set => Size = new SizeF(value, Size.Height); }
        public float Height { get => Size.Height; set => Size = new SizeF(Size.Width, value); }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Takes the bound value of DataField for the current record.</summary>
        internal virtual void Bind(object value) { }

        /// <summary>What this control puts on a page at the section's offset.</summary>
        internal abstract PageItem Render(float x, float y);
    }

    public class Label : ARControl
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("宋体", 9f);
        public TextAlignment Alignment { get; set; }
        public VerticalTextAlignment VerticalAlignment { get; set; }
        public string HyperLink { get; set; }
        public Color ForeColor { get; set; } = Color.Black;

        internal override void Bind(object value) => Text = Convert.ToString(value);

        internal override PageItem Render(float x, float y) =>
            new TextItem(Text, new RectangleF(x + Left, y + Top, Width, Height), Font, Alignment, VerticalAlignment, Border, ForeColor);
    }

    public class TextBox : Label
    {
        public string OutputFormat { get; set; }
        public string DistinctField { get; set; }
        public string SummaryGroup { get; set; }
        public SummaryType SummaryType { get; set; }
        public SummaryRunning SummaryRunning { get; set; }
        internal double Sum;

        internal override void Bind(object value)
        {
            if (!string.IsNullOrEmpty(OutputFormat) && value is IFormattable f)
                Text = f.ToString(OutputFormat, null);
            else
                Text = Convert.ToString(value);
        }
    }

    public class Line : ARControl
    {
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }
        public float LineWeight { get; set; } = 1f;
        public LineStyle LineStyle { get; set; }
        public Color LineColor { get; set; } = Color.Black;

        internal override PageItem Render(float x, float y) =>
            new LineItem(new PointF(x + X1, y + Y1), new PointF(x + X2, y + Y2), LineWeight, LineStyle, LineColor);
    }

    public class Picture : ARControl
    {
        public Image Image { get; set; }
        public float LineWeight { get; set; } = 1f;
        public Color LineColor { get; set; } = Color.Black;
        public SizeModes SizeMode { get; set; }

        /// <summary>The picture as a stream of image bytes; null leaves no picture.</summary>
        public Stream ImageData
        {
            get { return null; }
            set { Image = value == null ? null : Image.FromStream(value); }
        }

        internal override PageItem Render(float x, float y) =>
            new ImageItem(Image, new RectangleF(x + Left, y + Top, Width, Height), SizeMode, Border);
    }

    /// <summary>A barcode drawn plainly: bars from the bits of its text (a square of cells for the
    /// two-dimensional styles), with the text as caption.</summary>
    public class Barcode : ARControl
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; } = new Font("宋体", 8f);
        public BarCodeStyle Style { get; set; } = BarCodeStyle.Code39;
        public BarCodeCaptionPosition CaptionPosition { get; set; }

        internal override void Bind(object value) => Text = Convert.ToString(value);

        internal override PageItem Render(float x, float y) =>
            new BarcodeItem(Text, Style, CaptionPosition, Font, new RectangleF(x + Left, y + Top, Width, Height));
    }

    /// <summary>The controls of a section, by position or by name.</summary>
    public class ControlCollection : IEnumerable
    {
        private readonly List<ARControl> list = new List<ARControl>();

        public int Count => list.Count;
        public ARControl this[int index] => list[index];
        public ARControl this[string name] => list.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        public void Add(ARControl control) => list.Add(control);
        public void AddRange(ARControl[] controls) => list.AddRange(controls);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }
}
