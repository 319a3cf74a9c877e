/*
 * Tests click the delete, clean and export buttons on a book's row in the category view and check
 * the results. Each test builds fresh data and a main window through the TestApp helpers, adds
 * site books, and opens views by clicking shelf items. After a button is clicked, the tests check
 * the book folders on disk, the LocalManage data, the list controls' Items, the status text and,
 * after LocalManage.loadCfg reloads the saved data, that the change was kept. The export theory
 * cannot step through the modal dialog itself, so a WinForms timer fills in the dialog, waits for
 * the files and closes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
    /// <summary>The delete, clean and export buttons of a book's row in the category view.</summary>
    public class BookActionTests
    {
        /// <summary>
        /// Indexes into a category row's Controls, used by Button; they depend on the order in
        /// which the category view builds a row's child elements.
        /// </summary>
        const int DelButton = 9, CleanButton = 11, ExportButton = 13;

        /// <summary>The main window with these site books on the shelf, each batch over.</summary>
        static MainFrm Shelf(params string[] mds)
        {
            // The data is reset before the window is made. The status text is cleared before each
            // AddBook, so the Until waits for this book's end-of-update message and not for one
            // left by the book before.
            NewData();
            MainFrm frm = NewMain();
            foreach (string md in mds)
            {
                Status(frm).Text = "";
                AddBook(md);
                Until(() => Status(frm).Text.StartsWith(Lan.书架更新结束));
            }
            return frm;
        }

        static LayeredListBox ShelfTree(MainFrm frm)
        {
            // The controls are found by their field names through Get, so renaming a field in the
            // forms breaks these helpers.
            return Get<LayeredListBox>(Get<Control>(frm, "bookListUC1"), "c1piBookItemTreeList");
        }

        static IEnumerable<DuiBaseControl> CategoryRows(MainFrm frm)
        {
            return Get<LayeredListBox>(Get<Control>(frm, "typeBooksUC1"), "__LayeredControl_PanelLeft").Items;
        }

        static List<DuiBaseControl> ChapterRows(MainFrm frm)
        {
            return Get<LayeredListBox>(Get<Control>(frm, "chapterListUC1"), "listBox1").Items.ToList();
        }

        /// <summary>Opens a book from the shelf list, so that the chapter list shows it.</summary>
        static void OpenBook(MainFrm frm, string md)
        {
            // Shelf items are tagged with the book's MD string (group items carry a TagGroupInfo
            // instead). The wait ends once the chapter list has one row per chapter of the book.
            Click(ShelfTree(frm).Items.First(i => md.Equals(i.Tag)));
            Until(() => ChapterRows(frm).Count == LocalManage.getByMd(md).ChapterList.Count);
        }

        /// <summary>Opens the default category from the shelf list, as a click on its group does.</summary>
        static void OpenCategory(MainFrm frm)
        {
            Click(ShelfTree(frm).Items.First(i => i.Tag is TagGroupInfo g && g.Name == LocalManage.DefaultType));
            Assert.True(Get<Control>(frm, "typeBooksUC1").Visible);
        }

        static DuiBaseControl Button(MainFrm frm, string md, int index)
        {
            // Category rows are tagged with their Book; a row whose Tag is not a Book makes the
            // cast throw.
            return CategoryRows(frm).First(r => ((Book)r.Tag).MD == md).Controls[index];
        }

        static string[] Mds(IEnumerable<DuiBaseControl> rows)
        {
            // Works on both lists: category rows give the Book's MD and shelf rows give their
            // string tag, while any other tag (such as a group's TagGroupInfo) is dropped. A shelf
            // holding a group item and two books therefore gives just the two MDs.
            return rows.Select(r => r.Tag is Book b ? b.MD : r.Tag as string).Where(md => md != null).ToArray();
        }

        static string DownLabel(DuiBaseControl chapterRow)
        {
            // Child 1 of a chapter row is the label that shows the chapter's download state.
            return ((DuiLabel)chapterRow.Controls[1]).Text;
        }

        static string BookFolder(string md)
        {
            return Path.Combine(LocalManage.Path_base, "Books", md);
        }

        [Fact]
        public void DeleteRemovesTheBookFromDiskShelfAndViews()
        {
            // Book1 is opened in the chapter list first, so that the first delete can also be seen
            // to empty that list.
            MainFrm frm = Shelf(Book1, Book2);
            string title = LocalManage.getByMd(Book1).Title;
            Assert.True(Directory.Exists(BookFolder(Book1)));
            OpenBook(frm, Book1);
            OpenCategory(frm);
            Assert.Equal(new[] { Book1, Book2 }, Mds(CategoryRows(frm)));

            // The asserts come straight after Click with no Until, so the deletion must be
            // finished when Click returns.
            Click(Button(frm, Book1, DelButton));
            Assert.Null(LocalManage.getByMd(Book1));
            Assert.False(Directory.Exists(BookFolder(Book1)));
            Assert.True(Directory.Exists(BookFolder(Book2)));
            Assert.Equal(new[] { Book2 }, Mds(ShelfTree(frm).Items));
            Assert.Equal(new[] { Book2 }, Mds(CategoryRows(frm)));
            Assert.Empty(ChapterRows(frm));
            Assert.Equal("成功删除 " + title + " 这本书", Status(frm).Text);
            // skinButton9 stays hidden while a book is left and shows once the shelf is empty,
            // when both the shelf list and the category view are hidden.
            Assert.False(Get<Control>(frm, "skinButton9").Visible);

            Click(Button(frm, Book2, DelButton));
            Assert.Empty(LocalManage.Books);
            Assert.Empty(CategoryRows(frm));
            Assert.Empty(Mds(ShelfTree(frm).Items));
            Assert.True(Get<Control>(frm, "skinButton9").Visible);
            Assert.False(Get<Control>(frm, "bookListUC1").Visible);
            Assert.False(Get<Control>(frm, "typeBooksUC1").Visible);
            // Reloading the saved data checks that the empty shelf was written out, not only
            // changed in memory.
            LocalManage.loadCfg();
            Assert.Empty(LocalManage.Books);
        }

        [Fact]
        public void CleanMarksEveryChapterNotDownloadedAndDropsTheTexts()
        {
            MainFrm frm = Shelf(Book1);
            Book book = LocalManage.getByMd(Book1);
            OpenBook(frm, Book1);
            // The clean runs only after every chapter shows a state other than "未下载", so there are
            // texts for it to remove.
            Until(() => ChapterRows(frm).All(r => DownLabel(r) != "未下载"));
            OpenCategory(frm);

            Click(Button(frm, Book1, CleanButton));
            Assert.All(book.ChapterList, c => Assert.Equal(0, c.DownTicks));
            Assert.All(book.ChapterList, c => Assert.Equal("", c.LoadContent(Book1)));
            Assert.Equal("全部清理 " + book.Title + " 下载章节成功啦", Status(frm).Text);
            Until(() => ChapterRows(frm).All(r => DownLabel(r) == "未下载"));
            // The chapter entries are kept: only their download state and text go, and the reload
            // below shows the same after saving.
            Assert.Equal(12, ChapterRows(frm).Count);
            Assert.Equal(new[] { Book1 }, Mds(CategoryRows(frm)));
            LocalManage.loadCfg();
            Assert.Equal(12, LocalManage.getByMd(Book1).ChapterList.Count);
            Assert.All(LocalManage.getByMd(Book1).ChapterList, c => Assert.Equal(0, c.DownTicks));
        }

        /// <summary>The text of a file written in enc, after checking its byte-order mark.</summary>
        static string Decode(string path, Encoding enc)
        {
            // The file must start with the encoding's preamble, and the text is decoded from the
            // bytes after it. Encoding.UTF8 gives three preamble bytes and Encoding.Unicode two,
            // so a 10-byte UTF-8 file is checked on bytes 0 to 2 and its last 7 bytes are decoded.
            // A code-page encoding such as GB2312 has an empty preamble, so there the check passes
            // and the whole file is decoded.
            byte[] bytes = File.ReadAllBytes(path);
            byte[] pre = enc.GetPreamble();
            Assert.Equal(pre, bytes.Take(pre.Length));
            return enc.GetString(bytes, pre.Length, bytes.Length - pre.Length);
        }

        /// <summary>
        /// Slot 0 is empty, so the code numbers 1 to 3 of the theory index this array directly.
        /// </summary>
        static readonly string[] CodeRadios = { null, "rdoGb2312", "rdoUnicode", "rdoUtf8" };

        /// <summary>Exports Book1, read up to chapter 5, from its row's export button with these
        /// choices (code: 1 GB2312, 2 Unicode, 3 UTF-8; all: every chapter or from the read one on).
        /// Each mode picks the encoding on its own, so every encoding is taken in both.</summary>
        [Theory]
        [InlineData(1, true, true)]
        [InlineData(2, true, false)]
        [InlineData(3, true, true)]
        [InlineData(1, false, false)]
        [InlineData(2, false, true)]
        [InlineData(3, false, false)]
        public void ExportWritesTheChosenChaptersInTheChosenEncoding(int code, bool oneFile, bool all)
        {
            MainFrm frm = Shelf(Book1);
            Book book = LocalManage.getByMd(Book1);
            // With the filter on, chapters from offset 5 onward are exported. Offsets count from 1
            // (i + 1 below), so chapters 5, 6, … are expected.
            book.lastReadOffSet = 5;
            Encoding enc = code == 1 ? Encoding.GetEncoding("gb2312") : code == 2 ? Encoding.Unicode : Encoding.UTF8;
            string file = Path.Combine(LocalManage.Path_base, "Txt", book.Title + ".txt");
            string folder = Path.Combine(LocalManage.Path_base, "Txt", book.Title);
            // A per-chapter export replaces what an earlier one left.
            if (!oneFile)
            {
                // An old file placed in the target folder; the file-name assert below fails if the
                // export leaves it there.
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "旧.txt"), "旧");
            }
            OpenCategory(frm);

            // The button shows the dialog modally; a timer drives it and closes it once the files
            // are written (the dialog itself stays open: see Process.Start in btn_OK_Click's
            // callbacks). An error inside the dialog's loop is kept and thrown here.
            ExportFile shown = null;
            Exception error = null;
            // Counts ticks on which the export looked finished. It is never reset, so the dialog
            // is closed on the sixth such tick, at least about 300 ms (6 × 50 ms) after the first.
            int settled = 0;
            bool Drive()
            {
                // On the first tick that finds the dialog, the radios are set and OK is clicked,
                // and Drive returns false; later ticks only check whether the export is done.
                ExportFile dlg = Application.OpenForms.OfType<ExportFile>().FirstOrDefault();
                if (dlg == null) return false;
                if (shown == null)
                {
                    shown = dlg;
                    Get<RadioButton>(dlg, CodeRadios[code]).PerformClick();
                    Get<RadioButton>(dlg, oneFile ? "rdoAllInOne" : "rdoByChapter").PerformClick();
                    Get<RadioButton>(dlg, all ? "rdoUnfiltered" : "rdoFiltered").PerformClick();
                    dlg.btn_OK.PerformClick();
                    return false;
                }
                // Each chapter's item counts itself done after writing (the progress bar may end
                // short of 100); the one file is written after the last item.
                int total = Get<int>(dlg, "totalCount");
                // totalCount and doneCount are read from the dialog through Get. total > 0 keeps
                // the check from passing before any item has been counted.
                return total > 0 && Get<int>(dlg, "doneCount") == total && (!oneFile || File.Exists(file)) && ++settled >= 6;
            }
            Stopwatch sw = Stopwatch.StartNew();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    // While Drive returns false and less than 30 s have passed, the tick returns
                    // and the timer keeps running. When Drive returns true, on a timeout, on an
                    // exception, or once an error has been kept, the timer stops and every
                    // ExportFile form is closed, which ends the modal loop.
                    if (error == null && !Drive())
                    {
                        if (sw.ElapsedMilliseconds < 30000) return;
                        error = new TimeoutException("export not done: " + Get<int>(shown, "doneCount") + "/" + Get<int>(shown, "totalCount") + " items, file " + File.Exists(file));
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Stop();
                foreach (ExportFile f in Application.OpenForms.OfType<ExportFile>().ToList()) f.Close();
            };
            // Keeps the first exception that reaches the UI thread's handler while the dialog's
            // loop runs.
            System.Threading.ThreadExceptionEventHandler failed = (s, e) => error = error ?? e.Exception;
            Application.ThreadException += failed;
            timer.Start();
            try
            {
                // Click returns only once the dialog the button shows has been closed by the
                // timer. The finally block stops the timer and removes the handler even when Click
                // throws.
                Click(Button(frm, Book1, ExportButton));
            }
            finally
            {
                timer.Stop();
                Application.ThreadException -= failed;
            }
            // A kept error is thrown only after the timer and handler are cleaned up, so it cannot
            // affect later tests.
            if (error != null) throw error;
            Assert.NotNull(shown);
            Assert.Same(book, shown.book);

            // The expected chapters come from the site data file and are numbered from 1 in file
            // order, the numbering the exporter's file names and the read filter use.
            JArray site = JArray.Parse(File.ReadAllText(SiteData, Encoding.UTF8));
            var chapters = ((JArray)site.First(b => (string)b["MD"] == Book1)["Chapters"])
                .Select((c, i) => new { Offset = i + 1, Title = (string)c["Title"], Text = (string)c["Text"] })
                .Where(c => all || c.Offset >= 5).ToList();
            string n = Environment.NewLine;
            if (oneFile)
            {
                string body = string.Concat(chapters.Select(c => c.Title + n + c.Text + n));
                // The expected single file is the header "全书名称:" with the title, a blank line,
                // each chapter as its title line and text line, then two line breaks and the
                // closing "全书大章数:". For chapters A and B: header, blank, A, A's text, B, B's text,
                // two line breaks, closing.
                Assert.Equal("全书名称:" + book.Title + n + n + body + n + n + "全书大章数:", Decode(file, enc));
            }
            else
            {
                Assert.False(File.Exists(file));
                // The names are the two-digit offset, a dot, the title and ".txt", so offset 5
                // gives "05.". The zero padding makes ordinal order match chapter order for
                // offsets up to 99, and the old "旧.txt" must be gone.
                Assert.Equal(chapters.Select(c => c.Offset.ToString("d2") + "." + c.Title + ".txt"),
                    Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
                // Each chapter file holds its title, its text and a closing line of dashes, each
                // followed by a line break.
                Assert.All(chapters, c => Assert.Equal(c.Title + n + c.Text + n + "——————————" + n,
                    Decode(Path.Combine(folder, c.Offset.ToString("d2") + "." + c.Title + ".txt"), enc)));
            }

            LocalManage.loadCfg();
            // The saved choices: CodeTxt is the code number, AllInOneTxt is 1 for one file and 2
            // per chapter, and FilterTxt is 2 for all chapters and 1 for filtered.
            Assert.Equal(new[] { code, oneFile ? 1 : 2, all ? 2 : 1 }, new[] { LocalManage.Cfg.CodeTxt, LocalManage.Cfg.AllInOneTxt, LocalManage.Cfg.FilterTxt });
            // A new dialog must preselect the saved choices, which shows they are read back from
            // the saved data.
            using (ExportFile again = new ExportFile())
            {
                Assert.True(Get<RadioButton>(again, CodeRadios[code]).Checked);
                Assert.True(Get<RadioButton>(again, oneFile ? "rdoAllInOne" : "rdoByChapter").Checked);
                Assert.True(Get<RadioButton>(again, all ? "rdoUnfiltered" : "rdoFiltered").Checked);
            }
        }
    }
}
