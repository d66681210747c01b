// Stand-in for the DataDynamics ActiveReports 3 engine (a third-party report library that can't be
// had here): the run document, its pages and its printer. A page keeps what was put on it as
// items (text, lines, pictures, barcodes) and draws them with System.Drawing. Print sends the pages
// through System.Drawing.Printing to the named printer; where the machine has no such printer (a
// printer is a device), each page is written as a PNG file into Document.PrintFolder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation { Default, Portrait, Landscape }

    /// <summary>One thing drawn on a page; coordinates in inches from the page's corner, drawn in
    /// pixels at dpi pixels to the inch.</summary>
    public abstract class PageItem
    {
        public abstract void Draw(Graphics g, float dpi);

        internal static RectangleF Px(RectangleF r, float dpi) => new RectangleF(r.X * dpi, r.Y * dpi, r.Width * dpi, r.Height * dpi);

        internal static Font Px(Font f, float dpi) => new Font(f.FontFamily, f.SizeInPoints * dpi / 72f, f.Style, GraphicsUnit.Pixel);
    }

    public class TextItem : PageItem
    {
        public string Text { get; }
        public RectangleF Bounds { get; }
        public Font Font { get; }
        public TextAlignment Alignment { get; }
        public VerticalTextAlignment VerticalAlignment { get; }
        private readonly BorderLineStyle[] sides;
        private readonly Color color;

        internal TextItem(string text, RectangleF bounds, Font font, TextAlignment alignment,
            VerticalTextAlignment vertical, Border border, Color color)
        {
            Text = text ?? ""; Bounds = bounds; Font = font; Alignment = alignment; VerticalAlignment = vertical;
            sides = new[] { border.TopStyle, border.BottomStyle, border.LeftStyle, border.RightStyle };
            this.color = color;
        }

        public override void Draw(Graphics g, float dpi)
        {
            var f = new StringFormat();
            f.Alignment = Alignment == TextAlignment.Center ? StringAlignment.Center
                : Alignment == TextAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = VerticalAlignment == VerticalTextAlignment.Middle ? StringAlignment.Center
                : VerticalAlignment == VerticalTextAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
            using (var b = new SolidBrush(color))
            using (var font = Px(Font, dpi))
                g.DrawString(Text, font, b, Px(Bounds, dpi), f);
            var border = new Border { TopStyle = sides[0], BottomStyle = sides[1], LeftStyle = sides[2], RightStyle = sides[3] };
            border.Draw(g, Px(Bounds, dpi));
        }
    }

    public class LineItem : PageItem
    {
        public PointF From { get; }
        public PointF To { get; }
        private readonly float weight;
        private readonly LineStyle style;
        private readonly Color color;

        internal LineItem(PointF from, PointF to, float weight, LineStyle style, Color color)
        {
            From = from; To = to; this.weight = weight; this.style = style; this.color = color;
        }

        public override void Draw(Graphics g, float dpi)
        {
            // LineWeight counts pixels at 96 per inch.
            using (var pen = new Pen(color, Math.Max(weight, 1f) * dpi / 96f))
            {
                if (style == LineStyle.Dash) pen.DashStyle = DashStyle.Dash;
                else if (style == LineStyle.Dot) pen.DashStyle = DashStyle.Dot;
                g.DrawLine(pen, From.X * dpi, From.Y * dpi, To.X * dpi, To.Y * dpi);
            }
        }
    }

    public class ImageItem : PageItem
    {
        public Image Image { get; }
        public RectangleF Bounds { get; }
        private readonly SizeModes mode;
        private readonly Border border;

        internal ImageItem(Image image, RectangleF bounds, SizeModes mode, Border border)
        {
            Image = image; Bounds = bounds; this.mode = mode; this.border = border;
        }

        public override void Draw(Graphics g, float dpi)
        {
            if (Image != null)
            {
                var r = Px(Bounds, dpi);
                if (mode == SizeModes.Zoom && Image.Width > 0 && Image.Height > 0)
                {
                    float s = Math.Min(r.Width / Image.Width, r.Height / Image.Height);
                    var size = new SizeF(Image.Width * s, Image.Height * s);
                    r = new RectangleF(r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
                }
                g.DrawImage(Image, r);
            }
            border.Draw(g, Px(Bounds, dpi));
        }
    }

    public class BarcodeItem : PageItem
    {
        public string Text { get; }
        public BarCodeStyle Style { get; }
        public RectangleF Bounds { get; }
        private readonly BarCodeCaptionPosition caption;
        private readonly Font font;

        internal BarcodeItem(string text, BarCodeStyle style, BarCodeCaptionPosition caption, Font font, RectangleF bounds)
        {
            Text = text ?? ""; Style = style; this.caption = caption; this.font = font; Bounds = bounds;
        }

        public override void Draw(Graphics g, float dpi)
        {
            var r = Px(Bounds, dpi);
            var font = Px(this.font, dpi);
            float captionHeight = caption == BarCodeCaptionPosition.None || Text.Length == 0 ? 0 : font.GetHeight(g);
            var bars = new RectangleF(r.X, r.Y + (caption == BarCodeCaptionPosition.Above ? captionHeight : 0), r.Width, Math.Max(r.Height - captionHeight, 0));
            var bits = new List<bool>();
            foreach (char c in Text)
                for (int i = 7; i >= 0; i--) bits.Add(((c >> i) & 1) == 1);
            if (bits.Count > 0)
            {
                if (Style == BarCodeStyle.QRCode || Style == BarCodeStyle.Pdf417)
                {
                    // A square of cells, one for each bit, read row by row.
                    int n = (int)Math.Ceiling(Math.Sqrt(bits.Count));
                    float cw = bars.Width / n, ch = bars.Height / n;
                    for (int i = 0; i < bits.Count; i++)
                        if (bits[i]) g.FillRectangle(Brushes.Black, bars.X + (i % n) * cw, bars.Y + (i / n) * ch, cw, ch);
                }
                else
                {
                    // A bar for each set bit, framed by a start and a stop bar.
                    bits.Insert(0, true); bits.Add(false); bits.Add(true);
                    float w = bars.Width / bits.Count;
                    for (int i = 0; i < bits.Count; i++)
                        if (bits[i]) g.FillRectangle(Brushes.Black, bars.X + i * w, bars.Y, w, bars.Height);
                }
            }
            if (captionHeight > 0)
            {
                var f = new StringFormat { Alignment = StringAlignment.Center };
                float y = caption == BarCodeCaptionPosition.Above ? r.Y : bars.Bottom;
                g.DrawString(Text, font, Brushes.Black, new RectangleF(r.X, y, r.Width, captionHeight), f);
            }
        }
    }

    /// <summary>A page of a run report: its size in inches and what was put on it.</summary>
    public class Page
    {
        public float Width { get; }
        public float Height { get; }
        public List<PageItem> Items { get; } = new List<PageItem>();

        public Page(float width, float height)
        {
            Width = width; Height = height;
        }

        /// <summary>The texts on the page, in the order they were put there.</summary>
        public IEnumerable<string> Texts =>
            Items.OfType<TextItem>().Select(t => t.Text).Concat(Items.OfType<BarcodeItem>().Select(b => b.Text));

        /// <summary>Draws the page in pixels with its top left corner at the origin of g.</summary>
        public void Draw(Graphics g, float dpi)
        {
            var state = g.Save();
            g.PageUnit = GraphicsUnit.Pixel;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var item in Items) item.Draw(g, dpi);
            g.Restore(state);
        }

        /// <summary>The page as a white bitmap at the given resolution.</summary>
        public Bitmap ToBitmap(float dpi)
        {
            var bmp = new Bitmap(Math.Max(1, (int)(Width * dpi)), Math.Max(1, (int)(Height * dpi)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Draw(g, dpi);
            }
            return bmp;
        }
    }

    /// <summary>The printer of a document: a PrintDocument that also carries a printer name, a
    /// paper size and the orientation.</summary>
    public class Printer : PrintDocument
    {
        private PaperSize paperSize;
        private string printerName;

        /// <summary>The printer's name; one this machine lacks is kept all the same.</summary>
        public string PrinterName
        {
            get { return printerName ?? PrinterSettings.PrinterName; }
            set
            {
                printerName = value;
                // Mono's settings throw for a name that its printing system does not know.
                try { PrinterSettings.PrinterName = value; } catch { }
            }
        }

        /// <summary>The paper, in hundredths of an inch; null until a report or caller sets it.</summary>
        public PaperSize PaperSize
        {
            get
            {
                if (paperSize != null) return paperSize;
                // Mono reads the paper from the printer, and throws where there is none.
                try { return DefaultPageSettings.PaperSize; } catch { return null; }
            }
            set { paperSize = value; DefaultPageSettings.PaperSize = value; }
        }

        public bool Landscape
        {
            get { return DefaultPageSettings.Landscape; }
            set { DefaultPageSettings.Landscape = value; }
        }

        internal bool Installed
        {
            get
            {
                try
                {
                    foreach (string name in PrinterSettings.InstalledPrinters)
                        if (name == PrinterName) return true;
                }
                catch { }
                return false;
            }
        }
    }

    public class Document : IDisposable
    {
        /// <summary>Where pages go when the document's printer is not on this machine.</summary>
        public static string PrintFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed");

        public string Name { get; set; }
        public List<Page> Pages { get; } = new List<Page>();
        public Printer Printer { get; } = new Printer();

        public Document() : this("") { }

        public Document(string name)
        {
            Name = name;
        }

        /// <summary>Prints every page, with no dialog here whatever the flags say.</summary>
        public void Print(bool showPrintDialog, bool showStatusDialog, bool usePrintingThread)
        {
            if (Pages.Count == 0) return;
            if (Printer.Installed)
            {
                int next = 0;
                PrintPageEventHandler onPage = (s, e) =>
                {
                    Pages[next++].Draw(e.Graphics, e.Graphics.DpiX);
                    e.HasMorePages = next < Pages.Count;
                };
                Printer.PrintPage += onPage;
                try { Printer.Print(); }
                finally { Printer.PrintPage -= onPage; }
                return;
            }
            Directory.CreateDirectory(PrintFolder);
            string printer = string.IsNullOrEmpty(Printer.PrinterName) ? "default" : Printer.PrinterName;
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', ' ' }))
                printer = printer.Replace(c, '_');
            string stem = Path.Combine(PrintFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + printer);
            for (int i = 0; i < Pages.Count; i++)
            {
                string file = stem + "-" + (i + 1) + ".png";
                for (int n = 2; File.Exists(file); n++) file = stem + "-" + (i + 1) + "_" + n + ".png";
                using (var bmp = Pages[i].ToBitmap(100f))
                    bmp.Save(file, ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            Printer.Dispose();
        }
    }
}
