/*
 * Runs a bookshelf's background work on one shared SmartThreadPool: batch updates of stored books,
 * downloads of their chapters, and a paged keyword search. Progress goes to a form as string-keyed
 * Refresh commands. Book MDs are queued on a book group. Each book item fetches the book's info,
 * queues chapter items on a second group and blocks until that group is idle. Post-execute
 * callbacks remove finished books from a synchronized pending table and save new chapter lists.
 * Static counters and stopwatches hold one batch and one book at a time, and the group-idle
 * callbacks reset them. Search fetches page one on the caller's thread, queues later pages on a
 * third group and drops pages of a replaced keyword.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using CSkin;
using LorlaLix;
using YouData;
using System.Diagnostics;
using Amib.Threading;
namespace BookDownloads
{
    /// <summary>
    /// All state is static, so a process has one shelf batch, one book's chapter run and one search
    /// in progress.
    /// </summary>
    class BookDownloader
    {
		/// <summary>
		/// Status and progress go through its Refresh with a command string and an argument array;
		/// most call sites skip that while it is null.
		/// </summary>
		internal static BasicFrm MainForm;
        //全局的线程池
        public static SmartThreadPool threadPool = ThreadHelp.Init_STP();
        //任务笼子1 ，用于下载整本书籍
		private static Int32 groupSize1 = 1;
        
        //任务组2 面对章节
        private static Int32 groupSize2 = 2;
		/// <summary>
		/// Static initializers run in textual order, so threadPool must stay declared above the
		/// groups built on it. book_PostExecute runs after each book item, and book_PostGroup runs
		/// once the group has no work left.
		/// </summary>
		private static IWorkItemsGroup defaultWorkItemsGroup = ThreadHelp.Init_Group(threadPool, new PostExecuteWorkItemCallback(book_PostExecute), new WorkItemsGroupIdleHandler(book_PostGroup), groupSize1, true, WorkItemPriority.AboveNormal);
        /// <summary>
        /// Same arrangement for chapter items: chapter_PostExecute runs after each item and
        /// chapter_PostGroup runs when the group is idle.
        /// </summary>
        private static IWorkItemsGroup chapterWorkItemsGroups = ThreadHelp.Init_Group(threadPool, new PostExecuteWorkItemCallback(chapter_PostExecute), new WorkItemsGroupIdleHandler(chapter_PostGroup), groupSize2, true, WorkItemPriority.AboveNormal);
        /// <summary>
        /// Set by chapter_PostGroup. BookOneObject and book_PostGroup each wait on it for at most
        /// 500 ms, and as an auto-reset event one Set releases only one of those waits.
        /// </summary>
        private static System.Threading.AutoResetEvent group1_IdleEvent = new System.Threading.AutoResetEvent(false);
        private static System.Threading.AutoResetEvent group2_IdleEvent = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// 统计下载耗时
        /// </summary>
        private static Stopwatch group1_Stopwatch = new Stopwatch();

		/// <summary>
		/// Books queued in the current batch. Together with the pending table's count it gives
		/// progress: 4 queued with 1 still pending means 3 done. RemovePendingBook lowers it and
		/// book_PostGroup zeroes it.
		/// </summary>
		private static Int32 group1_BeginCount = 0;
        /// <summary>
        /// 已经下载的mds
        /// </summary>
        private static Hashtable group1_Download_MDs = Hashtable.Synchronized(new Hashtable());
        //计时器
        private static Stopwatch group2_Stopwatch = new Stopwatch();
        /// <summary>
        /// 文件总数
        /// </summary>
        private static Int32 group2_TotalCount = 0;
        /// <summary>
        /// New chapters reported for the current book by chapter_PostExecute. BookOneObject resets
        /// it for each book.
        /// </summary>
        private static Int32 group2_NumComplete = 0;
        /// <summary>
        /// Chapters requested for the current book, summed in DownChapters. It is the divisor of
        /// the chapter share of the progress percent.
        /// </summary>
        private static Int32 group2_BeginCount = 0;
        /// <summary>
        /// Book whose chapters the chapter group is working on; chapter_PostGroup reads it.
        /// </summary>
        private static Book group2_Book = new Book();
        /// <summary>
        /// 并发请求数
        /// </summary>
		private static Int32 searchMaxThreads = 1;
        /// <summary>
        /// Search_PostExecute runs after each page item, and group_Search_PostGroup runs when the
        /// group is idle.
        /// </summary>
        private static IWorkItemsGroup searchWorkItemsGroup = ThreadHelp.Init_Group(threadPool, new PostExecuteWorkItemCallback(Search_PostExecute), new WorkItemsGroupIdleHandler(group_Search_PostGroup), searchMaxThreads, true, WorkItemPriority.AboveNormal);
        /// <summary>
        /// Search_AddPage resets it and Search_PostExecute sets it, so the end step's wait of up to
        /// a second can cover a page still being added.
        /// </summary>
        private static System.Threading.AutoResetEvent search_IdleEvent = new System.Threading.AutoResetEvent(false);
		/// <summary>
		/// Pages planned for the current search, at most maxPage.
		/// </summary>
		private static Int32 totalPage = 0;
        /// <summary>
        /// Pages added so far, page one included.
        /// </summary>
        private static Int32 mdPage = 0;
        /// <summary>
        /// Results added across all pages.
        /// </summary>
        private static Int32 resultTotal = 0;
        /// <summary>
        /// Keyword of the running search. It is empty when none runs, which lets the same keyword
        /// be searched again after a search ends.
        /// </summary>
        private static string searchKeyWords = "";
        /// <summary>
        /// Guards changes of searchKeyWords and the snapshot-and-reset in group_Search_PostGroup.
        /// </summary>
        private static readonly object searchLock = new object();
        private static string searchGroupKeyWords = "";//keyword of the pages last queued on searchWorkItemsGroup
		/// <summary>
		/// Cap on pages per search: a result with 12 pages fetches only pages 1 to 5.
		/// </summary>
		private static Int32 maxPage = 5;
        //并发请求数
        private static Int32 updateMaxThreads = 4;
        /// <summary>
        /// 异步更新任务笼子
        /// </summary>
		internal static IWorkItemsGroup utilityWorkGroup = ThreadHelp.Init_Group(threadPool, null, null, updateMaxThreads, false, WorkItemPriority.Normal);
        #region 书架
        /// <summary>
        /// Cancels every group and then the pool, passing the same flag to each.
        /// </summary>
        internal static void CancelAll(bool b)
        {
            defaultWorkItemsGroup.Cancel(b);
            chapterWorkItemsGroups.Cancel(b);
            utilityWorkGroup.Cancel(b);
            searchWorkItemsGroup.Cancel(b);
            threadPool.Cancel(b);
        }
        internal static void EnqueueAllBooks()
        {
            // Every stored book in type order; DownBooks skips the ones already pending.
            List<string> mds = LocalManage.getBooksMd(LocalManage.getByTypeOrder());
            DownBooks(mds);
        }
        internal static void EnqueueBooksByType(string b)
        {
            List<string> mds = LocalManage.getBooksMd(LocalManage.getByType(b));
            DownBooks(mds);
        }
        internal static void EnqueueBook(string b)
        {
            List<string> mds = new List<string>();
            mds.Add(b);
            DownBooks(mds);
        }
        /// <summary>
        /// Stops only the shelf download. Chapter items are cancelled with SmartThreadPool's
        /// abortExecution flag set and book items without it. Search and utility work keep running.
        /// </summary>
        internal static void CancelDownloads()
        {
            if (chapterWorkItemsGroups != null)
                chapterWorkItemsGroups.Cancel(true);
            if (defaultWorkItemsGroup != null)
                defaultWorkItemsGroup.Cancel(false);
        }
        /// <summary>True while a book of the running batch is still pending.</summary>
        internal static bool HasPendingBooks { get { return group1_Download_MDs.Count > 0; } }
        /// <summary>
        /// Drops one book from the running batch. Once it is out of the pending table, Test1_ stops
        /// saving its chapters and book_PostExecute skips it. Lowering group1_BeginCount keeps it
        /// from counting as cancelled in book_PostGroup.
        /// </summary>
        internal static void RemovePendingBook(string md)
        {
            // The check, the removal and the decrement happen in one hold of the table's monitor,
            // so two calls for the same MD decrement only once.
            Monitor.Enter(group1_Download_MDs);
            if (group1_Download_MDs.ContainsKey(md))
            {
                group1_Download_MDs.Remove(md);
                Interlocked.Decrement(ref group1_BeginCount);
            }
            Monitor.Exit(group1_Download_MDs);
        }
		/// <summary>
		/// 下载更新多本书籍
		/// </summary>
		/// <param name="mds"></param>
		private static void DownBooks(List<string> mds)
		{
            // The batch timer keeps running across calls that arrive before book_PostGroup stops
            // and replaces it.
            if (!group1_Stopwatch.IsRunning)
                group1_Stopwatch.Start();
            Monitor.Enter(group1_Download_MDs);//锁
            // An empty table means no batch is running, so the previous batch's chapter total is
            // cleared.
            if (group1_Download_MDs.Count == 0)//如果总数为0
                Interlocked.Exchange(ref group2_TotalCount, 0);//归零
            int mdCount = mds.Count;//获取书籍的数量
            int realCount = 0;
            for (int i = 0; i < mdCount; i++)
            {
                string md = mds[i];
                // MDs already pending are skipped, within one call or across calls. For [a, b, a]
                // with a already pending, only b is queued and realCount is 1.
                if (!group1_Download_MDs.ContainsKey(md))
                {
                    realCount++;
                    Interlocked.Increment(ref group1_BeginCount);
                    group1_Download_MDs.Add(md, "");
                    // Each book becomes one BookOneObject work item with its MD as state.
                    defaultWorkItemsGroup.QueueWorkItem(new WorkItemCallback(BookOneObject), md);
                }
            }
            Monitor.Exit(group1_Download_MDs);
            //如果数量大于0
            if (realCount > 0)
            {
                Utils.ReportDebug(Lan.的_, Lan.书架开始下载 + realCount.ToString() + Lan.本书 + Environment.NewLine);
                if (MainForm != null)
                {
                    MainForm.Refresh("clear_percent", null);
                    MainForm.Refresh("update_status", new object[] { new StatusBarInfo(Status_type.update, Lan.书架开始下载) });
                }
                // The group is started only when something new was queued.
                defaultWorkItemsGroup.Start();
            }
		}
		/// <summary>
		/// Work item for one book. It loads the book, fetching info first when the book is not
		/// stored, refreshes the info, then downloads chapters through DownChapters, which blocks
		/// until the chapter group is idle. The returned BookWorkObject has a null book when none
		/// was found, and its Count is the number of chapters requested.
		/// </summary>
		private static object BookOneObject(object state)
		{
            BookWorkObject b = new BookWorkObject();
            b.book = null;
            string s_Md = state.ToString();//从对象取获取字符串
            YouData.Book book = LocalManage.getByMd(s_Md);//获取
            bool isNew = false;
            if (book == null)//如果书没有了
            {
                // Number of stored books before the fetch, sent to the form with the new MD.
                int count = LocalManage.Books.Count;
                YouData.OnlineGet.newBookInfo(s_Md);//判断了一下加入了本地
                book = LocalManage.getByMd(s_Md);//尝试获取这本书
                isNew = true;//表示是新抓的书
                if (book != null)
                {
                    if (group1_Download_MDs.ContainsKey(book.MD))
                    {
                        if (MainForm != null)
                            MainForm.Refresh("update_pic_path", new object[] { s_Md, "", count });
                    }
                }
            }
            //1.获取到书籍的情况下
            if (book != null)
            {
                // A book no longer in the pending table, through cancellation or
                // RemovePendingBook, is loaded but not downloaded.
                if (group1_Download_MDs.ContainsKey(book.MD))
                {
                    int currentCount = 0;
                    int totalCount = 0;
                    Monitor.Enter(group1_Download_MDs);
                    totalCount = group1_BeginCount;
                    // The + 1 counts this book as in progress. With 5 queued and 3 still pending
                    // this gives book 3 of 5, and the percent below is 100*(3-1)/5 = 40.
                    currentCount = totalCount - group1_Download_MDs.Count + 1;
                    Monitor.Exit(group1_Download_MDs);
                    Utils.ReportDebug(Lan.书架, Lan.已经处理 + currentCount.ToString() + Lan.来自 + totalCount.ToString() + Lan.本书中的_ + book.Title + Lan._);
                    b.book = book;
                    if (MainForm != null)
                    {
                        MainForm.Refresh("download_ok", new object[] { book.MD });//开始下载这本书的封面
                        int percent = 0;
                        if (totalCount > 0)
                        {
                            percent = 100 * (currentCount - 1) / totalCount;
                        }
                        if (!isNew)
                            MainForm.Refresh("update_status", new object[] {
                            new StatusBarInfo(Status_type.update, 
                                Lan.书架正在更新 + currentCount.ToString() + Lan.来自 +
                                totalCount + Lan.本书中的_ + book.Title + Lan._
                            , percent) });
                        else
                            MainForm.Refresh("update_status", new object[] {
                            new StatusBarInfo(Status_type.update, 
                                Lan.书架正在抓取 + currentCount.ToString() + Lan.来自 +
                                totalCount + Lan.本书中的_ + book.Title + Lan._
                            , percent) });

                    }
					//更新这本书
					if (!isNew)
					{
						// A failed info refresh is reported as a warning, and the chapter step
						// still runs on the stored data.
						try
						{
							YouData.OnlineGet.newBookInfo(s_Md);
						}catch(Exception e)
						{
							Utils.ReportWarning(Lan.更新书籍时错误_, YouData.LocalManage.ErrorMessage(e));
						}
					}
                    // Each ChapterDownObject becomes one chapter item. b.Count sums their chapter
                    // lists, so it counts chapters asked for, not chapters saved.
                    List<ChapterDownObject> downList = YouData.OnlineGet.getDownObjectList(s_Md);//获取最新章节列表
                    if(downList.Count>0)
                    {
                        foreach(ChapterDownObject down in downList)
                        {
                            b.Count += down.ChapterList.Count;
                        }
                        // The per-book chapter counters and timer are reset before queuing,
                        // because the chapter group shares them for whichever book is running.
                        Interlocked.Exchange(ref group2_NumComplete,0);
                        Interlocked.Exchange(ref group2_BeginCount,0);
                        group2_Stopwatch = new Stopwatch();
                        group2_Book = book;
                        DownChapters(downList);
                    }
                    
                }
                // Waits up to 500 ms for chapter_PostGroup's signal and goes on after the timeout
                // either way.
                group1_IdleEvent.WaitOne(500, false);
            }
            return b;
		}
		//task 完成
		private static void book_PostExecute(IWorkItemResult wir)
		{
            // Runs after each book item. It removes the book from the pending table and reports
            // how many books are done. When chapters were requested, it saves the book's chapter
            // list and the shelf.
            if (wir.Result != null)
			{
                BookWorkObject b = (BookWorkObject)wir.Result;//返回值是一个对象
                if (b.book != null)
                {
                    if (group1_Download_MDs.ContainsKey(b.book.MD))
                    {
                        int currentCount = 0;
                        int totalCount = 0;
                        Monitor.Enter(group1_Download_MDs);
                        if (group1_Download_MDs.ContainsKey(b.book.MD))
                        {
                            group1_Download_MDs.Remove(b.book.MD);//移除队列
                        }
                        totalCount = group1_BeginCount;
                        // No + 1 here, because this book was just removed: 5 queued with 2 left
                        // gives 3 of 5 and 60 percent.
                        currentCount = totalCount - group1_Download_MDs.Count;
                        Monitor.Exit(group1_Download_MDs);
                        string newNews = "";
                        if (b.Count > 0)
                            newNews = "新更新了" + b.Count.ToString() + "章";
                        Utils.ReportDebug(Lan.书架, Lan.书名 + b.book.Title + Lan.获取完成 + newNews + System.Environment.NewLine);
                        if (MainForm != null)
                        {
                            int percent = 0;
                            if (totalCount > 0)
                            {
                                percent = 100 * currentCount / totalCount;
                            }
                            MainForm.Refresh("update_status", new object[] {
						    new StatusBarInfo(Status_type.update, Lan.书架正在 + currentCount.ToString() + 
                                Lan.来自 + totalCount.ToString() + Lan.本书中的_ + b.book.Title + Lan._ + newNews
                            , percent) });
							MainForm.Refresh("update_pic_path", new object[] { b.book.MD});
                        }
                        if (b.Count > 0)
                        {
                            b.book.SaveChapterList();
                            LocalManage.SaveBooks();
                        }
                    }
                }
			}
		}
		/// <summary>
		/// Runs when the book group is idle. It snapshots and resets the batch state under the
		/// table's lock so the next DownBooks starts fresh.
		/// </summary>
		private static void book_PostGroup(IWorkItemsGroup iwig)
        {
            int currentCount = 0;
			int totalCount = 0;
			int mdsCount = 0;
            Monitor.Enter(group1_Download_MDs);
			totalCount = group1_BeginCount;
			// Finished books, since each completed book_PostExecute removed its MD.
			mdsCount = totalCount - group1_Download_MDs.Count;
			// Chapters gathered over the whole batch, summed in chapter_PostExecute.
			currentCount = (int)group2_TotalCount;
			group1_Stopwatch.Stop();//总时间停止
			group1_Download_MDs.Clear();//已经下载列表清空
			TimeSpan ts = group1_Stopwatch.Elapsed;//计时器的时间赋值到ts
			group1_Stopwatch = new Stopwatch();
			Interlocked.Exchange(ref group2_TotalCount, 0);
			Interlocked.Exchange(ref group1_BeginCount, 0);
			Monitor.Exit(group1_Download_MDs);
			// Books still pending were never processed. For example, 5 queued with 2 pending gives
			// mdsCount 3 and the cancel message.
			bool k1 = mdsCount < totalCount;//是否要取消
			string message = Lan.书架更新结束;
			if (k1)
				message = Lan.书架更新被取消了;
			group1_IdleEvent.WaitOne(500, false);

            string tspan = YouData.LocalManage.getWatchString(ts);
            string total = "";
            if (currentCount > 0)
            {
                total = message + Lan._ + mdsCount.ToString() + Lan.条 + currentCount.ToString() + Lan.章目录_ + tspan;
            }
            else
            {
                total = message + Lan._ + tspan;
            }
			// A batch in which no book finished only clears the percent.
			if (mdsCount > 0) 
			{
				Utils.ReportDebug(Lan.书架, total + System.Environment.NewLine);
                if (MainForm != null)
				    MainForm.Refresh("update_status", new object[] { new StatusBarInfo(Status_type.update, total) });
			}
            if (MainForm != null)
                MainForm.Refresh("clear_percent", null);
			group2_IdleEvent.Set();//group1完成下载了
		}
        #endregion
        #region 章节更新
        /// <summary>
        /// 章节多线程下载任务-下载
        /// </summary>
        /// <param name="downList"></param>
        private static void DownChapters(List<ChapterDownObject> downList)
        {
            // BookOneObject replaced this stopwatch just before the call, so it times one book's
            // chapters.
            if (!group2_Stopwatch.IsRunning)
                group2_Stopwatch.Start();
            //添加所有的list到工作空间
            int downList_count = downList.Count;
            if (downList_count > 0)
            {
                Book b = downList[0].book;
                for (int i = 0; i < downList_count; i++)
                {
                    ChapterDownObject down = downList[i];
                    // Grows by each list's chapter count before queuing; lists of 50 and 20 give
                    // 70.
                    Interlocked.Add(ref group2_BeginCount, down.ChapterList.Count);
                    chapterWorkItemsGroups.QueueWorkItem(new WorkItemCallback(Test1_), down);
                }
                Utils.ReportDebug(Lan.的_, Lan.书名 + b.Title + Lan.章节列表开始下载 + group2_BeginCount.ToString() + Lan.章节);
                chapterWorkItemsGroups.Start();//启动group执行所有的很task
				// Blocks the calling book item until every chapter item has run, which keeps the
				// per-book counters tied to one book.
				chapterWorkItemsGroups.WaitForIdle();//group2执行，阻塞线程，此时task队列清空
            }
        }
        /// <summary>
        /// 章节多线程下载任务-执行
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static ChapterWorkObject Test1_(object i)
        {
            // Chapter work item. It fetches the chapters of one ChapterDownObject and saves each
            // matched chapter's text. It returns the number of new chapters and the last chapter
            // saved.
            ChapterDownObject cdo;
            ChapterWorkObject c;
            int min;
            HtmlJson htmlObject;
            cdo = (ChapterDownObject)i;
            c = new ChapterWorkObject();
            htmlObject = null;
            // A book no longer pending gets an empty result, which chapter_PostExecute ignores
            // because its book is null.
            if(group1_Download_MDs.ContainsKey(cdo.MD))
            {
                switch(cdo.Direction)
                {
                    // none fetches a single chapter by the first chapter's URL. The local chapter
                    // replaces the first entry of the returned list, so the match below finds it.
                    case Enum_Direction.none:
                        if(cdo.ChapterList.Count>0)
                        {
                            htmlObject = YouData.OnlineGet.getChapter(cdo.MD,cdo.ChapterList[0].Url);
                            if(htmlObject != null)
                            {
                                if(htmlObject.list.ChapterList.Count>0)
                                {
                                    htmlObject.list.ChapterList[0] = (YouData.ChapterBasic)cdo.ChapterList[0];
                                }
                            }
                        }
                    break;
                    
					// prev and next fetch a batch, passing Info_List and the number of chapters
					// wanted.
					case Enum_Direction.prev:
						htmlObject = YouData.OnlineGet.getPrevChaptes(cdo.MD, cdo.Info_List, cdo.ChapterList.Count);
					break;
                
					case Enum_Direction.next:
						htmlObject = YouData.OnlineGet.getNextChaptes(cdo.MD, cdo.Info_List, cdo.ChapterList.Count);
					break;
                }
                if (htmlObject != null)
                {
					c.book = cdo.book;
					string html = htmlObject.html;
					List<ChapterBasic> infoChapterList = htmlObject.list.ChapterList;//这只是一个简单列表
					string[] separator = new string[] { YouData.ConstObj.ReadLine };
					// The page text holds one chapter per ReadLine-separated piece, with empty
					// pieces dropped.
					string[] arrayChapterCount = html.Split(separator, StringSplitOptions.RemoveEmptyEntries);
					// The text is used only when pieces and returned entries match one to one.
					// Otherwise nothing is saved and c.chapter stays null.
					if (infoChapterList.Count == arrayChapterCount.Length)
					{
						// With 3 pieces and 5 requested chapters, only the first 3 are processed.
						min = Math.Min(arrayChapterCount.Length, cdo.ChapterList.Count);
						c.count = 0;
                        int updateCount = 0;
                        for (int i2 = 0; i2 < min; i2++)
						{
                            Chapter ch = cdo.ChapterList[i2];
							// The match supplies only the title and URL. The saved text is taken
							// by position i2, not by the match's index.
							ChapterBasic cb = infoChapterList.Find((e) => { return e.CMD == ch.CMD || e.Url == ch.Url; });//
							if (cb != null)
							{
								// A chapter counts as new only if it was never downloaded, never
								// read, and lies past the book's last read offset.
								if (ch.DownTicks <= 0 && ch.ReadTicks <=0 && ch.Offset > cdo.book.lastReadOffSet)
									c.count++;
								ch.DownTicks = System.DateTime.Now.Ticks;
								if (!string.IsNullOrEmpty(cb.Title))
									ch.Title = cb.Title;
								if (!string.IsNullOrEmpty(cb.Url))
									ch.Url = cb.Url;
								string cotent = arrayChapterCount[i2];
								// Every occurrence of the title is removed from the text before
								// saving.
								cotent = cotent.Replace(ch.Title, "");//取消标题
                                // Checked for each chapter, so a book dropped mid-run stops saving
                                // and the partial result is discarded.
                                if (!group1_Download_MDs.ContainsKey(cdo.MD))
                                {
                                    return new ChapterWorkObject();
                                }
                                ch.SaveFile(cdo.book.MD, cotent);
                                updateCount = i2;

                            }     
						}
                        // The last chapter saved; when nothing matched, the first chapter with a
                        // count of 0.
                        c.chapter = cdo.ChapterList[updateCount];
                    }
				}
            }
            return c;
        }
        /// <summary>
        /// 下载章节内容并返回最后一章的内容
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        internal static string DownloadChapterText(object i)
        {
            // Same fetch and save as Test1_, but with no pending-book check. It returns the text
            // of the last chapter saved, or an empty string when nothing matched.
            ChapterDownObject cdo;
            string content;
            ChapterWorkObject c;
            int min;
            cdo = (ChapterDownObject)i;
            content = "";
            c = new ChapterWorkObject();
            HtmlJson htmlObject = null;
            switch (cdo.Direction)
            {
                case Enum_Direction.none:
                    if (cdo.ChapterList.Count > 0)
                    {
                        htmlObject = YouData.OnlineGet.getChapter(cdo.MD, cdo.ChapterList[0].Url);
                        if (htmlObject != null)
                        {
                            if (htmlObject.list.ChapterList.Count > 0)
                            {
                                htmlObject.list.ChapterList[0] = (YouData.ChapterBasic)cdo.ChapterList[0];
                            }
                        }
                    }
                    break;
                case Enum_Direction.prev:
                    htmlObject = YouData.OnlineGet.getPrevChaptes(cdo.MD, cdo.Info_List, cdo.ChapterList.Count);
                    break;
                case Enum_Direction.next:
                    htmlObject = YouData.OnlineGet.getNextChaptes(cdo.MD, cdo.Info_List, cdo.ChapterList.Count);
                    break;
            }
            if (htmlObject != null)
			{
                c.book = cdo.book;
                string html = htmlObject.html;
                List<ChapterBasic> infoChapterList = htmlObject.list.ChapterList;//这只是一个简单列表
                string[] separator = new string[] { YouData.ConstObj.ReadLine };
                string[] arrayChapterCount = html.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if (infoChapterList.Count == arrayChapterCount.Length)
                {
					min = Math.Min(arrayChapterCount.Length,cdo.ChapterList.Count);
                    // Here the count is every processed chapter, new or not.
                    c.count = min;
                    int updateCount=0;
                    for (int i2 = 0; i2 < min; i2++)
                    {
                        Chapter ch = cdo.ChapterList[i2];
                        ChapterBasic cb = infoChapterList.Find((e) => { return e.CMD == ch.CMD || e.Url == ch.Url; });//
                        if (cb != null)
                        {
                            ch.DownTicks = System.DateTime.Now.Ticks;
                            if (!string.IsNullOrEmpty(cb.Title))
                                ch.Title = cb.Title;
                            if (!string.IsNullOrEmpty(cb.Url))
                                ch.Url = cb.Url;
							content = arrayChapterCount[i2];
							content=content.Replace(ch.Title,"");
                            ch.SaveFile(cdo.book.MD, content);
                            updateCount = i2;
                        }     
                    }
                    c.chapter = cdo.ChapterList[updateCount];
                }
            }
            return content;
        }
        /// <summary>
        /// 章节下载任务完成
        /// </summary>
        /// <param name="wir"></param>
        private static void chapter_PostExecute(IWorkItemResult wir)
        {
            // Only results with a book, a chapter and an MD are counted; empty results from
            // cancelled items add nothing.
            if (wir.Result != null)
            {
                ChapterWorkObject c=(ChapterWorkObject)wir.Result;
                if (c != null)
                {
                    if (c.book != null)
                    {
                        if (c.chapter != null)
                        {
                            if (!string.IsNullOrEmpty(c.book.MD))
                            {
                                Interlocked.Add(ref group2_NumComplete, c.count);
                                Interlocked.Add(ref group2_TotalCount, c.count);
                                string endMessage = c.count.ToString() + Lan.章目录 + group2_BeginCount.ToString() + Lan.章;
                                Utils.ReportDebug(Lan.章节更新, Lan.书名 + c.book.Title + Lan.下载完成 + endMessage);
                                if (MainForm != null)
                                {
                                    int mds_count = group1_BeginCount - group1_Download_MDs.Count;
                                    int mds_total = group1_BeginCount;
                                    // Finished books give the base share and the current book adds
                                    // its chapter share, in integer steps. With 4 books, 1 done
                                    // and 30 of 60 chapters this is 25 + 25*30/60 = 37.
                                    int percent = 100 * mds_count / mds_total + (100 / mds_total * group2_NumComplete / group2_BeginCount);
                                    MainForm.Refresh("update_status", new object[] { new StatusBarInfo(Status_type.update, Lan.书名 + c.book.Title + Lan.下载完成 + Lan.最后章节 + c.chapter.Title + Lan.的内容, percent) });
                                    MainForm.Refresh("show_infolist_byMD", new object[] { c.book.MD, "false", "false" });
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 章节下载任务结束
        /// </summary>
        /// <param name="iwig"></param>
        private static void chapter_PostGroup(IWorkItemsGroup iwig)
        {
            // Runs when a book's chapter items are done. It logs the count and time if the book is
            // still pending, refreshes the book's chapter list on the form and signals
            // group1_IdleEvent.
            group2_Stopwatch.Stop();//停止计时器
            TimeSpan ts = group2_Stopwatch.Elapsed;//计算时差
            Book b;
            int currentCount=0;
            b = group2_Book;
            currentCount = group2_NumComplete;//记录完成数量
            if (group1_Download_MDs.ContainsKey(b.MD))
            {
                Utils.ReportDebug(Lan.章节更新, Lan.书名 + b.Title + Lan.的 + currentCount.ToString() + Lan.章内容下载结束 + Lan.耗时 + YouData.LocalManage.getWatchString(ts));
                Interlocked.Exchange(ref group2_NumComplete, 0);//归零
            }
            MainForm.Refresh("show_infolist_byMD", new object[] { b.MD, "false", "false"});
            // Ends BookOneObject's 500 ms wait early.
            group1_IdleEvent.Set();//章节下载结束，告诉总任务下载结束
        }
        #endregion
        #region 目录
        /// <summary>
        /// Starts a search unless the keyword is empty or already running. Page one is fetched
        /// here, synchronously, to learn the page count.
        /// </summary>
        internal static void StartSearch(string keysWord)
        {
            if (!string.IsNullOrEmpty(keysWord) && searchKeyWords != keysWord)
			{
				lock(searchLock)
                    searchKeyWords = keysWord;
                if(MainForm!=null)
                {
					MainForm.Refresh("update_status", new object[] { new StatusBarInfo(Status_type.search, Lan.正在搜索  + searchKeyWords+Lan._) });
				}
				// Null when the request gives nothing or a newer search replaced the keyword
				// during the request.
				YouData.searchResult first=Search_OneObject(keysWord,1);
				if (first!=null)
				{
					// PageCount 12 is limited to 5 pages, and pages 2 to 5 are queued. PageCount 1
					// ends the search at once.
					int maxPages=maxPage;
					if(first.PageCount<maxPages)
						maxPages=first.PageCount;
					Interlocked.Exchange(ref totalPage,maxPages);
					Interlocked.Exchange(ref mdPage,0);
					Interlocked.Exchange(ref resultTotal,0);
					//更新第一页结果
					if (maxPages>0)
						Search_AddPage(first);
					//更新剩余页面
					if (maxPages>1)
					{	
						// Recorded so group_Search_PostGroup knows which keyword the queued pages
						// belong to.
						searchGroupKeyWords = keysWord;
						for(int i=2;i<=maxPages;i++)
						{
							searchWorkItemsGroup.QueueWorkItem<string,int,YouData.searchResult>(Search_OneObject,keysWord,i);
						}
						searchWorkItemsGroup.Start();
					}
					else
					{
						// No pages are queued, so the group never goes idle for this search. The
						// end step is called directly, with the event already set.
						search_IdleEvent.Set();
					    group_Search_PostGroup(null);
					}
				}
				else if (keysWord == searchKeyWords)
				{
			    //3.3清理搜索数据 
				    group_Search_PostGroup(null);
				}
			}
		}
		/// <summary>
		/// Cancels the search group's page requests with abortExecution set.
		/// </summary>
		internal static void CancelSearch()
		{
			if(searchWorkItemsGroup!=null)
				searchWorkItemsGroup.Cancel(true);	
		}
		//搜索任务拆分任务-增加任务
		private static YouData.searchResult Search_OneObject(string keysWord, int nPags)
		{
			// Ten results per page are requested.
			YouData.searchResult sr = YouData.OnlineGet.searchByKeyWords(keysWord,nPags,10);
			// A page of a search that a newer search has replaced is dropped.
			return keysWord == searchKeyWords ? sr : null;
		}
		//搜索任务分发
		private static void Search_PostExecute(IWorkItemResult wir)
		{
			// Null pages, whether empty or replaced, add nothing. mdPage then falls short of
			// totalPage and the end message says partial.
			if (wir.Result != null)
            {
				YouData.searchResult sr = ((YouData.searchResult)wir.Result);
				Search_AddPage(sr);//添加这次的页数
            }
			search_IdleEvent.Set();//设置搜索组继续执行
		}
		/// <summary>
		/// Adds one page's results to the form and updates the counts. Page one comes from
		/// StartSearch and later pages from Search_PostExecute. Page 3 of 5 shows 60 percent.
		/// </summary>
		private static void Search_AddPage(YouData.searchResult sr)
		{
			search_IdleEvent.Reset();
			Interlocked.Increment(ref mdPage);
			if(sr!=null)
			    Interlocked.Add(ref resultTotal,sr.ResultList.Count);
			if (MainForm!=null)
			{
				MainForm.Refresh("search_add_list", new object[]{sr.ResultList});
				MainForm.Refresh("update_status", new object[] { new StatusBarInfo(Status_type.search,Lan.搜索_ + searchKeyWords + Lan._ + Lan.获取到_ + resultTotal.ToString() + Lan.条 ,(100*mdPage/totalPage)) });
			}
		}
		//搜索任务完成
		//1.清除进度条
		private static void group_Search_PostGroup(IWorkItemsGroup iwig)
		{
			// The pages that just ended belong to this keyword; StartSearch's own calls pass null.
			string ending = iwig == null ? searchKeyWords : searchGroupKeyWords;
			// Waits up to a second for the page event before reading the counters.
			search_IdleEvent.WaitOne(1000,false);
			int totalPage=0;
			int MdPage=0;
			int resultTotal=0;
			string searchMessage="";
			lock(searchLock)
			{
				// A newer search has started since: its state is left to it.
				if (ending != searchKeyWords) return;
                searchMessage = searchKeyWords;
				totalPage = BookDownloader.totalPage;
				MdPage = mdPage;
				resultTotal = BookDownloader.resultTotal;
				// Clearing the keyword ends the search and lets StartSearch accept the same
				// keyword again.
				searchKeyWords="";
				Interlocked.Exchange(ref BookDownloader.totalPage,0);
				Interlocked.Exchange(ref mdPage,0);
				Interlocked.Exchange(ref BookDownloader.resultTotal,0);
			}
			string endMessage = Lan.搜索_ + searchMessage + Lan._ + Lan.完全_ + Lan.共搜索到_;
            // Fewer pages added than planned gives the partial message, for example 4 of 5.
            if (MdPage < totalPage)
            {
                endMessage = Lan.搜索_ + searchMessage + Lan._ + Lan.部分_ + Lan.共搜索到_;
            }
            if (MainForm != null)
            {
                MainForm.Refresh("clear_percent", null);
                MainForm.Refresh("update_status", new object[] { new StatusBarInfo(Status_type.search, endMessage + resultTotal.ToString() + Lan.条) });
            }
		}
        #endregion
    }
}
