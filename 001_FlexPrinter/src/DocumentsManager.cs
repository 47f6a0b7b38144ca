/*
 * Holds FlexDoc objects in the order they were added and hands out their PrintDocuments as one
 * array for joint preview or printing. Page setup runs a dialog on the first document only and
 * passes its result to the rest.
 */
using System.Collections;
using System.Drawing.Printing;

namespace FlexPrinter
{
	/// <summary>
	/// 複数の FlexDoc をまとめてプレビュー・印刷する
	/// </summary>
	public class DocumentsManager
	{
		private ArrayList docs = new ArrayList();

		public void Add(FlexDoc doc)
		{
			docs.Add(doc);
		}

		public int Count
		{
			get{return docs.Count;}
		}

		public FlexDoc this[int index]
		{
			get{return (FlexDoc)docs[index];}
		}

		public PrintDocument[] Documents
		{
			get
			{
				// A new array is built on each read, in the order the documents were added.
				PrintDocument[] documents = new PrintDocument[docs.Count];
				for(int i=0;i<docs.Count;i++)
				{
					documents[i] = this[i].Documnet;
				}
				return documents;
			}
		}

		/// <summary>
		/// 先頭のドキュメントで用紙設定を行い、変更を他のドキュメントにも適用する
		/// </summary>
		public void PageSetup()
		{
			if(docs.Count == 0) return;
			bool refresh;
			PageSettings settings = this[0].PageSetup(out refresh);
			// The first document's settings are assigned to every later document only when its
			// setup reports refresh. With no documents, nothing happens.
			if(!refresh) return;
			for(int i=1;i<docs.Count;i++)
			{
				this[i].PageSettings = settings;
			}
		}
	}
}
