// A book on the shelf. The shelf index (books.json) holds its fields; its chapter list lives in
// Books/<MD>/chapters.json and is loaded when first used.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;

namespace YouData
{
    public class Book
    {
        public string MD { get; set; } = "";
        public string Title { get; set; } = "";
        public string Author { get; set; } = "";
        public string TypeName { get; set; } = LocalManage.DefaultType;
        /// <summary>"连载中" or "已完结".</summary>
        public string Status { get; set; } = "";
        public string ChapterTitle { get; set; } = "";
        public int ChapterNum { get; set; }
        public int lastReadOffSet { get; set; }
        public long lastReadTicks { get; set; }

        internal readonly object SyncRoot = new object();
        private List<Chapter> chapterList;

        /// <summary>All chapters in order, ChapterList[i].Offset == i + 1. Replaced, not changed, when chapters are added.</summary>
        [JsonIgnore]
        public List<Chapter> ChapterList
        {
            get
            {
                lock (SyncRoot)
                {
                    if (chapterList == null)
                    {
                        List<Chapter> list = string.IsNullOrEmpty(MD) ? null : LocalManage.ReadJson<List<Chapter>>(ChaptersFile());
                        chapterList = list ?? new List<Chapter>();
                        for (int i = 0; i < chapterList.Count; i++)
                            chapterList[i].Offset = i + 1;
                        if (chapterList.Count > 0)
                            ChapterNum = chapterList.Count;
                    }
                    return chapterList;
                }
            }
            internal set
            {
                lock (SyncRoot)
                    chapterList = value;
            }
        }

        public Chapter FindChapter(string cmd)
        {
            return ChapterList.Find(c => c.CMD == cmd);
        }

        public void SaveChapterList()
        {
            lock (SyncRoot)
                LocalManage.WriteJson(ChaptersFile(), ChapterList);
        }

        /// <summary>The cover (cover.jpg / cover.png in the book folder) or a blank placeholder.</summary>
        public Image LoadCorver()
        {
            foreach (string name in new[] { "cover.jpg", "cover.png" })
            {
                try
                {
                    string path = Path.Combine(LocalManage.BookFolder(MD), name);
                    if (File.Exists(path))
                        using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                        using (Image img = Image.FromStream(ms))
                            return new Bitmap(img);
                }
                catch { }
            }
            Bitmap blank = new Bitmap(80, 100);
            using (Graphics g = Graphics.FromImage(blank))
            {
                g.Clear(Color.FromArgb(230, 226, 216));
                g.DrawRectangle(Pens.Silver, 0, 0, 79, 99);
            }
            return blank;
        }

        /// <summary>Removes the book from the shelf and deletes its folder.</summary>
        public void DelBook()
        {
            LocalManage.RemoveBook(this);
            try
            {
                string dir = LocalManage.BookFolder(MD);
                if (!string.IsNullOrEmpty(MD) && Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
            catch { }
            LocalManage.SaveBooks();
        }

        /// <summary>Deletes the downloaded chapter texts and marks every chapter not downloaded.</summary>
        public void CleanChapterList()
        {
            foreach (Chapter c in ChapterList)
            {
                try { File.Delete(LocalManage.ChapterFile(MD, c.CMD)); } catch { }
                c.DownTicks = 0;
            }
            SaveChapterList();
        }

        private string ChaptersFile()
        {
            return Path.Combine(LocalManage.BookFolder(MD), "chapters.json");
        }
    }
}
