// Stands in for the "mono-webkit" engine (Mono.WebKit.WebBrowser) that Mono's WinForms WebBrowser
// loads through Mono.WebBrowser.Manager when MONO_BROWSER_ENGINE=webkit. It keeps the page it is
// given, reports each navigation loaded (so WebBrowser.Document is set and DocumentCompleted fires),
// takes script calls and renders nothing. With LORLALIX_SCRIPT_LOG=1 each script call goes to stderr.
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
            if (SynchronizationContext.Current != null) { SynchronizationContext.Current.Post(load, null); }
            else { load(null); }
        }

        internal static string RunScript(string script)
        {
            if (Environment.GetEnvironmentVariable("LORLALIX_SCRIPT_LOG") == "1")
            {
                // WinForms wraps a call as  eval ('name(args)');  the log shows name(args).
                string call = script.Trim();
                if (call.StartsWith("eval ('") && call.EndsWith("');")) { call = call.Substring(7, call.Length - 10); }
                Console.Error.WriteLine("[script] " + call.Replace("\r", "\\r").Replace("\n", "\\n"));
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
