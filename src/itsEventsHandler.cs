/*
 * PDF page event handler that stamps a header image, a footer image and a one-line footer credit
 * on each page as it starts. OnOpenDocument prepares the total template once, and OnStartPage
 * places that template beside the credit text on every page.
 */
namespace BradaNex
{
    public class itsEventsHandler : iTextSharp.text.pdf.PdfPageEventHelper
    {
        /// <summary>
        /// Created once in OnOpenDocument and added to every page footer, so OnOpenDocument has to
        /// run before the first page starts.
        /// </summary>
        iTextSharp.text.pdf.PdfTemplate total;

        iTextSharp.text.pdf.BaseFont helv;


        // we override the onStartPage method
        public override void OnStartPage(iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Document document)
        {
            iTextSharp.text.Image footerimage = iTextSharp.text.Image.GetInstance(clsAppConfig.ReportFooterImage);
            iTextSharp.text.Image headerimage = iTextSharp.text.Image.GetInstance(clsAppConfig.ReportHeaderImage);
            footerimage.SetAbsolutePosition(0, 0);
            headerimage.SetAbsolutePosition(0, 0);
            iTextSharp.text.pdf.PdfContentByte cbheader = writer.DirectContent;
            // Both templates are 273 by 95 points. At y 747 the header's top reaches 842, and the
            // footer at x 322 ends at 595, which are the edges of an A4 page.
            iTextSharp.text.pdf.PdfTemplate tpheader = cbheader.CreateTemplate(273, 95);
            tpheader.AddImage(headerimage);

            iTextSharp.text.pdf.PdfContentByte cbfooter = writer.DirectContent;
            iTextSharp.text.pdf.PdfTemplate tpfooter = cbfooter.CreateTemplate(273, 95);
            tpfooter.AddImage(footerimage);

            cbheader.AddTemplate(tpheader, 0, 747);
            cbfooter.AddTemplate(tpfooter, 322, 0);

            helv = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);


            iTextSharp.text.pdf.PdfContentByte cb = writer.DirectContent;
            cbfooter.SaveState();
            // The 100-point top and 82-point bottom margins keep body text clear of the
            // 95-point-high images.
            document.SetMargins(35f, 35f, 100f, 82f);

            string text = "";
            text = "Developed by ";

            // Bottom is the page's bottom margin line, so with 82 points the credit line sits at y
            // 20, inside the footer image's height.
            float textBase = document.Bottom - 62;
            float adjust = 9;

            cbfooter.BeginText();
            cbfooter.SetFontAndSize(helv, 9);
            cbfooter.SetTextMatrix(document.Left, textBase);
            cbfooter.ShowText(text);
            cbfooter.SetColorFill(iTextSharp.text.BaseColor.Blue);
            cbfooter.ShowText("www.vendor-site.example");
            cbfooter.EndText();
            cbfooter.AddTemplate(total, document.Left + adjust, textBase);
            cb.RestoreState();

            base.OnStartPage(writer, document);
        }



        public override void OnOpenDocument(iTextSharp.text.pdf.PdfWriter writer, iTextSharp.text.Document document)
        {
            total = writer.DirectContent.CreateTemplate(100, 100);
            // The bounding box extends 20 points past the origin on the left and bottom so content
            // drawn there is not clipped.
            total.BoundingBox = new iTextSharp.text.Rectangle(-20, -20, 100, 100);
            helv = iTextSharp.text.pdf.BaseFont.CreateFont(iTextSharp.text.pdf.BaseFont.HELVETICA, iTextSharp.text.pdf.BaseFont.CP1252, false);
        }
    }

}
