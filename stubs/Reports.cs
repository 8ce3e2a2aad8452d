// Stand-in for the Infragistics report library (Infragistics.Documents.Reports), which no registry
// here serves. It holds only what MainWindow.xaml.cs uses, and hands the PDF to PDFsharp: each
// section on a page of its own, its texts and images from the top in the order they were added.
using System.Collections.Generic;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace Infragistics.Documents.Reports.Report
{
    public enum FileFormat
    {
        PDF
    }

    /// <summary>
    /// A document of sections, written out by Publish.
    /// </summary>
    public class Report
    {
        private const double Margin = 50;

        private readonly List<ReportSection> sections = new List<ReportSection>();

        static Report()
        {
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
        }

        public ISection AddSection()
        {
            var section = new ReportSection();
            sections.Add(section);
            return section;
        }

        /// <summary>
        /// Writes the report to fileName; PDF is the one format there is.
        /// </summary>
        public void Publish(string fileName, FileFormat format)
        {
            var font = new XFont("Arial", 12);
            double lineHeight = font.GetHeight();
            using (var document = new PdfDocument())
            {
                foreach (ReportSection section in sections)
                {
                    PdfPage page = document.AddPage();
                    double width = page.Width.Point - 2 * Margin;
                    double top = Margin;
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    {
                        foreach (object element in section.Elements)
                        {
                            var text = element as ReportText;
                            if (text != null)
                            {
                                graphics.DrawString(text.Content, font, XBrushes.Black,
                                    new XRect(Margin, top, width, lineHeight), XStringFormats.TopLeft);
                                top += lineHeight;
                                continue;
                            }
                            XImage image = ((Graphics.Image)element).Picture;
                            double scale = System.Math.Min(1, width / image.PointWidth);
                            graphics.DrawImage(image, Margin, top, image.PointWidth * scale, image.PointHeight * scale);
                            top += image.PointHeight * scale;
                        }
                    }
                }
                document.Save(fileName);
            }
        }
    }

    internal class ReportSection : ISection
    {
        public readonly List<object> Elements = new List<object>();

        public IText AddText()
        {
            var text = new ReportText();
            Elements.Add(text);
            return text;
        }

        public void AddImage(Graphics.Image image)
        {
            Elements.Add(image);
        }
    }

    internal class ReportText : IText
    {
        public string Content = "";

        public void AddContent(string text)
        {
            Content += text;
        }
    }
}

namespace Infragistics.Documents.Reports.Report.Section
{
    public interface ISection
    {
        Text.IText AddText();

        void AddImage(Graphics.Image image);
    }
}

namespace Infragistics.Documents.Reports.Report.Text
{
    public interface IText
    {
        void AddContent(string text);
    }
}

namespace Infragistics.Documents.Reports.Graphics
{
    /// <summary>
    /// An image, read from its file when it is built.
    /// </summary>
    public class Image
    {
        public Image(string fileName)
        {
            Picture = XImage.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
        }

        internal XImage Picture { get; private set; }
    }
}
