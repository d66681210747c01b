// Stand-in for the DataDynamics ActiveReports 3 engine (a third-party report library that can't be
// had here): the preview control. It shows the pages of its Document one under another, drawn
// with System.Drawing at screen resolution, and scrolls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Viewer
{
    public enum ViewType { Normal, Multipage }

    public class ReportViewerSettings
    {
        public Color BackColor { get; set; }
        public int CurrentPage { get; set; }
        public int MultiplePageCols { get; set; }
        public int MultiplePageRows { get; set; }
        public ViewType ViewType { get; set; }
    }

    public class TableOfContents
    {
        public string Text { get; set; }
        public int Width { get; set; }
    }

    public class Toolbar
    {
        public Font Font { get; set; }
    }

    public class Viewer : UserControl
    {
        private const int Gap = 10;
        private Document.Document document;
        private readonly Control canvas = new Control();

        /// <summary>
        /// These settings are only held, and the pages always show one under another with no
        /// toolbar or contents pane, whereas the ActiveReports viewer has both and honours ViewType
        /// Multipage.
        /// </summary>
        public ReportViewerSettings ReportViewer { get; } = new ReportViewerSettings();
        public TableOfContents TableOfContents { get; } = new TableOfContents();
        public Toolbar Toolbar { get; } = new Toolbar();
        public int TabTitleLength { get; set; }

        public Viewer()
        {
            AutoScroll = true;
            canvas.Location = new Point(0, 0);
            canvas.Paint += DrawPages;
            Controls.Add(canvas);
        }

        public Document.Document Document
        {
            get { return document; }
            set { document = value; Arrange(); }
        }

        private float Dpi
        {
            get { using (var g = CreateGraphics()) return g.DpiX; }
        }

        private void Arrange()
        {
            float dpi = Dpi;
            int w = 0, h = Gap;
            if (document != null)
                foreach (var p in document.Pages)
                {
                    w = Math.Max(w, (int)(p.Width * dpi) + 2 * Gap);
                    h += (int)(p.Height * dpi) + Gap;
                }
            canvas.Size = new Size(w, h);
            canvas.Invalidate();
        }

        private void DrawPages(object sender, PaintEventArgs e)
        {
            if (document == null) return;
            float dpi = e.Graphics.DpiX;
            int top = Gap;
            foreach (var p in document.Pages)
            {
                var r = new Rectangle(Gap, top, (int)(p.Width * dpi), (int)(p.Height * dpi));
                e.Graphics.FillRectangle(Brushes.White, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(r.X, r.Y);
                p.Draw(e.Graphics, dpi);
                e.Graphics.Restore(state);
                top += r.Height + Gap;
            }
        }
    }
}
