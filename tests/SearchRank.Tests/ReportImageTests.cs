/*
 * Checks the report helpers. itsEventsHandler, set as a PdfWriter page event, stamps a header
 * image, a footer image and footer text on each page. clsImageResize fits an image inside a box,
 * either in place or as a separate thumbnail. Every test works in its own temp folder, which
 * Dispose removes with everything in it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using BradaNex;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;
using Image = System.Drawing.Image;

namespace SearchRank.Tests
{
    public class ReportImageTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each test instance's folder separate from any other run.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "searchrank-img-" + Guid.NewGuid().ToString("N"));

        public ReportImageTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { Directory.Delete(folder, true); }

        [Fact]
        public void EveryPdfPageGetsTheHeaderAndFooterImagesAndTheFooterText()
        {
            string pdf = Path.Combine(folder, "report.pdf");
            using (FileStream stream = new FileStream(pdf, FileMode.Create))
            {
                Document document = new Document(PageSize.A4);
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                // The page event is set before Open and before any content, so both pages pass
                // through the handler.
                writer.PageEvent = new itsEventsHandler();
                document.Open();
                document.Add(new Paragraph("Page one"));
                document.NewPage();
                document.Add(new Paragraph("Page two"));
                document.Close();
            }

            PdfReader reader = new PdfReader(pdf);
            Assert.Equal(2, reader.NumberOfPages);
            for (int page = 1; page <= 2; page++)
            {
                // The footer text appears in the raw content stream as a literal text-show
                // operator, hence the ASCII search for "(Developed by )Tj".
                string content = Encoding.ASCII.GetString(reader.GetPageContent(page));
                Assert.Contains("(Developed by )Tj", content);
                PdfDictionary xObjects = reader.GetPageN(page).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
                // The header and the footer are each a template that draws one image.
                int images = 0;
                foreach (PdfName name in xObjects.Keys)
                {
                    // Each XObject is resolved from its indirect reference before its own
                    // resources are read.
                    PdfDictionary template = (PdfDictionary)PdfReader.GetPdfObject(xObjects.Get(name));
                    PdfDictionary inner = template.GetAsDict(PdfName.Resources)?.GetAsDict(PdfName.Xobject);
                    // Only templates whose resources list an XObject of their own are counted, so
                    // the check finds the two image-drawing templates on each page.
                    if (inner != null && inner.Size > 0)
                        images++;
                }
                Assert.Equal(2, images);
            }
            reader.Close();
        }

        [Fact]
        public void ResizeFitsTheImageInsideTheBoxKeepingRatioAndFormat()
        {
            string jpeg = Path.Combine(folder, "photo.jpg");
            using (Bitmap photo = new Bitmap(800, 600, PixelFormat.Format24bppRgb))
                photo.Save(jpeg, ImageFormat.Jpeg);
            // For 800x600 into 200x200 the scale is the smaller of 200/800 and 200/600, which is
            // 0.25, giving 200x150.
            clsImageResize.ResizeImage(jpeg, 200, 200);
            using (Image resized = Image.FromFile(jpeg))
            {
                Assert.Equal(new Size(200, 150), resized.Size);
                // The file is overwritten in place and stays a JPEG.
                Assert.Equal(ImageFormat.Jpeg, resized.RawFormat);
            }
            // A single file shows that no temporary or extra copy was left behind.
            Assert.Single(Directory.GetFiles(folder));
            File.Copy(jpeg, Path.Combine(folder, "photo.tif"));
            // An unsupported extension throws a plain Exception whose message names the extension.
            Exception unsupported = Assert.Throws<Exception>(() => clsImageResize.ResizeImage(Path.Combine(folder, "photo.tif"), 100, 100));
            Assert.Equal("File Format .tif Not Supported.", unsupported.Message);

            // A GIF has indexed pixels, which cannot be drawn on, and is resized all the same.
            string gif = Path.Combine(folder, "logo.gif");
            using (Bitmap logo = new Bitmap(40, 20, PixelFormat.Format32bppArgb))
                logo.Save(gif, ImageFormat.Gif);
            // For 40x20 into 20x20 the scale is 0.5, giving 20x10.
            clsImageResize.ResizeImage(gif, 20, 20);
            using (Image resized = Image.FromFile(gif))
                Assert.Equal(new Size(20, 10), resized.Size);
        }

        [Fact]
        public void ThumbnailIsWrittenBesideTheOriginal()
        {
            string png = Path.Combine(folder, "logo.png");
            using (Bitmap logo = new Bitmap(60, 120, PixelFormat.Format32bppArgb))
                logo.Save(png, ImageFormat.Png);
            // For 60x120 into 30x30 the scale is the smaller of 0.5 and 0.25, giving 15x30.
            clsImageResize.GenerateThumb(png, 30, 30);
            // The thumbnail takes the original name with "_thumb" before the extension.
            using (Image thumb = Image.FromFile(Path.Combine(folder, "logo_thumb.png")))
                Assert.Equal(new Size(15, 30), thumb.Size);
            using (Image original = Image.FromFile(png))
                Assert.Equal(new Size(60, 120), original.Size);
            // The original keeps its size, and the folder holds exactly the original and the
            // thumbnail.
            Assert.Equal(2, Directory.GetFiles(folder).Length);
        }
    }
}
