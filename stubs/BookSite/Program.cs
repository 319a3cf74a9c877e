// Stand-in for the online book site the reader downloads from: an HTTP server on 127.0.0.1 that
// answers search, book info, chapter lists and chapter texts from a JSON data file.
// Usage: BookSite.exe PORT [DATAFILE]   (default data file: books.json beside the exe)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace BookSite
{
    public class Chapter
    {
        public string CMD, Url, Title, Text;
    }

    public class Book
    {
        public string MD, Title, Author, Status;
        public List<Chapter> Chapters = new List<Chapter>();
    }

    static class Program
    {
        static string dataFile;

        static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + int.Parse(args[0]) + "/";
            dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "books.json");
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("BookSite listening on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            object answer = null;
            int status = 200;
            try
            {
                // The file is read at each request, so edits show up while the server runs.
                var books = JsonConvert.DeserializeObject<List<Book>>(File.ReadAllText(dataFile, Encoding.UTF8));
                string[] parts = ctx.Request.RawUrl.Split(new[] { '?' }, 2);
                answer = Answer(parts[0], ParseQuery(parts.Length > 1 ? parts[1] : ""), books);
                if (answer == null) status = 404;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                status = 500;
            }
            byte[] body = Encoding.UTF8.GetBytes(answer == null ? "{\"error\":" + status + "}" : JsonConvert.SerializeObject(answer));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
            }
        }

        static Dictionary<string, string> ParseQuery(string query)
        {
            var q = new Dictionary<string, string>();
            foreach (string pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                q[Decode(kv[0])] = kv.Length > 1 ? Decode(kv[1]) : "";
            }
            return q;
        }

        static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        static string Get(Dictionary<string, string> q, string key)
        {
            string v;
            return q.TryGetValue(key, out v) ? v : null;
        }

        static int GetInt(Dictionary<string, string> q, string key, int fallback)
        {
            int v;
            return int.TryParse(Get(q, key), out v) && v > 0 ? v : fallback;
        }

        // The answer object for a request, or null for 404.
        static object Answer(string path, Dictionary<string, string> q, List<Book> books)
        {
            Book book = books.FirstOrDefault(b => b.MD == Get(q, "md"));
            switch (path)
            {
                case "/search":
                    string key = Get(q, "keyword") ?? "";
                    int page = GetInt(q, "page", 1), size = GetInt(q, "size", 10);
                    var hits = key.Length == 0 ? new List<Book>() : books.Where(b => Has(b.Title, key) || Has(b.Author, key)).ToList();
                    return new { PageCount = (hits.Count + size - 1) / size, ResultList = hits.Skip((page - 1) * size).Take(size).Select(Info).ToList() };
                case "/book":
                    return book == null ? null : Info(book);
                case "/chapters":
                    return book?.Chapters.Select(c => new { c.CMD, c.Url, c.Title }).ToList();
                case "/chapter":
                    string cmd = Get(q, "cmd"), url = Get(q, "url");
                    return book?.Chapters.FirstOrDefault(c => (cmd != null && c.CMD == cmd) || (url != null && c.Url == url));
                case "/texts":
                    if (book == null) return null;
                    return (Get(q, "cmds") ?? "").Split(',').Select(id => book.Chapters.FirstOrDefault(c => c.CMD == id)).Where(c => c != null).ToList();
                default:
                    return null;
            }
        }

        static bool Has(string text, string key)
        {
            return text != null && text.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        static object Info(Book b)
        {
            return new { b.MD, b.Title, b.Author, b.Status, ChapterTitle = b.Chapters.Count > 0 ? b.Chapters[b.Chapters.Count - 1].Title : "", ChapterNum = b.Chapters.Count };
        }
    }
}
