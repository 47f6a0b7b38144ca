// Stand-in for mshtml (Internet Explorer's HTML document object model): the document, element,
// collection and attribute members the windows in src/Windows read and change, held over an
// HtmlAgilityPack DOM. Changes made through it (values, attributes) change that DOM.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace mshtml
{
	public interface IHTMLElementCollection
	{
		int length { get; }
		/// <summary>item(index, ignored), or item(name or id, index among the matches / null for the first).</summary>
		object item(object name, object index);
	}

	public interface IHTMLDOMAttribute
	{
		object nodeValue { get; set; }
	}

	public interface HTMLTable
	{
		IHTMLElementCollection getElementsByTagName(string v);
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
		IHTMLElementCollection rows { get; }
	}

	public interface HTMLAnchorElement
	{
		IHTMLDOMAttribute getAttributeNode(string bstrName);
	}

	public interface HTMLInputElement
	{
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
		string type { get; }
		string value { get; set; }
	}

	public class HTMLDocumentClass
	{
		private readonly HtmlDocument html;
		private readonly object script = new object();

		internal HTMLDocumentClass(HtmlDocument html)
		{
			this.html = html;
		}

		public string title
		{
			get
			{
				HtmlNode node = html.DocumentNode.SelectSingleNode("//title");
				return node == null ? "" : HTMLGenericElementClass.Text(node);
			}
		}

		/// <summary>The page's script object: there is no script engine, so it has no functions.</summary>
		public object Script { get { return script; } }

		public IHTMLElementCollection scripts { get { return getElementsByTagName("script"); } }

		public IHTMLElementCollection all { get { return new HTMLElementCollection(html.DocumentNode.Descendants()); } }

		public IHTMLElementCollection getElementsByTagName(string v)
		{
			return HTMLElementCollection.ByTag(html.DocumentNode, v);
		}

		public object getElementById(string v)
		{
			foreach (HtmlNode node in html.DocumentNode.Descendants())
				if (node.NodeType == HtmlNodeType.Element && node.Id == v) return HTMLGenericElementClass.Wrap(node);
			return null;
		}
	}

	public class HTMLGenericElementClass
	{
		internal readonly HtmlNode node;

		internal HTMLGenericElementClass(HtmlNode node)
		{
			this.node = node;
		}

		internal static object Wrap(HtmlNode node)
		{
			switch (node.Name)
			{
				case "table": return new HTMLTableClass(node);
				case "tr": return new HTMLTableRowClass(node);
				case "td": case "th": return new HTMLTableCellClass(node);
				case "a": return new HTMLAnchorElementClass(node);
				case "input": return new HTMLInputElementClass(node);
				default: return new HTMLGenericElementClass(node);
			}
		}

		internal static string Text(HtmlNode node)
		{
			return Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), @"\s+", " ").Trim();
		}

		/// <summary>
		/// Line breaks collapse to single spaces and the ends are trimmed here, unlike mshtml's
		/// innerText, which keeps the breaks between blocks and those from br as line ends.
		/// </summary>
		public string innerText { get { return Text(node); } }

		public IHTMLElementCollection getElementsByTagName(string v)
		{
			return HTMLElementCollection.ByTag(node, v);
		}

		/// <summary>A boolean true sets the attribute to its own name, false removes it; other values are stored as text.</summary>
		public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
		{
			// lFlags is ignored here, though mshtml reads it to decide whether the case of the
			// attribute name counts.
			if (AttributeValue is bool && !(bool)AttributeValue) node.Attributes.Remove(strAttributeName);
			else node.SetAttributeValue(strAttributeName, AttributeValue is bool ? strAttributeName : Convert.ToString(AttributeValue));
		}

		public IHTMLDOMAttribute getAttributeNode(string bstrName)
		{
			HtmlAttribute attribute = node.Attributes[bstrName];
			return attribute == null ? null : new HTMLDOMAttribute(attribute);
		}
	}

	public class HTMLTableClass : HTMLGenericElementClass, HTMLTable
	{
		internal HTMLTableClass(HtmlNode node) : base(node) { }

		/// <summary>The table's own rows (in thead/tbody/tfoot or directly), not those of nested tables.</summary>
		public IHTMLElementCollection rows
		{
			get
			{
				List<HtmlNode> list = new List<HtmlNode>();
				foreach (HtmlNode child in node.ChildNodes)
				{
					if (child.Name == "tr") list.Add(child);
					else if (child.Name == "thead" || child.Name == "tbody" || child.Name == "tfoot")
						foreach (HtmlNode row in child.ChildNodes)
							if (row.Name == "tr") list.Add(row);
				}
				return new HTMLElementCollection(list);
			}
		}
	}

	public class HTMLTableRowClass : HTMLGenericElementClass
	{
		internal HTMLTableRowClass(HtmlNode node) : base(node) { }

		public IHTMLElementCollection cells
		{
			get
			{
				List<HtmlNode> list = new List<HtmlNode>();
				foreach (HtmlNode child in node.ChildNodes)
					if (child.Name == "td" || child.Name == "th") list.Add(child);
				return new HTMLElementCollection(list);
			}
		}
	}

	public class HTMLTableCellClass : HTMLGenericElementClass
	{
		internal HTMLTableCellClass(HtmlNode node) : base(node) { }

		public object bgColor { get { return node.GetAttributeValue("bgcolor", null); } }
	}

	public class HTMLAnchorElementClass : HTMLGenericElementClass, HTMLAnchorElement
	{
		internal HTMLAnchorElementClass(HtmlNode node) : base(node) { }
	}

	public class HTMLInputElementClass : HTMLGenericElementClass, HTMLInputElement
	{
		internal HTMLInputElementClass(HtmlNode node) : base(node) { }

		public string type { get { return node.GetAttributeValue("type", "text").ToLower(); } }

		public string value
		{
			get { return HtmlEntity.DeEntitize(node.GetAttributeValue("value", "")); }
			set { node.SetAttributeValue("value", value); }
		}
	}

	internal class HTMLDOMAttribute : IHTMLDOMAttribute
	{
		private readonly HtmlAttribute attribute;

		internal HTMLDOMAttribute(HtmlAttribute attribute)
		{
			this.attribute = attribute;
		}

		public object nodeValue
		{
			get { return attribute.Value; }
			set { attribute.Value = Convert.ToString(value); }
		}
	}

	internal class HTMLElementCollection : IHTMLElementCollection
	{
		private readonly List<HtmlNode> nodes = new List<HtmlNode>();

		internal HTMLElementCollection(IEnumerable<HtmlNode> source)
		{
			foreach (HtmlNode node in source)
				if (node.NodeType == HtmlNodeType.Element) nodes.Add(node);
		}

		internal static HTMLElementCollection ByTag(HtmlNode root, string tag)
		{
			List<HtmlNode> list = new List<HtmlNode>();
			foreach (HtmlNode node in root.Descendants())
				if (tag == "*" || string.Equals(node.Name, tag, StringComparison.OrdinalIgnoreCase)) list.Add(node);
			return new HTMLElementCollection(list);
		}

		public int length { get { return nodes.Count; } }

		/// <summary>
		/// A string with no index gives only the first match here, where mshtml gives a collection
		/// when several elements match. A negative number throws here, where mshtml gives null.
		/// </summary>
		public object item(object name, object index)
		{
			if (name is int) return (int)name < nodes.Count ? HTMLGenericElementClass.Wrap(nodes[(int)name]) : null;
			int wanted = index is int ? (int)index : 0;
			foreach (HtmlNode node in nodes)
				if ((node.Id == (string)name || node.GetAttributeValue("name", null) == (string)name) && wanted-- == 0)
					return HTMLGenericElementClass.Wrap(node);
			return null;
		}
	}
}
