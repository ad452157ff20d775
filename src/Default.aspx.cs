/*
 * Builds a landscape A4 PDF when the button is clicked and sends it to the browser. The handler
 * first lays out a title, a separator line and a bulleted list into a document held in memory. It
 * then reads those bytes back and copies each page into a file on disk, stamping "page/total" on
 * every page. The saved file is streamed as the response, and any exception instead sets the error
 * label's text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp;
using iTextSharp.text.pdf.draw;
using System.IO;

namespace iTextSharpProject
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnCreatePdf_Click(object sender, EventArgs e)
        {
            try
            {
                //Create file
                string pdfFilePath = @"C:/pdf/MyPdf.pdf";
                Document doc = new Document();
                // Rotate swaps width and height to give landscape; the copy at the numbering step
                // sets the same size so the stamp coordinates still fit.
                doc.SetPageSize(PageSize.A4.Rotate()); //Create page layout: landscape
                MemoryStream memoryStream = new MemoryStream();
                PdfWriter pdfWriter = PdfWriter.GetInstance(doc, memoryStream);
                doc.Open();

                //Create font styles
                Font titleFont = FontFactory.GetFont("Helvetica", 14, Font.BOLD, new BaseColor(0, 179, 212));
                Font normalFont = FontFactory.GetFont("Helvetica", 9, Font.NORMAL, BaseColor.Black);
                
                //Add title
                Paragraph headerTitle = new Paragraph("This PDF-document was created using iTextSharp!", titleFont);
                headerTitle.Font = titleFont;
                headerTitle.IndentationLeft = 50;
                doc.Add(headerTitle);

                //Add line breake
                iTextSharp.text.pdf.draw.LineSeparator line = new iTextSharp.text.pdf.draw.LineSeparator(1f, 100f, BaseColor.Black, Element.ALIGN_CENTER, -1f);
                doc.Add(new Chunk(line));
                
                //Add lists items
                string[] lstValue = { "item one", "item two", "item three" };
                List list = new List(false, 10f);
                list.SetListSymbol("•");
                list.IndentationLeft = 15f;
                foreach (var value in lstValue)
                {
                    list.Add(new iTextSharp.text.ListItem(value, normalFont));
                }
                doc.Add(list);

                //Colse doc
                pdfWriter.CloseStream = true;
                // Closing finishes the PDF bytes in memoryStream, which must be complete before
                // PdfReader parses them; ToArray still returns the bytes after the stream is
                // closed.
                doc.Close();

                //Create Page Numbering
                Document newDoc = new Document();
                FileStream fileStream = new FileStream(pdfFilePath, FileMode.Create);
                PdfCopy pdfCopy = new iTextSharp.text.pdf.PdfCopy(
                newDoc, fileStream);
                pdfCopy.SetPageSize(PageSize.A4.Rotate());
                newDoc.Open();
                PdfReader reader = new PdfReader(memoryStream.ToArray());

                // Every stamp shows the total, so the count is read before the loop, e.g. the
                // second of three pages gets "2/3".
                int nrOfPages = reader.NumberOfPages;
                PdfImportedPage pdfImportedPage = null;
                iTextSharp.text.pdf.PdfCopy.PageStamp pageStamp = null;

                for (int i = 0; i < nrOfPages; i++)
                {
                    // Imported pages are numbered from 1, so loop index i maps to page i + 1.
                    pdfImportedPage = pdfCopy.GetImportedPage(reader, i + 1);
                    pageStamp = pdfCopy.CreatePageStamp(pdfImportedPage);
                    // The text is centered at x=820, y=15 points, near the bottom right of the
                    // 842-point-wide landscape page, and drawn under the existing content.
                    ColumnText.ShowTextAligned(pageStamp.GetUnderContent(), Element.ALIGN_CENTER,
                    new Phrase((i + 1) + "/" + nrOfPages, normalFont), 820f, 15f, 0);

                    // AlterContents has to run before AddPage so the stamped text is written into
                    // the copied page.
                    pageStamp.AlterContents();
                    pdfCopy.AddPage(pdfImportedPage);
                }
                // The document must be closed so the file on disk is complete before TransmitFile
                // sends it.
                newDoc.Close();
                fileStream.Close();
                reader.Close();
                memoryStream.Flush();
                memoryStream.Close();

                //Display PDF-file
                Response.ContentType = "application/pdf";
                Response.TransmitFile(pdfFilePath);
                Response.Flush();
                // Suppressing content keeps the page's own HTML from being appended after the PDF
                // bytes.
                Response.SuppressContent = true;
            }
            catch (Exception)
            {
                lblError.Text = "An error ocurred, the PDF-document could not be created.";
            }
        }
    }
}
