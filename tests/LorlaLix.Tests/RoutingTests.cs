/*
 * Sends messages through MainFrm.Refresh as a key plus arguments and checks which control reacted.
 * The reactions cover the status bar, the shelf's download marks, the visible panels and tabs, the
 * search list, the tip form, chapter loading and stored progress. Several keys used by different
 * senders must lead to the same handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LayeredSkin.Controls;
using Xunit;
using YouData;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    /// <summary>Messages sent under the keys their senders use reach the control that handles them.</summary>
    public class RoutingTests
    {
        [Fact]
        public void StatusKeysOfEverySenderReachTheStatusBar()
        {
            NewData();
            MainFrm frm = NewMain();
            // Four different keys must all set the status text from a StatusBarInfo.
            foreach (string key in new[] { "update_status", "book", "setStatusBarInfo", UC.StatusBarUC.Const.显示 })
            {
                frm.Refresh(key, new StatusBarInfo(Status_type.update, key + " 消息"));
                Assert.Equal(key + " 消息", Status(frm).Text);
            }
        }

        [Fact]
        public void DownloadKeysMarkTheBookAndTheSyncButton()
        {
            NewData();
            MainFrm frm = NewMain();
            Book book = AddBook(Book1);
            Control list = Get<Control>(frm, "bookListUC1");
            CCWin.SkinControl.SkinAnimatorImg sync = Get<CCWin.SkinControl.SkinAnimatorImg>(list, "skinAnimatorImg1");
            // The shelf tree keeps one TagItemInfo per book, keyed by MD, and its downing flag
            // marks a download in progress.
            Dictionary<string, TagItemInfo> rows = Get<Dictionary<string, TagItemInfo>>(Get<object>(list, "c1piBookItemTreeList"), "books");

            // download_ok starts the sync animation and marks the book, and update_pic_path clears
            // the mark. clear_percent stops the animation, even with a null argument.
            frm.Refresh("download_ok", book.MD);
            Assert.True(sync.AnimatorStart);
            Assert.True(rows[book.MD].downing);
            frm.Refresh("update_pic_path", book.MD);
            Assert.False(rows[book.MD].downing);
            frm.Refresh("clear_percent", null);
            Assert.False(sync.AnimatorStart);
        }

        [Fact]
        public void ANewBookShowsTheShelfAndItsChapterListReloads()
        {
            NewData();
            MainFrm frm = NewMain();
            // skinButton9 is shown while the shelf is empty.
            Assert.True(Get<Control>(frm, "skinButton9").Visible);
            Book book = AddBook(Book1);
            Assert.False(Get<Control>(frm, "skinButton9").Visible);
            Assert.True(Get<Control>(frm, "bookListUC1").Visible);
            // Two rows are expected: the category header and the book.
            Assert.Equal(2, Get<LayeredListBox>(Get<Control>(frm, "bookListUC1"), "c1piBookItemTreeList").Items.Count);

            // Loading the main body fills the chapter list. The list is then emptied so that the
            // refill by show_infolist_byMD can be seen reaching the full chapter count.
            frm.Refresh(Utils.EventRefreshMainBody, book.MD);
            LayeredListBox chapters = Get<LayeredListBox>(Get<Control>(frm, "chapterListUC1"), "listBox1");
            Until(() => chapters.Items.Count > 0);
            chapters.Items.Clear();
            frm.Refresh("show_infolist_byMD", book.MD, "false", "false");
            Until(() => chapters.Items.Count == book.ChapterList.Count);
            // A book change reported before the category view was ever shown.
            frm.Refresh("setSkinNavPanel", book.MD, "setAlertButtonView", "isCleanDownload");
        }

        [Fact]
        public void SearchAddBookTipAndFullScreenKeys()
        {
            NewData();
            MainFrm frm = NewMain();
            TabControl tabs = Get<TabControl>(frm, "skinTabControl2");
            // The argument 2 selects tabPage2.
            frm.Refresh("添加书籍", 2);
            Assert.Same(Get<TabPage>(frm, "tabPage2"), tabs.SelectedTab);
            frm.Refresh("search_add_list", new List<Book> { new Book { MD = Book1, Title = "青石巷的灯" } });
            Assert.Single(Get<LayeredListBox>(Get<Control>(frm, "searchUC1"), "listResult").Items);

            frm.Refresh("tip", "已经是第一章了");
            Assert.Equal("已经是第一章了", Get<Label>(Get<Form>(frm, "_infoform"), "label").Text);

            // Entering full screen selects tabPage3, and leaving it returns to tabPage1.
            frm.Refresh("changeFormBorder", true);
            Assert.Same(Get<TabPage>(frm, "tabPage3"), tabs.SelectedTab);
            frm.Refresh("changeFormBorder", false);
            Assert.Same(Get<TabPage>(frm, "tabPage1"), tabs.SelectedTab);
        }

        [Fact]
        public void ReadMessageWithTextLoadsTheBooksChapters()
        {
            NewData();
            MainFrm frm = NewMain();
            Book book = AddBook(Book1);
            book.CleanChapterList();
            // A read message carrying these texts is enough to download every chapter of a cleaned
            // list.
            frm.Refresh("read", book.MD, "网页加载完成", "加载后续10章内容");
            Until(() => book.ChapterList.TrueForAll(c => c.DownTicks > 0));
            Pump(1000);
        }

        [Fact]
        public void ReadChangeSavesTheProgress()
        {
            NewData();
            MainFrm frm = NewMain();
            Book book = AddBook(Book1);
            // Progress and read time are set only in memory; after readChange, pumping and a
            // reload they are found in storage.
            book.lastReadOffSet = 3;
            book.ChapterList[2].ReadTicks = 42;
            frm.Refresh("readChange", book.MD, "下一章");
            Pump(1500);
            LocalManage.loadCfg();
            Assert.Equal(3, LocalManage.getByMd(Book1).lastReadOffSet);
            Assert.Equal(42, LocalManage.getByMd(Book1).ChapterList[2].ReadTicks);
        }
    }
}
