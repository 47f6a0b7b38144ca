// Stand-in for AxSHDocVw (the Windows Forms wrapper of Internet Explorer's WebBrowser ActiveX
// control), a renderer these machines lack: a plain Control that loads a page over http (or from a
// file), keeps its DOM (mshtml stand-in over HtmlAgilityPack), shows its title, text and links
// plainly, runs no scripts, and after Navigate returns raises the browser events to the sinks
// advised through GetOcx()'s connection point and to its own TitleChange / NavigateComplete2.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;
using SHDocVw;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_TitleChangeEvent
	{
		public string text;
		public DWebBrowserEvents2_TitleChangeEvent(string text) { this.text = text; }
	}

	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp;
		public object uRL;
		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
	}

	public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

	public class AxWebBrowser : Control, ISupportInitialize, UCOMIConnectionPointContainer, UCOMIConnectionPoint
	{
		private readonly Dictionary<int, DWebBrowserEvents2> sinks = new Dictionary<int, DWebBrowserEvents2>();
		private int nextCookie = 1;
		private int navigation;
		private string locationURL = "";
		private HtmlAgilityPack.HtmlDocument html;
		private mshtml.HTMLDocumentClass document;
		private tagREADYSTATE readyState = tagREADYSTATE.READYSTATE_UNINITIALIZED;
		private FlowLayoutPanel page;

		public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

		public AxWebBrowser()
		{
			BackColor = Color.White;
		}

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>The control's saved state (the designer's OcxState): nothing to restore here.</summary>
		public AxHost.State OcxState { get; set; }
		public ContainerControl ContainingControl { get; set; }
		public bool RegisterAsBrowser { get; set; }
		public object Application { get { return this; } }
		public object Document { get { return document; } }
		public string LocationURL { get { return locationURL; } }
		public tagREADYSTATE ReadyState { get { return readyState; } }

		/// <summary>The control's connection-point container, where DWebBrowserEvents2 sinks are advised.</summary>
		public object GetOcx()
		{
			// Returns the wrapper itself, whereas AxHost.GetOcx returns the underlying ActiveX
			// object.
			return this;
		}

		/// <summary>Loads the page now; its events follow once the caller has returned to the message loop.</summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			int current = ++navigation;
			readyState = tagREADYSTATE.READYSTATE_LOADING;
			html = new HtmlAgilityPack.HtmlDocument();
			try
			{
				if (URL.StartsWith("http://") || URL.StartsWith("https://"))
					using (WebResponse response = WebRequest.Create(URL).GetResponse())
						html.Load(response.GetResponseStream(), Encoding.UTF8);
				else
					html.Load(URL.StartsWith("file:") ? new Uri(URL).LocalPath : URL, Encoding.UTF8);
			}
			catch (Exception e)
			{
				// A failed load shows the URL and the exception text as a page, and no
				// NavigateError reaches the sinks, unlike the real control.
				html.LoadHtml("<html><head><title>" + HtmlEntity.Entitize(URL) + "</title></head><body>" + HtmlEntity.Entitize(e.Message) + "</body></html>");
			}
			locationURL = URL;
			document = new mshtml.HTMLDocumentClass(html);
			readyState = tagREADYSTATE.READYSTATE_COMPLETE;
			if (!IsHandleCreated) CreateHandle();
			BeginInvoke(new MethodInvoker(delegate { RaiseEvents(current); }));
		}

		/// <summary>A navigation overtaken by a later one raises no more events, as in the real control.</summary>
		private void RaiseEvents(int current)
		{
			if (current != navigation || IsDisposed) return;
			object url = locationURL;
			object none = null;
			bool cancel = false;
			foreach (DWebBrowserEvents2 sink in Sinks(current))
				sink.BeforeNavigate2(this, ref url, ref none, ref none, ref none, ref none, ref cancel);
			foreach (DWebBrowserEvents2 sink in Sinks(current))
				sink.NavigateComplete2(this, ref url);
			if (current == navigation && NavigateComplete2 != null)
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, url));
			string title = document.title == "" ? locationURL : document.title;
			foreach (DWebBrowserEvents2 sink in Sinks(current))
				sink.TitleChange(title);
			if (current == navigation && TitleChange != null)
				TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent(title));
			foreach (DWebBrowserEvents2 sink in Sinks(current))
				sink.DocumentComplete(this, ref url);
			if (current == navigation && !IsDisposed) Render(html);
		}

		private IEnumerable<DWebBrowserEvents2> Sinks(int current)
		{
			foreach (DWebBrowserEvents2 sink in new List<DWebBrowserEvents2>(sinks.Values))
				if (current == navigation && !IsDisposed) yield return sink;
		}

		/// <summary>After the page's handlers ran, shows the title, then the body's text line by line, links as link labels and inputs as [value].</summary>
		private void Render(HtmlAgilityPack.HtmlDocument html)
		{
			if (page != null) page.Dispose();
			page = new FlowLayoutPanel();
			page.Dock = DockStyle.Fill;
			page.AutoScroll = true;
			AddText(new StringBuilder(document.title), new Font(Font, FontStyle.Bold));
			StringBuilder text = new StringBuilder();
			HtmlNode body = html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode;
			AddNodes(body, text);
			AddText(text, Font);
			Controls.Add(page);
		}

		private void AddNodes(HtmlNode parent, StringBuilder text)
		{
			foreach (HtmlNode node in parent.ChildNodes)
			{
				switch (node.Name)
				{
					case "#text": text.Append(HtmlEntity.DeEntitize(node.InnerText)); break;
					case "script": case "style": case "title": case "#comment": break;
					case "td": case "th": text.Append(' '); AddNodes(node, text); break;
					case "input": text.Append(" [" + (node.GetAttributeValue("type", "") == "checkbox" ? (node.Attributes["checked"] != null ? "x" : " ") : node.GetAttributeValue("value", "")) + "] "); break;
					case "a":
						if (node.Attributes["href"] == null) goto default;
						AddText(text, Font);
						LinkLabel link = new LinkLabel();
						link.AutoSize = true;
						link.Text = mshtml.HTMLGenericElementClass.Text(node);
						link.Tag = node;
						link.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_Clicked);
						page.Controls.Add(link);
						break;
					case "br": case "p": case "div": case "tr": case "table": case "form": case "li": case "h1": case "h2": case "h3":
						AddText(text, Font);
						if (page.Controls.Count > 0) page.SetFlowBreak(page.Controls[page.Controls.Count - 1], true);
						AddNodes(node, text);
						AddText(text, Font);
						if (page.Controls.Count > 0) page.SetFlowBreak(page.Controls[page.Controls.Count - 1], true);
						break;
					default: AddNodes(node, text); break;
				}
			}
		}

		private void AddText(StringBuilder text, Font font)
		{
			string s = System.Text.RegularExpressions.Regex.Replace(text.ToString(), @"\s+", " ").Trim();
			text.Length = 0;
			if (s == "") return;
			Label label = new Label();
			label.AutoSize = true;
			label.Font = font;
			label.Text = s;
			page.Controls.Add(label);
		}

		/// <summary>A link follows in this control, or for a target other than _self asks the sinks for a new window (NewWindow3).</summary>
		private void Link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HtmlNode node = (HtmlNode)((LinkLabel)sender).Tag;
			string href = HtmlEntity.DeEntitize(node.GetAttributeValue("href", ""));
			Uri baseUri;
			if (Uri.TryCreate(locationURL, UriKind.Absolute, out baseUri)) href = new Uri(baseUri, href).AbsoluteUri;
			string target = node.GetAttributeValue("target", "_self");
			object missing = System.Reflection.Missing.Value;
			if (target == "_self")
			{
				Navigate(href, ref missing, ref missing, ref missing, ref missing);
				return;
			}
			object ppDisp = null;
			bool cancel = false;
			foreach (DWebBrowserEvents2 sink in new List<DWebBrowserEvents2>(sinks.Values))
				sink.NewWindow3(ref ppDisp, ref cancel, 0, locationURL, href);
		}

		void UCOMIConnectionPointContainer.EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			// Enumeration is unsupported here, while the real container lists its connection
			// points.
			throw new NotSupportedException();
		}

		void UCOMIConnectionPointContainer.FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			if (riid != typeof(DWebBrowserEvents2).GUID) throw new COMException("CONNECT_E_NOCONNECTION", unchecked((int)0x80040200));
			ppCP = this;
		}

		void UCOMIConnectionPoint.GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(DWebBrowserEvents2).GUID;
		}

		void UCOMIConnectionPoint.GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		void UCOMIConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = nextCookie++;
			// A sink that does not implement DWebBrowserEvents2 throws InvalidCastException rather
			// than returning CONNECT_E_CANNOTCONNECT.
			sinks.Add(pdwCookie, (DWebBrowserEvents2)pUnkSink);
		}

		void UCOMIConnectionPoint.Unadvise(int dwCookie)
		{
			// An unknown cookie is silently ignored, where IConnectionPoint.Unadvise returns
			// CONNECT_E_NOCONNECTION.
			sinks.Remove(dwCookie);
		}

		void UCOMIConnectionPoint.EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}
	}
}
