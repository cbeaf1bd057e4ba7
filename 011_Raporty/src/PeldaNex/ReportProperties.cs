using System.IO;
using SytaVio;
using Raporty;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;

namespace PeldaNex
{
    /// <summary>
    /// Base of the PDF reports made on the Manager's data: document styles, page set-up, the
    /// background image, progress events and rendering of the document to a MemoryStream.
    /// </summary>
    public class ReportProperties
    {
        protected Manager gmlManager;

        public event RaportProgressEventHandler RaportProgress;
        public event RaportProgressEventHandler RaportPartialProgress;
        public event RenderProgressEventHandler RenderProgress;

        static ReportProperties()
        {
            PdfSetup.Init();
        }

        protected void UpdateProgress(RaportProgressArgs e)
        {
            RaportProgress?.Invoke(this, e);
        }

        protected void UpdatePartialProgress(RaportProgressArgs e)
        {
            RaportPartialProgress?.Invoke(this, e);
        }

        /// <summary>
        /// Sets the font of the Normal style and adds the TYTUL and TOC styles.
        /// </summary>
        protected Document DocumentParameters(Document pdfDocument, int textSize, int titleSize)
        {
            Style style = pdfDocument.Styles["Normal"];
            style.Font.Name = "Calibri";
            style.Font.Size = textSize;

            Style tytul = pdfDocument.Styles.AddStyle("TYTUL", "Normal");
            tytul.Font.Size = titleSize;
            tytul.Font.Bold = true;

            Style toc = pdfDocument.Styles.AddStyle("TOC", "Normal");
            toc.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right, TabLeader.Dots);
            toc.ParagraphFormat.Font.Color = Colors.Blue;
            return pdfDocument;
        }

        protected Section SetSectionMargins(Section section, PageFormat pageFormat, Margin margin)
        {
            Unit width, height;
            PageSetup.GetPageSize(pageFormat, out width, out height);
            section.PageSetup.PageFormat = pageFormat;
            section.PageSetup.PageWidth = width;
            section.PageSetup.PageHeight = height;
            section.PageSetup.TopMargin = margin.topMargin;
            section.PageSetup.BottomMargin = margin.botMargin;
            section.PageSetup.LeftMargin = margin.leftMargin;
            section.PageSetup.RightMargin = margin.rightMargin;
            return section;
        }

        /// <summary>
        /// Puts the background resource (ResourceRaporty.tlo), saved under fileName in the temporary
        /// folder, behind the whole page of the section.
        /// </summary>
        protected Section AddBackgroundImage(Section section, string fileName)
        {
            Image image = section.Headers.Primary.AddImage(ImageSource.FromFile(SaveBackground(fileName)));
            image.Width = section.PageSetup.PageWidth;
            image.RelativeHorizontal = RelativeHorizontal.Page;
            image.RelativeVertical = RelativeVertical.Page;
            image.Left = ShapePosition.Left;
            image.Top = ShapePosition.Top;
            image.WrapFormat.Style = WrapStyle.Through;
            return section;
        }

        /// <summary>
        /// Puts the background resource along the bottom edge of the page behind the footer, as a
        /// strip as high as the reports' bottom margin: the footer grows by the image's height.
        /// </summary>
        protected void AddBackgroundImage(HeaderFooter footer, string fileName)
        {
            Image image = footer.AddImage(ImageSource.FromFile(SaveBackground(fileName)));
            image.Width = Unit.FromCentimeter(21);
            image.Height = Unit.FromCentimeter(1.5);
            image.RelativeHorizontal = RelativeHorizontal.Page;
            image.RelativeVertical = RelativeVertical.Page;
            image.Left = ShapePosition.Left;
            image.Top = ShapePosition.Bottom;
            image.WrapFormat.Style = WrapStyle.Through;
        }

        private static string SaveBackground(string fileName)
        {
            string path = Path.Combine(Path.GetTempPath(), fileName);
            lock (typeof(ReportProperties))
            {
                if (!File.Exists(path))
                {
                    // A bitmap file has no transparency, so the image is laid on white first.
                    System.Drawing.Bitmap tlo = Resources.Properties.ResourceRaporty.tlo;
                    using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(tlo.Width, tlo.Height))
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                        {
                            g.Clear(System.Drawing.Color.White);
                            g.DrawImage(tlo, 0, 0, tlo.Width, tlo.Height);
                        }
                        bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Renders the document to PDF (Unicode) and returns it in a MemoryStream.
        /// </summary>
        protected virtual MemoryStream CreateDocument(Document pdfDocument)
        {
            PdfDocumentRenderer renderer = new PdfDocumentRenderer(true);
            renderer.Document = pdfDocument;
            renderer.DocumentRenderer.PrepareDocumentProgress += DocumentRenderer_PrepareDocumentProgress;
            renderer.RenderDocument();
            renderer.DocumentRenderer.PrepareDocumentProgress -= DocumentRenderer_PrepareDocumentProgress;
            MemoryStream ms = new MemoryStream();
            renderer.Save(ms, false);
            return ms;
        }

        private void DocumentRenderer_PrepareDocumentProgress(object sender, DocumentRenderer.PrepareDocumentProgressEventArgs e)
        {
            RenderProgress?.Invoke(this, e);
        }
    }
}
