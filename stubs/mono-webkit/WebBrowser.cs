// Stand-in for the browser engine behind System.Windows.Forms.WebBrowser under Mono, which has
// none here. Mono loads it from the assembly "mono-webkit" when MONO_BROWSER_ENGINE=webkit.
// Go(url) fetches the address (http through http_proxy, or a file:// page), follows redirects
// and raises LoadStarted, LoadCommited and LoadFinished on the UI thread, so that the control
// raises Navigated and DocumentCompleted and reads the final address back. Nothing is drawn.
// The events are raised on the thread of the control whose window Load is given.
using System;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private SynchronizationContext ui;
        private System.Windows.Forms.Control owner;
        private string url = "about:blank", title = "", requested = "about:blank";
        private int loads;

        /// <summary>The control creates its engine on the UI thread, whose context raises the events.</summary>
        public WebBrowser() { ui = SynchronizationContext.Current; }

        public bool Load(IntPtr handle, int width, int height)
        {
            ui = SynchronizationContext.Current ?? ui;
            owner = System.Windows.Forms.Control.FromHandle(handle);
            return true;
        }

        public bool Initialized { get { return true; } }
        public INavigation Navigation { get { return this; } }
        public IWindow Window { get { return null; } }
        public bool Offline { get; set; }

        /// <summary>A document that answers Url and Title; every other member answers its default.</summary>
        public IDocument Document { get { return (IDocument)new DocumentProxy(url, title).GetTransparentProxy(); } }

        class DocumentProxy : RealProxy
        {
            private readonly string url, title;
            public DocumentProxy(string url, string title) : base(typeof(IDocument)) { this.url = url; this.title = title; }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                Type type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object result = call.MethodName == "get_Url" ? url : call.MethodName == "get_Title" ? title
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        public void Go(string address)
        {
            // The blank page the control starts on has nothing to load: it does not stop a load
            // under way.
            if (address == "about:blank") return;
            int load = Interlocked.Increment(ref loads);
            requested = address;
            Raise(() => LoadStarted?.Invoke(this, new LoadStartedEventArgs(address, "")));
            ThreadPool.QueueUserWorkItem(state =>
            {
                string final = address, text = "";
                try
                {
                    var uri = new Uri(address);
                    if (uri.IsFile)
                        text = File.ReadAllText(uri.LocalPath);
                    else
                        using (WebResponse response = WebRequest.Create(uri).GetResponse())
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            text = reader.ReadToEnd();
                            final = response.ResponseUri.AbsoluteUri;
                        }
                }
                catch (System.Exception) { }
                if (load != loads) return;
                int at = text.IndexOf("<title>", StringComparison.OrdinalIgnoreCase), end = text.IndexOf("</title>", StringComparison.OrdinalIgnoreCase);
                Raise(() =>
                {
                    url = final;
                    title = at >= 0 && end > at ? text.Substring(at + 7, end - at - 7) : "";
                    LoadCommited?.Invoke(this, new LoadCommitedEventArgs(final));
                    LoadFinished?.Invoke(this, new LoadFinishedEventArgs(final));
                });
            });
        }

        private void Raise(Action action)
        {
            if (owner != null && owner.IsHandleCreated) owner.BeginInvoke(action);
            else if (ui != null) ui.Post(state => action(), null);
            else action();
        }

        public void Go(string address, LoadFlags flags) { Go(address); }
        /// <summary>Loads the address last asked for again, so a load under way is not lost.</summary>
        public void Reload() { Go(requested); }
        public void Reload(ReloadOption option) { Reload(); }

        /// <summary>Abandons the load under way: its events are not raised.</summary>
        public void Stop() { Interlocked.Increment(ref loads); }

        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public void Home() { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        public void Activate() { }
        public void Deactivate() { }
        public void ExecuteScript(string script) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }

#pragma warning disable 67
        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
#pragma warning restore 67
    }
}
