/*
 * Checks LocalManage's storage and text helpers, and the settings dialog. Most tests start from
 * NewData() and change books or settings through LocalManage. They save the changes, call
 * loadCfg() and read everything back, so each assertion covers a save-then-load round trip rather
 * than objects still held in memory. FilterText and WriteFile are checked on their own. The last
 * test goes through the Setting dialog and then a new main window's timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using YouData;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Registers a book titled "书" plus its MD under the given category, and returns what
        /// AddBook gives back; the tests then change that object.
        /// </summary>
        static Book NewBook(string md, string type)
        {
            return LocalManage.AddBook(new Book { MD = md, Title = "书" + md, TypeName = type });
        }

        [Fact]
        public void ABookAndTheSettingsComeBackAfterARestart()
        {
            NewData();
            Book book = NewBook("m1", LocalManage.DefaultType);
            // The third chapter gets no ticks and no file, so the round trip also shows that unset
            // values come back as 0 and missing content as an empty string.
            book.ChapterList = new List<Chapter>
            {
                new Chapter { CMD = "c1", Url = "/c1", Title = "第1章", Offset = 1, DownTicks = 5, ReadTicks = 7 },
                new Chapter { CMD = "c2", Url = "/c2", Title = "第2章", Offset = 2, DownTicks = 6 },
                new Chapter { CMD = "c3", Url = "/c3", Title = "第3章", Offset = 3 },
            };
            book.ChapterList[0].SaveFile("m1", "<p>一</p>");
            book.ChapterList[1].SaveFile("m1", "二");
            // Progress, chapter list, book list and settings are each saved by their own call, and
            // all four happen before loadCfg so the reload sees every change.
            book.lastReadOffSet = 2;
            book.SaveChapterList();
            LocalManage.SaveBooks();
            LocalManage.Cfg.Fontsize = "24";
            LocalManage.Cfg.Theme = "2";
            LocalManage.saveCfg();

            LocalManage.loadCfg();
            Book back = LocalManage.getByMd("m1");
            // A different instance shows that the book was rebuilt from storage rather than
            // returned from memory.
            Assert.NotSame(book, back);
            Assert.Equal(2, back.lastReadOffSet);
            Assert.Equal(new[] { "c1", "c2", "c3" }, back.ChapterList.Select(c => c.CMD));
            Assert.Equal(new[] { 1, 2, 3 }, back.ChapterList.Select(c => c.Offset));
            Assert.Equal(new[] { "/c1", "/c2", "/c3" }, back.ChapterList.Select(c => c.Url));
            Assert.Equal(new long[] { 5, 6, 0 }, back.ChapterList.Select(c => c.DownTicks));
            Assert.Equal(7, back.ChapterList[0].ReadTicks);
            Assert.Equal(3, back.ChapterNum);
            Assert.Equal(new[] { "<p>一</p>", "二", "" }, back.ChapterList.Select(c => c.LoadContent("m1")));
            Assert.Equal("24", LocalManage.Cfg.Fontsize);
            Assert.Equal("2", LocalManage.Cfg.Theme);
        }

        [Fact]
        public void ShelfOrderFollowsTheCategoryOrder()
        {
            NewData();
            NewBook("a", "武侠");
            NewBook("b", LocalManage.DefaultType);
            NewBook("c", "科幻");
            NewBook("d", "武侠");
            // The default category comes first even though the 武侠 book was added before any
            // default-category book; the other categories follow in order of first use.
            Assert.Equal(new[] { LocalManage.DefaultType, "武侠", "科幻" }, LocalManage.BookTypes);
            Assert.Equal(new[] { "a", "d" }, LocalManage.getBooksMd(LocalManage.getByType("武侠")));
            // Books are grouped in BookTypes order and keep insertion order inside a group:
            // default (b), 武侠 (a, d), 科幻 (c).
            Assert.Equal(new[] { "b", "a", "d", "c" }, LocalManage.getBooksMd(LocalManage.getByTypeOrder()));

            // Reordering BookTypes, saving and reloading regroups the shelf as 科幻 (c), 武侠 (a, d),
            // default (b), so the category order itself is stored.
            LocalManage.BookTypes = new List<string> { "科幻", "武侠", LocalManage.DefaultType };
            LocalManage.SaveBooks();
            LocalManage.loadCfg();
            Assert.Equal(new[] { "c", "a", "d", "b" }, LocalManage.getBooksMd(LocalManage.getByTypeOrder()));
        }

        [Fact]
        public void FilterTextTurnsStoredHtmlIntoPlainLines()
        {
            // Tags and line breaks become single line breaks, &amp; is decoded, and trailing
            // spaces with &nbsp; are dropped. <br> counts in any case, and the trailing break adds
            // no empty last line, giving a leading newline and then four lines.
            string html = "<p>青石巷&amp;灯</p><div><b>阿禾</b>  &nbsp;</div>\r\n第三行<br/>第四行<BR>  <br>";
            string n = Environment.NewLine;
            Assert.Equal(n + "青石巷&灯" + n + "阿禾" + n + "第三行" + n + "第四行", LocalManage.FilterText(html));
        }

        [Theory]
        [InlineData("gb2312")]
        [InlineData("utf-16")]
        [InlineData("utf-8")]
        public void ExportWritesTheTextInTheChosenEncoding(string name)
        {
            NewData();
            Encoding enc = name == "gb2312" ? Encoding.GetEncoding("gb2312") : name == "utf-16" ? Encoding.Unicode : Encoding.UTF8;
            string text = "第1章 点灯人\r\n青石巷尽头住着一位老点灯人。";
            // The export path is built with '\' as in the program.
            string path = LocalManage.Cfg.PathTxt + "青石巷的灯.txt";
            LocalManage.WriteFile(path, text, enc);
            // The file is read back with the platform's separator in place of '\'.
            byte[] bytes = File.ReadAllBytes(path.Replace('\\', Path.DirectorySeparatorChar));
            byte[] pre = enc.GetPreamble();
            // UTF-8 and UTF-16 (Encoding.Unicode) write a byte-order mark (EF BB BF, FF FE), while
            // GB2312's preamble is empty. The text is therefore decoded after skipping exactly the
            // preamble, and the leading bytes must equal it.
            Assert.Equal(text, enc.GetString(bytes, pre.Length, bytes.Length - pre.Length));
            Assert.Equal(pre, bytes.Take(pre.Length));
        }

        [Fact]
        public void SettingsDialogSavesIntervalAndCloseBehaviour()
        {
            NewData();
            Setting dlg = new Setting();
            // A fresh dialog defaults to hiding the window on close.
            Assert.True(Get<RadioButton>(dlg, "rdoHide").Checked);
            Get<CheckBox>(dlg, "cbh设置").Checked = true;
            // Index 3 is read back as "10分钟" and drives the main timer at 10 × 60000 = 600000 ms.
            Get<ComboBox>(dlg, "cmbInterval").SelectedIndex = 3;
            Get<RadioButton>(dlg, "rdoClose").Checked = true;
            // The OK handler is invoked by name, with the dialog's OK button as sender, and it
            // stores the choices.
            Call(dlg, "btn_OK_Click", dlg.btn_OK, EventArgs.Empty);
            dlg.Dispose();

            LocalManage.loadCfg();
            Setting again = new Setting();
            Assert.True(Get<CheckBox>(again, "cbh设置").Checked);
            Assert.Equal("10分钟", Get<ComboBox>(again, "cmbInterval").Text);
            Assert.True(Get<RadioButton>(again, "rdoClose").Checked);
            Assert.False(Get<RadioButton>(again, "rdoHide").Checked);
            again.Dispose();
            // A main window created after the reload starts its timer1 enabled with the saved
            // interval.
            Timer timer = Get<Timer>(NewMain(), "timer1");
            Assert.True(timer.Enabled);
            Assert.Equal(10 * 60000, timer.Interval);
        }
    }
}
