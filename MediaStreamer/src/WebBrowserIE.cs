using System.Windows.Forms;

namespace MediaStreamer
{
    /// <summary>
    /// The bridge from a Windows Forms WebBrowser to WatiN: a WatiN browser working for that
    /// control, so its pages are read with WatiN's queries.
    /// </summary>
    public class WebBrowserIE : WatiN.Core.Browser
    {
        public readonly WebBrowser Control;

        public WebBrowserIE(WebBrowser Browser)
        {
            this.Control = Browser;
        }
    }
}
