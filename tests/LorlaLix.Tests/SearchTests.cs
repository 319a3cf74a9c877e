/*
 * Runs searches from the search tab against the site data file. It reads the result list, whose
 * rows carry Book objects as tags, and the status bar, whose closing message marks the end of a
 * search. Helpers type a keyword, press 搜索 and wait for that message. MoreBooksBy rewrites the
 * data file before a search so that more books match. Tests cover result counts, paging,
 * overlapping searches and adding a result to the shelf.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using Newtonsoft.Json.Linq;
using Xunit;
using YouData;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    public class SearchTests
    {
        static LayeredListBox Results(MainFrm frm)
        {
            return Get<LayeredListBox>(Get<Control>(frm, "searchUC1"), "listResult");
        }

        static string[] Titles(MainFrm frm)
        {
            return Results(frm).Items.Select(i => ((Book)i.Tag).Title).ToArray();
        }

        /// <summary>Types the keyword and presses 搜索 (only possible on the search tab).</summary>
        static void Press(MainFrm frm, string keyword)
        {
            Control uc = Get<Control>(frm, "searchUC1");
            Get<TextBox>(uc, "txtKeyWords").Text = keyword;
            Get<Button>(uc, "btnSearch").PerformClick();
        }

        /// <summary>Searches and waits for the closing message: the search state is shared, so
        /// the next search may only start after it.</summary>
        static string Search(MainFrm frm, string keyword)
        {
            Label status = Status(frm);
            // Clearing the status first keeps an earlier closing message from satisfying the wait.
            status.Text = "";
            Press(frm, keyword);
            Until(() => status.Text.Contains(Lan.共搜索到_));
            return status.Text;
        }

        static string Closing(string keyword, int count)
        {
            // Rebuilds the expected closing text from the Lan strings around the keyword and
            // count; for example, two matches for 林晚舟 end in 共搜索到_ + 2 + 条.
            return Lan.搜索_ + keyword + Lan._ + Lan.完全_ + Lan.共搜索到_ + count + Lan.条;
        }

        static MainFrm SearchTab()
        {
            NewData();
            MainFrm frm = NewMain();
            // skinButton1 switches to the search tab, which Press needs.
            Get<Button>(frm, "skinButton1").PerformClick();
            return frm;
        }

        /// <summary>Adds books "长卷0".. by this author to the site.</summary>
        static void MoreBooksBy(string author, int count)
        {
            // The file is parsed, extended with books extra0.. that have no chapters and written
            // back as UTF-8, so only searches started afterwards see them.
            JArray site = JArray.Parse(File.ReadAllText(SiteData, Encoding.UTF8));
            for (int i = 0; i < count; i++)
                site.Add(new JObject { ["MD"] = "extra" + i, ["Title"] = "长卷" + i, ["Author"] = author, ["Status"] = "连载中", ["Chapters"] = new JArray() });
            File.WriteAllText(SiteData, site.ToString(), Encoding.UTF8);
        }

        [Fact]
        public void SearchListsTheMatchesAndItsCount()
        {
            MainFrm frm = SearchTab();
            // The base data holds two books by 林晚舟.
            Assert.Equal(Closing("林晚舟", 2), Search(frm, "林晚舟"));
            Assert.Equal(new[] { "青石巷的灯", "云端剑客" }, Titles(frm));

            Label status = Status(frm);
            status.Text = "";
            // A blank keyword starts nothing: after 1.5 s the status is still empty and the
            // previous results remain.
            Press(frm, "  ");
            Pump(1500);
            Assert.Equal("", status.Text);
            Assert.Equal(new[] { "青石巷的灯", "云端剑客" }, Titles(frm));

            Assert.Equal(Closing("无此书", 0), Search(frm, "无此书"));
            // A search with no match also clears the earlier rows.
            Assert.Empty(Results(frm).Items);
        }

        [Fact]
        public void LaterPagesJoinTheListUpToFivePages()
        {
            MainFrm frm = SearchTab();
            MoreBooksBy("林晚舟", 52);
            // 54 matches make 6 pages of 10; only the first 5 are fetched.
            Assert.Equal(Closing("林晚舟", 50), Search(frm, "林晚舟"));
            // The 50 rows are the 2 original books followed by 长卷0 to 长卷47; 长卷48 to 长卷51 would
            // fall on page 6.
            Assert.Equal(new[] { "青石巷的灯", "云端剑客" }.Concat(Enumerable.Range(0, 48).Select(i => "长卷" + i)), Titles(frm));
        }

        [Fact]
        public void ASearchStartedDuringAnotherListsOnlyItsOwnMatches()
        {
            MainFrm frm = SearchTab();
            MoreBooksBy("林晚舟", 52);
            // The first round overlaps the two searches at once. The second round adds a
            // 5,000,000-character chapter so each answer is slow, and that book stays for the rest
            // of the test.
            foreach (bool slow in new[] { false, true })
            {
                if (slow)
                {
                    // A large data file makes each answer slow.
                    JArray site = JArray.Parse(File.ReadAllText(SiteData, Encoding.UTF8));
                    site.Add(new JObject { ["MD"] = "filler", ["Title"] = "", ["Author"] = "", ["Chapters"] = new JArray { new JObject { ["CMD"] = "f", ["Text"] = new string('字', 5000000) } } });
                    File.WriteAllText(SiteData, site.ToString(), Encoding.UTF8);
                }
                // The second search starts while the first fetches its first page, or (slow) once
                // that page is shown and the later ones are queued.
                Press(frm, "林晚舟");
                if (slow) Until(() => Titles(frm).Length > 0);
                Assert.Equal(Closing("周行远", 1), Search(frm, "周行远"));
                Pump(1500);
                // After a further 1.5 s only the second search's single match is listed, so no
                // late page of the first search joined it.
                Assert.Equal(new[] { "星海拾贝" }, Titles(frm));
            }
        }

        [Fact]
        public void AddJoinsTheShelfAndAgainShowsItThere()
        {
            NewData();
            MainFrm frm = NewMain();
            Control emptyShelf = Get<Control>(frm, "skinButton9"), shelf = Get<Control>(frm, "bookListUC1");
            ((Button)emptyShelf).PerformClick();
            Search(frm, "林晚舟");
            // The Book1 result row holds exactly one button, the add button.
            DuiButton add = Results(frm).Items.First(i => ((Book)i.Tag).MD == Book1).Controls.OfType<DuiButton>().Single();
            Label status = Status(frm);
            status.Text = "";
            Click(add);
            // Adding ends with a 书架更新结束 status. By then the book is on the shelf under the default
            // category with all 12 chapters downloaded, and the button label reads 在书架中.
            Until(() => status.Text.StartsWith(Lan.书架更新结束));

            Book book = LocalManage.getByMd(Book1);
            Assert.Equal(new[] { Book1 }, LocalManage.Books.Select(b => b.MD));
            Assert.Equal(LocalManage.DefaultType, book.TypeName);
            Assert.Equal(12, book.ChapterList.Count);
            Assert.All(book.ChapterList, c => Assert.True(c.DownTicks > 0));
            Assert.Equal("在书架中", ((DuiLabel)add.Controls[0]).Text);
            Assert.False(emptyShelf.Visible);
            BooksTree tree = Get<BooksTree>(shelf, "c1piBookItemTreeList");
            Assert.Equal(new[] { LocalManage.DefaultType + " (1)", "青石巷的灯" }, tree.Items.Select(i => i.Controls.OfType<DuiLabel>().First().Text));

            var shown = new List<string>();
            // Every status text shown from here on is recorded.
            status.TextChanged += (s, e) => shown.Add(status.Text);
            // Clicking the same button again opens the shelf and this book's chapter list instead
            // of adding the book twice. Within 2 s no 书架开始下载 status appears.
            Click(add);
            Assert.True(shelf.Visible);
            Control chapters = Get<Control>(frm, "chapterListUC1");
            Assert.True(chapters.Visible);
            LayeredListBox rows = Get<LayeredListBox>(chapters, "listBox1");
            Until(() => rows.Items.Count == 12);
            Assert.Equal(Book1, Get<string>(chapters, "BookMd"));
            Assert.Equal(book.ChapterList, rows.Items.Select(i => (Chapter)i.Tag));
            Pump(2000);
            Assert.DoesNotContain(shown, t => t.StartsWith(Lan.书架开始下载));
        }
    }
}
