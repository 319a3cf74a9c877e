/*
 * Checks the shelf update against the in-process book site by editing the site's JSON file and
 * running download batches through the main window. Batch clears the status bar, starts a batch
 * and waits for the end-of-update summary, so one batch never overlaps the next. Site and
 * SiteChapters read and edit the same data the site serves. The tests cover fetching only new
 * chapters, the sync animation across a batch, merging the site's chapter list into a local one,
 * and an unreachable site.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BookDownloads;
using Newtonsoft.Json.Linq;
using Xunit;
using YouData;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Read from disk on each call, so it reflects the latest write to SiteData.
        /// </summary>
        static JArray Site()
        {
            return JArray.Parse(File.ReadAllText(SiteData, Encoding.UTF8));
        }

        static JArray SiteChapters(JArray site, string md)
        {
            // Returns the array inside site itself, so adding to it and writing site back changes
            // what the site serves; First throws if no book has that MD.
            return (JArray)site.First(b => (string)b["MD"] == md)["Chapters"];
        }

        /// <summary>Runs a download batch and waits for its summary in the status bar: the batch
        /// state is shared, so the next batch may only start after that.</summary>
        static string Batch(MainFrm frm, System.Action start)
        {
            Label status = Status(frm);
            // Cleared first so that a summary left by an earlier batch cannot end the wait at
            // once.
            status.Text = "";
            start();
            Until(() => status.Text.StartsWith(Lan.书架更新结束));
            return status.Text;
        }

        [Fact]
        public void ShelfUpdateFetchesOnlyTheNewChapters()
        {
            NewData();
            MainFrm frm = NewMain();
            Batch(frm, () => AddBook(Book1));
            Batch(frm, () => AddBook(Book2));
            Book b1 = LocalManage.getByMd(Book1), b2 = LocalManage.getByMd(Book2);
            JArray site = Site();
            foreach (Book b in new[] { b1, b2 })
                Assert.Equal(SiteChapters(site, b.MD).Select(c => (string)c["Text"]), b.ChapterList.Select(c => c.LoadContent(b.MD)));
            // Each chapter's download time by CMD, used after the update to show that no old
            // chapter was fetched again.
            Dictionary<string, long> ticks = b1.ChapterList.Concat(b2.ChapterList).ToDictionary(c => c.CMD, c => c.DownTicks);

            JArray chapters = SiteChapters(site, Book1);
            // Appends CMDs 10013 to 10015 after Book1's twelve chapters, with the texts 新章节13 to
            // 新章节15 that are checked below.
            for (int i = 13; i <= 15; i++)
                chapters.Add(new JObject { ["CMD"] = "100" + i, ["Url"] = "/chapter?md=" + Book1 + "&cmd=100" + i, ["Title"] = "第" + i + "章 新", ["Text"] = "新章节" + i });
            File.WriteAllText(SiteData, site.ToString(), Encoding.UTF8);
            // b1 and b2 were read before this batch; the checks below rely on the update changing
            // those same Book objects.
            string summary = Batch(frm, BookDownloader.EnqueueAllBooks);

            Assert.StartsWith(Lan.书架更新结束 + " 2条3章目录", summary);
            Assert.Equal(15, b1.ChapterNum);
            Assert.Equal(10, b2.ChapterNum);
            Assert.All(b1.ChapterList.Concat(b2.ChapterList).Where(c => ticks.ContainsKey(c.CMD)), c => Assert.Equal(ticks[c.CMD], c.DownTicks));
            // Skip(12) leaves just the three added chapters.
            List<Chapter> added = b1.ChapterList.Skip(12).ToList();
            Assert.All(added, c => Assert.True(c.DownTicks > 0));
            Assert.Equal(new[] { "新章节13", "新章节14", "新章节15" }, added.Select(c => c.LoadContent(Book1)));
            // Reloading from the data folder shows that the new download times were saved, not
            // only held in memory.
            LocalManage.loadCfg();
            Assert.Equal(15, LocalManage.getByMd(Book1).ChapterList.Count(c => c.DownTicks > 0));
        }

        [Fact]
        public void BatchStartPostedAfterItsFirstBookLeavesTheSyncButtonRunningUntilTheEnd()
        {
            NewData();
            MainFrm frm = NewMain();
            Batch(frm, () => AddBook(Book1));
            CCWin.SkinControl.SkinAnimatorImg sync = Get<CCWin.SkinControl.SkinAnimatorImg>(Get<Control>(frm, "bookListUC1"), "skinAnimatorImg1");
            bool running = false;
            Batch(frm, () =>
            {
                BookDownloader.EnqueueAllBooks();
                frm.Refresh("download_ok", Book1);
                frm.Refresh("clear_percent", null);
                running = sync.AnimatorStart;
            });
            Assert.True(running);
            // Once the summary is shown, the animation must stop within Until's default wait.
            Until(() => !sync.AnimatorStart);
        }

        [Fact]
        public void ChapterListMergeAppendsNewChaptersAndJobsOnlyUndownloadedOnes()
        {
            NewData();
            // The asserts on book show that getDownObjectList works on this same object; its list
            // is replaced with one downloaded chapter that has its own title, one deleted chapter
            // and one never downloaded.
            Book book = OnlineGet.newBookInfo(Book1);
            book.ChapterList = new List<Chapter>
            {
                new Chapter { CMD = "10001", Title = "读过", Offset = 1, DownTicks = 9 },
                new Chapter { CMD = "10002", Offset = 2, IsDel = true },
                new Chapter { CMD = "10003", Offset = 3 },
            };
            List<ChapterDownObject> jobs = OnlineGet.getDownObjectList(Book1);

            // The site's twelve chapters merge in by CMD: local entries keep their place, title
            // and download time, and the rest are appended with offsets continuing up to 12.
            Assert.Equal(Enumerable.Range(10001, 12).Select(i => i.ToString()), book.ChapterList.Select(c => c.CMD));
            Assert.Equal(Enumerable.Range(1, 12), book.ChapterList.Select(c => c.Offset));
            Assert.Equal("读过", book.ChapterList[0].Title);
            Assert.Equal(9, book.ChapterList[0].DownTicks);
            Assert.Equal(12, book.ChapterNum);
            // Only 10003 to 10012 become jobs: 10001 has a download time, and 10002 is deleted
            // although it stays in the list.
            Assert.Equal(Enumerable.Range(10003, 10).Select(i => i.ToString()), jobs.SelectMany(j => j.ChapterList).Select(c => c.CMD));
            Assert.All(jobs, j => Assert.Equal(j.ChapterList.Select(c => c.CMD), j.Info_List.ChapterList.Select(c => c.CMD)));
            // Every job chapter must be found in the book's own list.
            Assert.All(jobs.SelectMany(j => j.ChapterList), c => Assert.Contains(c, book.ChapterList));
        }

        [Fact]
        public void SiteDownGivesNothingAndTheUpdateStillEnds()
        {
            NewData();
            MainFrm frm = NewMain();
            Batch(frm, () => AddBook(Book1));
            Book book = LocalManage.getByMd(Book1);
            string up = OnlineGet.BaseUrl;
            // Takes a loopback port that was just free, then stops listening on it, so calls to
            // that address are refused.
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            OnlineGet.BaseUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)l.LocalEndpoint).Port + "/";
            l.Stop();
            try
            {
                Assert.Null(OnlineGet.searchByKeyWords("灯", 1, 10));
                // Each fetch gives null or empty rather than throwing, and the twelve stored
                // chapters stay as they were.
                Assert.Empty(OnlineGet.getDownObjectList(Book1));
                Assert.Null(OnlineGet.getChapter(Book1, book.ChapterList[0].Url));
                Assert.Equal(12, book.ChapterList.Count);
                // The batch must still post its summary, here without the Lan.章目录_ text.
                Assert.DoesNotContain(Lan.章目录_, Batch(frm, BookDownloader.EnqueueAllBooks));
            }
            finally
            {
                // BaseUrl is static, so the live site's address is put back even when an assert
                // fails.
                OnlineGet.BaseUrl = up;
            }
        }
    }
}
