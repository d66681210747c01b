// Stand-in for the DataDynamics ActiveReports 3 engine (a third-party report library that can't be
// had here): the banded report. Run() binds each record of DataSource to the sections' controls,
// raises ReportStart and each section's Format and BeforePrint, and lays the sections out on pages
// of the report's Document. LoadLayout reads a layout file (.rpx, XML) into sections and controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public abstract class Section
    {
        public string Name { get; set; } = "";
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public ControlCollection Controls { get; } = new ControlCollection();
        public event EventHandler Format;
        public event EventHandler BeforePrint;

        internal void OnFormat() => Format?.Invoke(this, EventArgs.Empty);
        internal void OnBeforePrint() => BeforePrint?.Invoke(this, EventArgs.Empty);
    }

    public class Detail : Section
    {
        /// <summary>
        /// ColumnSpacing is only stored, and the layout always puts the detail in a single column,
        /// whereas ActiveReports lays the detail out in as many columns as its ColumnCount asks
        /// for.
        /// </summary>
        public float ColumnSpacing { get; set; }
    }

    public class PageHeader : Section { }
    public class PageFooter : Section { }
    public class ReportHeader : Section { }
    public class ReportFooter : Section { }

    /// <summary>Starts a group wherever the value of DataField changes.</summary>
    public class GroupHeader : Section
    {
        public string DataField { get; set; } = "";
    }

    public class GroupFooter : Section { }

    public class SectionCollection : IEnumerable
    {
        private readonly List<Section> list = new List<Section>();

        public int Count => list.Count;
        public Section this[int index] => list[index];
        public Section this[string name] => list.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public void Add(Section section) => list.Add(section);
        public void Clear() => list.Clear();
        public IEnumerator GetEnumerator() => list.GetEnumerator();
        internal IEnumerable<Section> All => list;
    }

    /// <summary>Margins in inches.</summary>
    public class Margins
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
    }

    /// <summary>The report's page, in inches (A4 until a report sets it).</summary>
    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public float PaperWidth { get; set; } = 8.27f;
        public float PaperHeight { get; set; } = 11.69f;
        public PageOrientation Orientation { get; set; }
        public Margins Margins { get; } = new Margins();
    }

    public class ActiveReport3 : Component
    {
        public Document.Document Document { get; } = new Document.Document("ARNet Document");
        public PageSettings PageSettings { get; } = new PageSettings();
        public SectionCollection Sections { get; } = new SectionCollection();
        public float PrintWidth { get; set; } = 6.5f;
        /// <summary>Report script; kept, never run.</summary>
        public string Script { get; set; }
        /// <summary>A DataTable, DataView, DataSet or other list source; each row is one record.</summary>
        public object DataSource { get; set; }
        /// <summary>
        /// ReportStart is the only report-level event raised here, while ActiveReports also raises
        /// DataInitialize, FetchData and ReportEnd around the data pass.
        /// </summary>
        public event EventHandler ReportStart;

        public void Run() => Run(false);

        public void Run(bool syncDocument)
        {
            Document.Pages.Clear();
            ReportStart?.Invoke(this, EventArgs.Empty);
            new Layout(this).Go(Records());
        }

        private List<Func<string, object>> Records()
        {
            object source = DataSource is IListSource ls ? ls.GetList() : DataSource;
            if (source is DataTable table) source = table.DefaultView;
            if (source == null) return null;
            var records = new List<Func<string, object>>();
            foreach (object item in (IEnumerable)source)
            {
                if (item is DataRowView view)
                    records.Add(f => view.Row.Table.Columns.Contains(f) ? view.Row[f] : null);
                else if (item is DataRow row)
                    records.Add(f => row.Table.Columns.Contains(f) ? row[f] : null);
                else
                    records.Add(f => item.GetType().GetProperty(f)?.GetValue(item, null));
            }
            return records;
        }

        /// <summary>Lays the sections out on pages, one pass over the records.</summary>
        private class Layout
        {
            private readonly ActiveReport3 r;
            private readonly float pageWidth, pageHeight;
            private Page page;
            private float y;
            private Func<string, object> current;

            public Layout(ActiveReport3 report)
            {
                r = report;
                var ps = r.PageSettings;
                pageWidth = ps.PaperWidth; pageHeight = ps.PaperHeight;
                // A custom paper set on the printer is the page.
                var paper = r.Document.Printer.PaperSize;
                if (ps.PaperKind == PaperKind.Custom && paper != null && paper.Width > 0 && paper.Height > 0)
                {
                    pageWidth = paper.Width / 100f; pageHeight = paper.Height / 100f;
                }
                if (ps.Orientation == PageOrientation.Landscape && pageHeight > pageWidth)
                {
                    float w = pageWidth; pageWidth = pageHeight; pageHeight = w;
                }
            }

            private IEnumerable<T> Of<T>() where T : Section => r.Sections.All.OfType<T>();

            public void Go(List<Func<string, object>> records)
            {
                var groups = Of<GroupHeader>().ToList();
                var footers = Of<GroupFooter>().ToList();
                var summaries = r.Sections.All.SelectMany(s => s.Controls.OfType<TextBox>())
                    .Where(t => t.SummaryType != SummaryType.None).ToList();
                foreach (var t in summaries) t.Sum = 0;
                current = records?.FirstOrDefault();
                NewPage();
                foreach (var s in Of<ReportHeader>()) Put(s);
                if (records == null)
                {
                    foreach (var s in Of<Detail>()) Put(s);
                }
                else
                {
                    var keys = new object[groups.Count];
                    for (int i = 0; i < records.Count; i++)
                    {
                        current = records[i];
                        // The outermost group whose value changed closes the inner ones.
                        int changed = groups.Count;
                        for (int g = 0; g < groups.Count; g++)
                            if (i == 0 || !Equals(Value(groups[g].DataField), keys[g])) { changed = g; break; }
                        if (i > 0)
                        {
                            current = records[i - 1];
                            for (int g = groups.Count - 1; g >= changed; g--)
                                if (g < footers.Count) Put(footers[footers.Count - 1 - g]);
                            current = records[i];
                        }
                        for (int g = changed; g < groups.Count; g++)
                        {
                            keys[g] = Value(groups[g].DataField);
                            foreach (var t in summaries)
                                if (t.SummaryType == SummaryType.SubTotal && t.SummaryGroup == groups[g].Name) t.Sum = 0;
                            Put(groups[g]);
                        }
                        // Every summary here adds up the numeric values of its field, and only
                        // SubTotal sums are reset (when their group starts), whereas ActiveReports
                        // also applies the summary's SummaryFunc, such as count or average.
                        foreach (var t in summaries)
                            if (double.TryParse(Convert.ToString(Value(t.DataField)), out double v)) t.Sum += v;
                        foreach (var s in Of<Detail>()) Put(s);
                    }
                    for (int g = groups.Count - 1; g >= 0 && records.Count > 0; g--)
                        if (g < footers.Count) Put(footers[footers.Count - 1 - g]);
                }
                foreach (var s in Of<ReportFooter>()) Put(s);
                EndPage();
            }

            private object Value(string field)
            {
                if (current == null || string.IsNullOrEmpty(field)) return null;
                object v = current(field);
                return v is DBNull ? null : v;
            }

            private void NewPage()
            {
                page = new Page(pageWidth, pageHeight);
                r.Document.Pages.Add(page);
                y = r.PageSettings.Margins.Top;
                foreach (var s in Of<PageHeader>()) Put(s, false);
            }

            private void EndPage()
            {
                float h = Of<PageFooter>().Where(s => s.Visible).Sum(s => s.Height);
                y = pageHeight - r.PageSettings.Margins.Bottom - h;
                foreach (var s in Of<PageFooter>()) Put(s, false);
            }

            private void Put(Section s, bool mayBreak = true)
            {
                foreach (ARControl c in s.Controls)
                {
                    if (c is TextBox t && t.SummaryType != SummaryType.None)
                    {
                        // A summary of no field has no value.
                        if (!string.IsNullOrEmpty(t.DataField)) t.Bind(t.Sum);
                    }
                    else if (!string.IsNullOrEmpty(c.DataField) && current != null && current(c.DataField) != null)
                        c.Bind(Value(c.DataField));
                }
                s.OnFormat();
                if (!s.Visible) return;
                float footer = Of<PageFooter>().Where(f => f.Visible).Sum(f => f.Height);
                if (mayBreak && y > r.PageSettings.Margins.Top
                    && y + s.Height > pageHeight - r.PageSettings.Margins.Bottom - footer)
                {
                    EndPage();
                    NewPage();
                }
                s.OnBeforePrint();
                float x = r.PageSettings.Margins.Left;
                foreach (ARControl c in s.Controls)
                    if (c.Visible) page.Items.Add(c.Render(x, y));
                // A section always takes its laid-out Height, whatever its controls hold, whereas
                // in ActiveReports a section with CanGrow stretches to fit its contents.
                y += s.Height;
            }
        }

        /// <summary>Reads a layout file: the root's PrintWidth, its PageSettings, and each Section
        /// with its Controls. Sizes and positions in the file are in twips (1440 to the inch).</summary>
        public void LoadLayout(string fileName)
        {
            if (!System.IO.File.Exists(fileName)) throw new System.IO.FileNotFoundException(fileName, fileName);
            var doc = new XmlDocument();
            doc.Load(fileName);
            var root = doc.DocumentElement;
            Sections.Clear();
            if (root.HasAttribute("PrintWidth")) PrintWidth = Inch(root, "PrintWidth");
            if (root.SelectSingleNode("PageSettings") is XmlElement page)
            {
                if (page.HasAttribute("PaperWidth")) PageSettings.PaperWidth = Inch(page, "PaperWidth");
                if (page.HasAttribute("PaperHeight")) PageSettings.PaperHeight = Inch(page, "PaperHeight");
                PageSettings.Margins.Left = Inch(page, "LeftMargin");
                PageSettings.Margins.Right = Inch(page, "RightMargin");
                PageSettings.Margins.Top = Inch(page, "TopMargin");
                PageSettings.Margins.Bottom = Inch(page, "BottomMargin");
                if (page.GetAttribute("Orientation") == "2") PageSettings.Orientation = PageOrientation.Landscape;
            }
            foreach (XmlElement e in root.SelectNodes("Sections/Section"))
            {
                Section s;
                switch (e.GetAttribute("Type"))
                {
                    case "PageHeader": s = new PageHeader(); break;
                    case "PageFooter": s = new PageFooter(); break;
                    case "ReportHeader": s = new ReportHeader(); break;
                    case "ReportFooter": s = new ReportFooter(); break;
                    case "GroupHeader": s = new GroupHeader { DataField = e.GetAttribute("DataField") }; break;
                    case "GroupFooter": s = new GroupFooter(); break;
                    default: s = new Detail(); break;
                }
                s.Name = e.GetAttribute("Name");
                s.Height = Inch(e, "Height");
                if (e.GetAttribute("Visible") == "0") s.Visible = false;
                foreach (XmlElement c in e.SelectNodes("Control"))
                    s.Controls.Add(LoadControl(c));
                Sections.Add(s);
            }
        }

        private static ARControl LoadControl(XmlElement e)
        {
            ARControl c;
            string type = e.GetAttribute("Type");
            if (type.EndsWith("Line"))
            {
                c = new Line { X1 = Inch(e, "X1"), Y1 = Inch(e, "Y1"), X2 = Inch(e, "X2"), Y2 = Inch(e, "Y2"), LineWeight = e.HasAttribute("LineWeight") ? Num(e, "LineWeight") : 1f };
            }
            else if (type.EndsWith("Barcode"))
            {
                var b = new Barcode { Text = e.HasAttribute("Text") ? e.GetAttribute("Text") : e.GetAttribute("Caption") };
                if (Enum.TryParse(e.GetAttribute("Style"), out BarCodeStyle style)) b.Style = style;
                b.CaptionPosition = e.GetAttribute("CaptionPosition") == "0" ? BarCodeCaptionPosition.None : BarCodeCaptionPosition.Below;
                c = b;
            }
            else if (type.EndsWith("Image") || type.EndsWith("Picture"))
            {
                // No image data is read from the layout, so the picture stays empty, while
                // ActiveReports loads the image that the layout file embeds.
                c = new Picture { SizeMode = SizeModes.Zoom };
            }
            else
            {
                var l = type.EndsWith("Field") || type.EndsWith("TextBox") ? new TextBox { OutputFormat = e.GetAttribute("OutputFormat") } : new Label();
                l.Text = e.HasAttribute("Text") ? e.GetAttribute("Text") : e.GetAttribute("Caption");
                ApplyStyle(l, e.GetAttribute("Style"));
                c = l;
            }
            c.Name = e.GetAttribute("Name");
            c.DataField = e.GetAttribute("DataField");
            c.Location = new PointF(Inch(e, "Left"), Inch(e, "Top"));
            c.Size = new SizeF(Inch(e, "Width"), Inch(e, "Height"));
            if (e.GetAttribute("Visible") == "0") c.Visible = false;
            return c;
        }

        /// <summary>Takes font, size, weight and alignment from a CSS-like style text.</summary>
        private static void ApplyStyle(Label l, string style)
        {
            string family = "宋体";
            float size = 9f;
            var fs = FontStyle.Regular;
            foreach (string part in (style ?? "").Split(';'))
            {
                int colon = part.IndexOf(':');
                if (colon < 0) continue;
                string key = part.Substring(0, colon).Trim().ToLowerInvariant(), val = part.Substring(colon + 1).Trim();
                if (key == "font-family") family = val.Trim('\'', '"');
                else if (key == "font-size") float.TryParse(val.Replace("pt", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out size);
                else if (key == "font-weight" && val == "bold") fs |= FontStyle.Bold;
                else if (key == "text-align") l.Alignment = val == "center" ? TextAlignment.Center : val == "right" ? TextAlignment.Right : TextAlignment.Left;
                else if (key == "vertical-align") l.VerticalAlignment = val == "middle" ? VerticalTextAlignment.Middle : val == "bottom" ? VerticalTextAlignment.Bottom : VerticalTextAlignment.Top;
            }
            l.Font = new Font(family, size > 0 ? size : 9f, fs, GraphicsUnit.Point);
        }

        private static float Num(XmlElement e, string name) =>
            float.TryParse(e.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0f;

        private static float Inch(XmlElement e, string name) => Num(e, name) / 1440f;
    }
}
