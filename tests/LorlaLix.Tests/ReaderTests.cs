/*
 * Drives the reader inside a main window and checks what it sends to its page and to the status
 * bar, the progress it stores and its docking after full screen. PageLog collects the page calls
 * from standard error, so assertions look for refreshWebContent("title","content",flag) in that
 * text. Navigation goes through the reader's gotopage with "r" or "l".
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using YouData;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    public class ReaderTests
    {
        /// <summary>The script calls the reader sends to its page, as the web-engine stand-in logs them.</summary>
        static StringWriter PageLog(MainFrm frm)
        {
            WebBrowser web = Get<WebBrowser>(Get<Control>(frm, "readerUC1"), "webBrowser");
            // Waits for the browser document before switching on the log. Console.SetError
            // redirects standard error for the whole process, so everything written there
            // afterwards lands in the returned writer.
            Until(() => web.Document != null);
            Environment.SetEnvironmentVariable("LORLALIX_SCRIPT_LOG", "1");
            StringWriter log = new StringWriter();
            Console.SetError(log);
            return log;
        }

        [Fact]
        public void ReadShowsTheChapterAndNextSavesTheProgress()
        {
            NewData();
            MainFrm frm = NewMain();
            Book book = AddBook(Book1);
            StringWriter page = PageLog(frm);

            frm.Refresh(UC.ReaderUC.Const.刷新, book.MD, book.ChapterList[0].CMD, false);
            // The flag is printed as .NET's bool text; here it is False, while the chapter fetched
            // in the next test gives True.
            Assert.Contains("refreshWebContent(\"" + book.ChapterList[0].Title + "\",\"" + book.ChapterList[0].LoadContent(book.MD) + "\",False)", page.ToString());
            Assert.StartsWith("[正在阅读]" + book.Title + "::" + book.ChapterList[0].Title, Status(frm).Text);

            Call(Get<Control>(frm, "readerUC1"), "gotopage", "r");
            Assert.Contains("refreshWebContent(\"" + book.ChapterList[1].Title + "\"", page.ToString());
            // Progress is checked only after messages are pumped for 1.5 s and the data is
            // reloaded; offset 2 is the second chapter.
            Pump(1500);
            LocalManage.loadCfg();
            Assert.Equal(2, LocalManage.getByMd(Book1).lastReadOffSet);
        }

        [Fact]
        public void AChapterNotDownloadedIsFetchedAndSaved()
        {
            NewData();
            MainFrm frm = NewMain();
            Book book = AddBook(Book1);
            // With the chapter list cleaned, opening the last chapter must fetch and store its
            // text. The wait then requires every chapter to have a download time, not only the one
            // opened.
            book.CleanChapterList();
            StringWriter page = PageLog(frm);

            Chapter last = book.ChapterList[book.ChapterNum - 1];
            frm.Refresh(UC.ReaderUC.Const.刷新, book.MD, last.CMD, false);
            Assert.NotEqual("", last.LoadContent(book.MD));
            Assert.Contains("\",\"" + last.LoadContent(book.MD) + "\",True)", page.ToString());
            Until(() => book.ChapterList.TrueForAll(c => c.DownTicks > 0));
            Pump(1000);
        }

        [Fact]
        public void PreviousAtTheFirstChapterSaysSo()
        {
            NewData();
            MainFrm frm = NewMain();
            Book book = AddBook(Book1);
            PageLog(frm);
            frm.Refresh(UC.ReaderUC.Const.刷新, book.MD, book.ChapterList[0].CMD, false);
            Call(Get<Control>(frm, "readerUC1"), "gotopage", "l");
            // At the first chapter "l" only shows a tip, and the reader's public CMD field still
            // names the first chapter.
            Assert.Equal("已经是第一章了", Get<Label>(Get<Form>(frm, "_infoform"), "label").Text);
            Assert.Equal(book.ChapterList[0].CMD, Get<Control>(frm, "readerUC1").GetType().GetField("CMD").GetValue(Get<Control>(frm, "readerUC1")));
        }

        [Fact]
        public void LeavingFullScreenDocksTheChapterListBeforeTheReader()
        {
            NewData();
            MainFrm frm = NewMain();
            AddBook(Book1);
            Control panel = Get<Control>(frm, "skinPanel1"), chapters = Get<Control>(frm, "chapterListUC1"), reader = Get<Control>(frm, "readerUC1");
            frm.F11Control(true);
            frm.F11Control(false);
            Pump(100);
            Assert.Same(panel, reader.Parent);
            // WinForms docks the control with the higher child index first, so the chapter list
            // claims its edge and the reader sits immediately to its right.
            Assert.True(panel.Controls.GetChildIndex(chapters) > panel.Controls.GetChildIndex(reader));
            Assert.Equal(chapters.Right, reader.Left);
        }
    }
}
