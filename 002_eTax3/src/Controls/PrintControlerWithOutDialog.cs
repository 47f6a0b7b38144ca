using System;
using System.Drawing;
using System.Drawing.Printing;

namespace eTax3.Controls
{

    /// <summary>
    /// Implements a PrintController that forwards each print stage to an underlying PrintController and raises events for it.
    /// </summary>
    public class PrintControlerWithOutDialog : PrintController
    {

        /// <summary>
        /// occurs when <see cref="OnStartPrint">OnStartPrint</see> is called.
        /// </summary>
        public event OnStartPrintEventHandler StartPrintEvent;
        /// <summary>
        /// occurs when <see cref="OnStartPage">OnStartPage</see> is called.
        /// </summary>
        public event OnStartPageEventHandler StartPageEvent;
        /// <summary>
        /// occurs when <see cref="OnEndPage">OnEndPage</see> is called.
        /// </summary>
        public event OnEndPageEventHandler EndPageEvent;
        /// <summary>
        /// occurs when <see cref="OnEndPrint">OnEndPrint</see> is called.
        /// </summary>
        public event OnEndPrintEventHandler EndPrintEvent;

        private System.Drawing.Printing.PrintDocument document;
        /// <summary>
        /// One-based page counter: it is reset to 1 by OnStartPrint and advanced after each page
        /// ends.
        /// </summary>
        private int pageNumber;
        /// <summary>
        /// Fixed at construction and passed back through EndPrintEvent, so handlers can tell which
        /// document finished.
        /// </summary>
        private int documentIndex;
        private System.Drawing.Printing.PrintController underlyingController;

        /// <summary>
        /// Creates a new instance of <see cref="PrintControlerWithOutDialog">PrintControlerWithOutDialog</see>.
        /// </summary>
        /// <param name="underlyingController">Instance of PrintController that should be called.</param>
        /// <param name="documentIndex">Index of document currently processed.</param>
        public PrintControlerWithOutDialog(System.Drawing.Printing.PrintController underlyingController, int documentIndex)
        {
            this.underlyingController = underlyingController;
            this.documentIndex = documentIndex;
        }


        public System.Drawing.Printing.PrintDocument Document
        {
            get
            {
                return document;
            }
        }


        /// <summary>
        /// Called when a page has been printed.
        /// </summary>
        /// <param name="document">Instance of current PrintDocument.</param>
        /// <param name="e">PrintPageEvent instance.</param>
        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            // The underlying controller finishes the page first, so EndPageEvent handlers run
            // after the page has been completed.
            underlyingController.OnEndPage(document, e);
            if (EndPageEvent != null)
                EndPageEvent(document, e);
            // The counter is advanced only after the handlers run, so they see the same number
            // that StartPageEvent reported for this page.
            pageNumber++;
            base.OnEndPage(document, e);
        }


        /// <summary>
        /// Called when the print is finished.
        /// </summary>
        /// <param name="document">Instance of current PrintDocument.</param>
        /// <param name="e">Instance of PrintEventArgs.</param>
        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
            // EndPrintEvent is raised only after the underlying controller has finished the job.
            underlyingController.OnEndPrint(document, e);
            if (EndPrintEvent != null)
                EndPrintEvent(document, e, documentIndex);
            base.OnEndPrint(document, e);
        }

        /// <summary>
        /// called before a page is printed.
        /// </summary>
        /// <param name="document">Instance of current PrintDocument.</param>
        /// <param name="e">Instance of PrintPageEventArgs.</param>
        /// <returns></returns>
        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            // StartPageEvent runs before the underlying controller's OnStartPage, so the Graphics
            // for the page does not exist yet when handlers run.
            base.OnStartPage(document, e);
            if (StartPageEvent != null)
                StartPageEvent(document, this.pageNumber, e);
            // Mono's preview sizes the page image from PaperSize alone and ignores Landscape, so it
            // is handed the paper turned.
            if (e.PageSettings.Landscape && underlyingController is PreviewPrintController && Type.GetType("Mono.Runtime") != null)
            {
                PageSettings turned = (PageSettings)e.PageSettings.Clone();
                turned.PaperSize = new PaperSize(turned.PaperSize.PaperName, turned.PaperSize.Height, turned.PaperSize.Width);
                return underlyingController.OnStartPage(document, new PrintPageEventArgs(e.Graphics, e.MarginBounds, e.PageBounds, turned));
            }
            // Drawing goes to the Graphics supplied by the underlying controller; this class has
            // no surface of its own.
            return underlyingController.OnStartPage(document, e);
        }

        /// <summary>
        /// called when the print is started.
        /// </summary>
        /// <param name="document">Instance of current PrintDocument.</param>
        /// <param name="e">Instance of PrintEventArgs</param>
        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            // Document and the page counter are set before StartPrintEvent, so handlers can read
            // Document and the first page gets number 1.
            base.OnStartPrint(document, e);
            this.document = document;
            this.pageNumber = 1;
            // StartPrintEvent is raised with this controller as sender, while the page events are
            // raised with the document as sender.
            if (StartPrintEvent != null)
                StartPrintEvent(this, document, e);
            try
            {
                underlyingController.OnStartPrint(document, e);
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" restarts the stack trace at this line, so the
                // original throw site is lost.
                throw ex;
            }
        }

        private bool PrintPageDialogNoDialog(PrintDocument a)
        {
            return false;   // OK
        }

        /// <summary>
        /// Builds page arguments from PageSettings alone and passes no Graphics. With landscape the
        /// paper width and height swap: a 850x1100 paper becomes 1100x850 bounds.
        /// </summary>
        private PrintPageEventArgs EsqueletoPrintPageEventArgs(PageSettings settings)
        {
            //  Determine the size to use based on the Landscape property
            //  and the PaperSize.
            PaperSize paperSize = settings.PaperSize;
            Rectangle pageBounds;
            if (settings.Landscape)
                pageBounds = new Rectangle(0, 0, paperSize.Height, paperSize.Width);
            else
                pageBounds = new Rectangle(0, 0, paperSize.Width, paperSize.Height);
            // Create the bounds to use based on the Margins property
            Rectangle marginBounds = new Rectangle(settings.Margins.Left, settings.Margins.Top,
                pageBounds.Width - (settings.Margins.Left + settings.Margins.Right),
                pageBounds.Height - (settings.Margins.Top + settings.Margins.Bottom));
            // Create and return the PrintPageEventArgs
            return new PrintPageEventArgs(null, marginBounds, pageBounds, settings);
        }
    }
}
