using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using Xunit;
using YouData;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorlaLix.Tests
{
    /// <summary>
    /// Shared set-up: a fresh data folder per test, the book-site stand-in running in this process
    /// on its own copy of the data, and helpers to pump the UI and read private members.
    /// </summary>
    static class TestApp
    {
        public static string SiteData;
        // The runner runs without a separate AppDomain, so its base folder is the runner's, not this one.
        static readonly string Dir = Path.GetDirectoryName(typeof(TestApp).Assembly.Location);
        static string siteUrl;

        /// <summary>A new empty data folder, loaded as the program does at start.</summary>
        public static void NewData()
        {
            // The web engine posts its page loads to the UI thread's context, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            LocalManage.Path_base = Path.Combine(Path.GetTempPath(), "lorlalix-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(LocalManage.Path_base);
            LocalManage.loadCfg();
            StartSite();
            File.Copy(Path.Combine(Dir, "books.json"), SiteData, true);
            OnlineGet.BaseUrl = siteUrl;
        }

        static void StartSite()
        {
            if (siteUrl != null) return;
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            SiteData = Path.Combine(Path.GetTempPath(), "lorlalix-site-" + port + ".json");
            File.Copy(Path.Combine(Dir, "books.json"), SiteData, true);
            MethodInfo main = Assembly.LoadFrom(Path.Combine(Dir, "BookSite.exe")).EntryPoint;
            Thread t = new Thread(() => main.Invoke(null, new object[] { new[] { port.ToString(), SiteData } }));
            t.IsBackground = true;
            t.Start();
            siteUrl = "http://127.0.0.1:" + port + "/";
            Until(() => { try { new WebClient().DownloadString(siteUrl + "search?keyword=a&page=1&size=1"); return true; } catch (WebException) { return false; } });
        }

        /// <summary>The main window, built and shown as the program does it.</summary>
        public static MainFrm NewMain()
        {
            MainFrm frm = new MainFrm();
            frm.Show();
            Pump(200);
            return frm;
        }

        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static void Until(Func<bool> condition, int ms = 30000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The status bar's message.</summary>
        public static Label Status(MainFrm frm)
        {
            return Get<Label>(Get<Control>(frm, "statusBarUC1"), "label_title");
        }

        /// <summary>A left click at a DirectUI element's centre, raised on its list as the pointer would.</summary>
        public static void Click(DuiBaseControl element)
        {
            LayeredListBox list = element.Owner;
            Point p = new Point(element.Size.Width / 2, element.Size.Height / 2 + list.ListTop);
            for (DuiBaseControl c = element; c != null; c = c.Parent) p.Offset(c.Location);
            Call(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Pump(100);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>A book of the site, put on the shelf and updated through BookDownloader.</summary>
        public static Book AddBook(string md)
        {
            BookDownloads.BookDownloader.EnqueueBook(md);
            Until(() => LocalManage.getByMd(md) != null && LocalManage.getByMd(md).ChapterList.Count > 0 && LocalManage.getByMd(md).ChapterList.TrueForAll(c => c.DownTicks > 0));
            // The batch posts its summary about half a second after the last chapter.
            Pump(1000);
            return LocalManage.getByMd(md);
        }

        public const string Book1 = "a3a6860cf75425b84059eadaf51174b9";
        public const string Book2 = "c90d772ffd7e588983be918e38b3ab7a";
    }
}
