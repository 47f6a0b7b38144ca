/*
 * Carries a print document and the page event arguments for it as read-only event data; both
 * values are fixed at construction and either may be null.
 */
using System;
using System.Drawing.Printing;

namespace eTax3.Controls
{
	public class PrintDocumentArgs : EventArgs
	{
		private PrintDocument document;
		private PrintPageEventArgs printPageEventArgs;


		public PrintDocument Document
		{
			get
			{
				return document;
			}
		}

		public PrintPageEventArgs PrintPageEventArgs
		{
			get
			{
				return printPageEventArgs;
			}
		}


		public PrintDocumentArgs(PrintDocument document, PrintPageEventArgs e)
		{
			this.document = document;
			this.printPageEventArgs = e;
		}
	}
}
