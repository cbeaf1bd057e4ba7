using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using PdfSharpCore.Fonts;

namespace Raporty
{
    /// <summary>
    /// MigraDocCore reads images through one ImageSource implementation and PdfSharpCore finds
    /// fonts through one font resolver; both are set here once, before the first document.
    /// Calibri and Arial are taken from their metric-compatible system fonts (Carlito, Liberation).
    /// </summary>
    static class PdfSetup
    {
        private static readonly object sync = new object();
        private static bool done;

        public static void Init()
        {
            lock (sync)
            {
                if (done)
                    return;
                if (ImageSource.ImageSourceImpl == null)
                    ImageSource.ImageSourceImpl = new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
                GlobalFontSettings.FontResolver = new SystemFontResolver();
                done = true;
            }
        }

        /// <summary>
        /// Adds an image file to a table cell (MigraDocCore takes an image source, not a path).
        /// </summary>
        public static MigraDocCore.DocumentObjectModel.Shapes.Image AddImage(this Cell cell, string path)
        {
            Init();
            return cell.AddImage(ImageSource.FromFile(path));
        }

        private class SystemFontResolver : PdfSharpCore.Utils.FontResolver
        {
            public override FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                switch (familyName)
                {
                    case "Calibri": familyName = "Carlito"; break;
                    case "Arial": familyName = "Liberation Sans"; break;
                }
                return base.ResolveTypeface(familyName, isBold, isItalic);
            }
        }
    }
}
