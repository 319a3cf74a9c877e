// Client of the book site (JSON over HTTP). Its address is the "BookSite" setting of the
// program's .config. Every failure (site down, 404, bad JSON) is returned as null / false / an
// empty list, never thrown.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace YouData
{
    public static class OnlineGet
    {
        /// <summary>
        /// Read once, when the class is first used; Get trims a trailing slash from it, so an
        /// address with or without one gives the same request URLs, and a missing setting is
        /// treated as an empty string.
        /// </summary>
        public static string BaseUrl = ConfigurationManager.AppSettings["BookSite"];

        /// <summary>Chapters per download job.</summary>
        private const int RunSize = 10;

        /// <summary>
        /// Private subtype so that a chapter-text reply deserializes into the same CMD, Url and
        /// Title fields plus its Text; getChapter, getOneSimilar and GetTexts all read replies into
        /// it.
        /// </summary>
        private class ChapterText : ChapterBasic
        {
            public string Text { get; set; }
        }

        public static searchResult searchByKeyWords(string keyWords, int page, int pageSize)
        {
            // Esc turns a null keyword into an empty value; the result stays null when Get returns
            // null.
            searchResult r = Get<searchResult>("search?keyword=" + Esc(keyWords) + "&page=" + page + "&size=" + pageSize);
            // A reply without a ResultList gets an empty list, so callers can loop over it without
            // a null check.
            if (r != null && r.ResultList == null) r.ResultList = new List<Book>();
            return r;
        }

        /// <summary>Fetches a book's info: a new book joins the shelf in the default category, a known one is refreshed.</summary>
        public static Book newBookInfo(string md)
        {
            // A null or empty md returns null before any request is made.
            if (string.IsNullOrEmpty(md)) return null;
            Book info = Get<Book>("book?md=" + Esc(md));
            if (info == null) return null;
            // The local shelf is checked only after a successful fetch, so a failed request leaves
            // the shelf untouched.
            Book book = LocalManage.getByMd(md);
            if (book == null)
            {
                // The md comes from the argument, not from the reply; the counters start at zero
                // so that the chapter list is filled later by getDownObjectList.
                info.MD = md;
                info.TypeName = LocalManage.DefaultType;
                info.ChapterNum = 0;
                info.lastReadOffSet = 0;
                info.lastReadTicks = 0;
                return LocalManage.AddBook(info);
            }
            // Only the known book's site fields are refreshed: Title and ChapterTitle only when
            // non-empty, Author and Status whenever they are not null (even when empty); its
            // reading position and chapters stay as they are.
            if (!string.IsNullOrEmpty(info.Title)) book.Title = info.Title;
            if (info.Author != null) book.Author = info.Author;
            if (info.Status != null) book.Status = info.Status;
            if (!string.IsNullOrEmpty(info.ChapterTitle)) book.ChapterTitle = info.ChapterTitle;
            return book;
        }

        /// <summary>Merges the site's chapter list into the book and returns jobs for the chapters not yet downloaded.</summary>
        public static List<ChapterDownObject> getDownObjectList(string md)
        {
            List<ChapterDownObject> jobs = new List<ChapterDownObject>();
            Book book = LocalManage.getByMd(md);
            // An unknown book makes no request and, like a failed request, gives an empty job
            // list.
            List<ChapterBasic> online = book == null ? null : Get<List<ChapterBasic>>("chapters?md=" + Esc(md));
            if (online == null) return jobs;
            // The merged list is built on a copy and assigned in one step under the book's
            // SyncRoot.
            lock (book.SyncRoot)
            {
                List<Chapter> list = new List<Chapter>(book.ChapterList);
                // known.Add returns false for a CMD already on the book or repeated in the reply,
                // so neither is added twice; entries with no CMD are dropped too.
                HashSet<string> known = new HashSet<string>(list.Select(c => c.CMD));
                foreach (ChapterBasic cb in online)
                {
                    if (cb == null || string.IsNullOrEmpty(cb.CMD) || !known.Add(cb.CMD)) continue;
                    // Offsets are one-based positions in the merged list: a book with 3 chapters
                    // that gets 2 new CMDs gives them offsets 4 and 5, and an untitled one is
                    // named from its offset.
                    int offset = list.Count + 1;
                    list.Add(new Chapter
                    {
                        CMD = cb.CMD,
                        Url = cb.Url ?? "",
                        Title = string.IsNullOrEmpty(cb.Title) ? "第" + offset + "章" : cb.Title,
                        Offset = offset,
                    });
                }
                // Existing chapters keep their place and new ones are appended in the site's
                // order; ChapterNum and ChapterTitle follow the merged list.
                book.ChapterList = list;
                book.ChapterNum = list.Count;
                if (list.Count > 0) book.ChapterTitle = list[list.Count - 1].Title;
            }
            // Picks every chapter not yet downloaded (DownTicks of 0 or less) and not deleted, old
            // ones included, so chapters whose earlier download failed are queued again.
            List<Chapter> todo = book.ChapterList.FindAll(c => c.DownTicks <= 0 && !c.IsDel);
            // Cuts the to-do list into runs of RunSize: 23 chapters give runs of 10, 10 and 3, the
            // last count being Math.Min(10, 23 - 20).
            for (int i = 0; i < todo.Count; i += RunSize)
            {
                List<Chapter> run = todo.GetRange(i, Math.Min(RunSize, todo.Count - i));
                ChapterListInfo info = new ChapterListInfo();
                // Info_List lists the run's chapters in the same order, in the form that
                // getNextChaptes takes.
                info.ChapterList.AddRange(run.Select(c => new ChapterBasic { CMD = c.CMD, Url = c.Url, Title = c.Title }));
                jobs.Add(new ChapterDownObject { book = book, MD = md, ChapterList = run, Direction = Enum_Direction.next, Info_List = info });
            }
            return jobs;
        }

        /// <summary>One chapter by its address: one text, one entry.</summary>
        public static HtmlJson getChapter(string md, string url)
        {
            // Asks by the chapter's url; a failed request or a blank text gives null.
            ChapterText t = Get<ChapterText>("chapter?md=" + Esc(md) + "&url=" + Esc(url));
            if (t == null || string.IsNullOrWhiteSpace(t.Text)) return null;
            return Texts(new List<ChapterText> { t });
        }

        /// <summary>The texts of the chapters in info (at most count), in that order.</summary>
        public static HtmlJson getNextChaptes(string md, ChapterListInfo info, int count)
        {
            return GetTexts(md, info, count);
        }

        public static HtmlJson getPrevChaptes(string md, ChapterListInfo info, int count)
        {
            // Does exactly what getNextChaptes does; the order and choice of chapters come only
            // from info.
            return GetTexts(md, info, count);
        }

        /// <summary>Fetches one chapter again and saves its text.</summary>
        public static bool getOneSimilar(string md, string cmd)
        {
            // Returns false without a request when the book or the chapter is not known locally.
            Book book = LocalManage.getByMd(md);
            Chapter ch = book == null ? null : book.FindChapter(cmd);
            if (ch == null) return false;
            // Asks by cmd, unlike getChapter, which asks by url.
            ChapterText t = Get<ChapterText>("chapter?md=" + Esc(md) + "&cmd=" + Esc(cmd));
            if (t == null || string.IsNullOrEmpty(t.Text)) return false;
            // The title is updated first, so the text saved below has the new title, and every
            // separator, removed.
            if (!string.IsNullOrEmpty(t.Title)) ch.Title = t.Title;
            if (!string.IsNullOrEmpty(t.Url)) ch.Url = t.Url;
            try
            {
                ch.SaveFile(md, t.Text.Replace(ConstObj.ReadLine, "").Replace(ch.Title, ""));
            }
            catch (Exception e)
            {
                // On a failed save DownTicks is left unset, so getDownObjectList still counts the
                // chapter as not downloaded.
                LorlaLix.Utils.ReportWarning("OnlineGet", LocalManage.ErrorMessage(e));
                return false;
            }
            // Marks the chapter as downloaded only after its file is saved; SaveChapterList then
            // stores the change.
            ch.DownTicks = DateTime.Now.Ticks;
            book.SaveChapterList();
            return true;
        }

        private static HtmlJson GetTexts(string md, ChapterListInfo info, int count)
        {
            // Empty or missing input gives null without a request.
            if (info == null || info.ChapterList == null || info.ChapterList.Count == 0) return null;
            // A count of 0 or less, or one larger than the list, takes every entry: 10 entries
            // with count 3 ask for the first 3, with count 0 for all 10.
            List<ChapterBasic> asked = info.ChapterList.Take(count > 0 ? count : info.ChapterList.Count).ToList();
            // One request for all chapters, with their CMDs joined by commas and then escaped as
            // one value.
            List<ChapterText> got = Get<List<ChapterText>>("texts?md=" + Esc(md) + "&cmds=" + Esc(string.Join(",", asked.Select(c => c.CMD))));
            if (got == null) return null;
            List<ChapterText> texts = new List<ChapterText>();
            // The result follows the asked order, not the reply's; if any asked CMD is missing
            // from the reply, the whole result is null rather than partial.
            foreach (ChapterBasic cb in asked)
            {
                ChapterText t = got.Find(x => x != null && x.CMD == cb.CMD);
                if (t == null) return null;
                // A reply entry with no Url takes the one from the asked list.
                if (string.IsNullOrEmpty(t.Url)) t.Url = cb.Url;
                texts.Add(t);
            }
            return Texts(texts);
        }

        // One piece per text: never empty and never holding the separator, so that the client's
        // split gives exactly one piece per entry.
        private static HtmlJson Texts(List<ChapterText> texts)
        {
            HtmlJson h = new HtmlJson();
            List<string> pieces = new List<string>();
            foreach (ChapterText t in texts)
            {
                string s = (t.Text ?? "").Replace(ConstObj.ReadLine, "");
                // For texts "a", "" and "b" this yields "a", " " and "b", so html joins three
                // pieces and splitting it on the separator gives one piece per list entry.
                pieces.Add(s.Trim().Length == 0 ? " " : s);
                h.list.ChapterList.Add(new ChapterBasic { CMD = t.CMD, Url = t.Url, Title = t.Title });
            }
            h.html = string.Join(ConstObj.ReadLine, pieces);
            return h;
        }

        private static T Get<T>(string pathAndQuery) where T : class
        {
            // Joins the base address and the path with exactly one slash.
            return Tools.WebHelper.GetJson<T>((BaseUrl ?? "").TrimEnd('/') + "/" + pathAndQuery);
        }

        private static string Esc(string s)
        {
            // Escapes characters such as '&', '=' and ',' inside a value so that they cannot split
            // the query; null is sent as an empty value.
            return Uri.EscapeDataString(s ?? "");
        }
    }
}
