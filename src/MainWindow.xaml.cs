/*
 * Exports the window's chart to a PDF. The button handler first renders the chart to a PNG file
 * beside the executable. It then builds a report holding a heading and that image, publishes the
 * report as a PDF in the same folder and starts the PDF file. SaveImage picks a bitmap encoder
 * from the file's extension, renders the element into a bitmap and writes that bitmap as one
 * frame. The image file must be fully written before the report's Image reads it, so the handler's
 * order of steps matters.
 */
using System;
using System.Windows;
using Infragistics.Controls.Charts;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Section;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.IO;
using System.Globalization;
using System.Windows.Controls;

namespace ExportXDChartToPDF119194
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            var report = new Report();
            ISection section = report.AddSection();
            IText text = section.AddText();
            text.AddContent("Chart Data");
            // The same PNG path is used on every click, so each export replaces the previous
            // image.
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "\\theimg.png";            
            MainWindow.SaveImage(fileName, xamDataChart1);
            section.AddImage(new Infragistics.Documents.Reports.Graphics.Image(fileName));
            string pdfFile = AppDomain.CurrentDomain.BaseDirectory + "\\thePDF.pdf";
            report.Publish(pdfFile, FileFormat.PDF);
            System.Diagnostics.Process.Start(pdfFile);
        }

        public static void SaveImage(string fileName, FrameworkElement element)
        {
            // Lower-casing with the invariant culture lets an extension such as ".PNG" or ".Jpg"
            // match the cases below.
            string extension =
                new FileInfo(fileName).Extension.ToLower(CultureInfo.InvariantCulture);
            BitmapEncoder encoder = null;
            switch (extension)
            {
                case ".bmp":
                    encoder = new BmpBitmapEncoder();
                    break;
                case ".jpg":
                case ".jpeg":
                    encoder = new JpegBitmapEncoder();
                    break;
                case ".png":
                    encoder = new PngBitmapEncoder();
                    break;
                case ".gif":
                    encoder = new GifBitmapEncoder();
                    break;
                case ".tif":
                case ".tiff":
                    encoder = new TiffBitmapEncoder();
                    break;
                case ".wdp":
                    encoder = new WmpBitmapEncoder();
                    break;
                // An unknown or missing extension gets BMP data, but the file still keeps the name
                // it was given, for example "chart.xyz".
                default:
                    encoder = new BmpBitmapEncoder();
                    break;

            }
            // With a null element nothing is rendered and no file is created.
            if (element != null)
            {

                RenderTargetBitmap target;
                // Elements 800 or more pixels tall are rendered at 60 DPI, into a bitmap of 60/96
                // their size, so the whole element fills it: a 525x900 element gives 328x562 pixels.
                if (element.ActualHeight < 800)
                {
                    // The int casts drop fractional pixels, so an element 300.6 wide gives a
                    // bitmap 300 pixels wide.
                    target = new RenderTargetBitmap((int)element.ActualWidth,
                                            (int)element.ActualHeight, 96d, 96d,
                                            PixelFormats.Pbgra32);
                }
                else
                {
                    target = new RenderTargetBitmap((int)(element.ActualWidth * 60 / 96),
                                       (int)(element.ActualHeight * 60 / 96), 60d, 60d,
                                         PixelFormats.Pbgra32);
                }


                target.Render(element);

                // Only one frame is added, so the file always holds a single image.
                encoder.Frames.Add(BitmapFrame.Create(target));
                // File.Create replaces any existing file at this path.
                using (Stream stream = File.Create(fileName))
                {
                    encoder.Save(stream);
                    stream.Close();
                }
            }

        }


    }
}
