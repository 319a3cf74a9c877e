// Stands in for the "mono-webkit" engine (Mono.WebKit.WebBrowser) that Mono's WinForms WebBrowser
// loads through Mono.WebBrowser.Manager when MONO_BROWSER_ENGINE=webkit. It keeps the page it is
// given, reports each navigation loaded (so WebBrowser.Document is set and DocumentCompleted fires),
// takes script calls and renders nothing. With LORLALIX_SCRIPT_LOG=1 each script call goes to stderr.
// Keys: Mono's WinForms never listens to the engine's KeyDown/KeyUp for WebBrowser.PreviewKeyDown; the
// message loop raises it on the control that has the keyboard focus. So this engine only has to give
// the focus back to the browser when the page asks for it (see RunScript).
using System;
using System.Text;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        Document document;
        string url = "about:blank";

        public bool Load(IntPtr handle, int width, int height)
        {
            document = new Document(this);
            return true;
        }

        public string Url => url;

        // Finishes a navigation after the caller returns: WinForms stores a DocumentStream only after
        // its Navigate call, and renders it when LoadFinished arrives.
        void StartLoad(string uri)
        {
            url = uri;
            SendOrPostCallback load = _ =>
            {
                LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
                LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
            };
            Post(load);
        }

        static void Post(SendOrPostCallback action)
        {
            if (SynchronizationContext.Current != null) { SynchronizationContext.Current.Post(action, null); }
            else { action(null); }
        }

        internal string RunScript(string script)
        {
            // WinForms wraps a call as  eval ('name(args)');  the log shows name(args).
            string call = script.Trim();
            if (call.StartsWith("eval ('") && call.EndsWith("');")) { call = call.Substring(7, call.Length - 10); }
            if (Environment.GetEnvironmentVariable("LORLALIX_SCRIPT_LOG") == "1")
            {
                Console.Error.WriteLine("[script] " + call.Replace("\r", "\\r").Replace("\n", "\\n"));
            }
            // No script runs, but one effect is kept: a page function whose body calls focus() gives
            // the browser the keyboard focus. A real engine reports that with its Focus event, which
            // Mono's WebBrowserBase answers with Control.Focus(); key messages, and so PreviewKeyDown,
            // then go to the WebBrowser again. It is posted so that it comes after the key being
            // handled: Mono moves the focus away on an arrow key (dialog-key navigation) and when the
            // reader is moved to or from full screen.
            int paren = call.IndexOf('(');
            int start = paren > 0 ? document.Html.IndexOf("function " + call.Substring(0, paren).Trim() + "(") : -1;
            int end = start < 0 ? -1 : document.Html.IndexOf("\n}", start);
            if (end > 0 && document.Html.Substring(start, end - start).Contains(".focus()"))
            {
                Post(_ => Focus?.Invoke(this, EventArgs.Empty));
            }
            return "";
        }

        public void Render(byte[] data) { document.Html = Encoding.UTF8.GetString(data); }
        public void Render(string html) { document.Html = html; }
        public void Render(string html, string uri, string contentType) { document.Html = html; }
        public void ExecuteScript(string script) { RunScript(script); }
        internal void LoadHtml(string html) { document.Html = html; StartLoad("about:blank"); }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public bool Initialized => document != null;
        public IWindow Window => null;
        public IDocument Document => document;
        public bool Offline { get; set; }
        public INavigation Navigation => this;

        // INavigation: every navigation "loads" at once; there is no history.
        public void Go(string url) { StartLoad(url); }
        public void Go(string url, LoadFlags flags) { StartLoad(url); }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public void Reload() { StartLoad(url); }
        public void Reload(ReloadOption option) { StartLoad(url); }
        public bool Back() => false;
        public bool Forward() => false;
        public void Home() { }
        public void Stop() { }
        public bool CanGoBack => false;
        public bool CanGoForward => false;
        public int HistoryCount => 0;

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown,
            MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }
}
