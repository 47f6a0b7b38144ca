// Stand-in for SHDocVw (Internet Explorer's WebBrowser type library): the event interface and
// ready states the windows in src/Windows use with the AxSHDocVw.AxWebBrowser stand-in.
using System.Runtime.InteropServices;

namespace SHDocVw
{
	/// <summary>The browser's event sink: the events the stand-in browser raises.</summary>
	[Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
	public interface DWebBrowserEvents2
	{
		void BeforeNavigate2(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel);
		void NavigateComplete2(object pDisp, ref object URL);
		void DocumentComplete(object pDisp, ref object URL);
		void TitleChange(string Text);
		void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);
	}

	public enum tagREADYSTATE
	{
		READYSTATE_UNINITIALIZED = 0,
		READYSTATE_LOADING = 1,
		READYSTATE_LOADED = 2,
		READYSTATE_INTERACTIVE = 3,
		READYSTATE_COMPLETE = 4
	}
}
