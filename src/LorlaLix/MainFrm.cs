/*
 * Runs the reader's main window. It is a skinned form whose tab control holds a shelf page (book
 * list, per-type list, chapter list and reader), a search page and a full-size reader page, along
 * with a tray icon, a global hot key and an update timer. Child controls are built with this form
 * and exchange string keys with it. _refresh routes each key to one or more children's refresh
 * methods, passing the key on unchanged or rewritten. _switchingFunction selects the tab for a
 * ViewMode and highlights its header button, while hideAll and SearchControlHelper choose which
 * shelf-side panels are visible. Saving progress, fetching chapters and update checks are queued
 * on BookDownloader's thread pool, and closing either hides the window to the tray or ends the
 * process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using YouData;
using Tools;

using CCWin;
using LayeredSkin.Controls;


namespace LorlaLix
{
    #region LorlaLix.MainFrm
    /// <summary>
    /// Main form built on BasicFrm that owns every child control and connects them. Their refresh
    /// calls meet in _refresh, so a key a child sends has an effect here only if a branch of
    /// _refresh matches it.
    /// </summary>
    public class MainFrm : BasicFrm
    {
        private CCWin.SkinControl.SkinPictureBox skinPictureBox3;
        private CCWin.SkinControl.SkinPictureBox skinPictureBox2;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinButton skinButton2;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private LayeredSkin.Controls.HotKey _hotKeys;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 检查运行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于本软件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检查更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出本软件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 隐藏主界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 显示主界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinButton skinButton9;
        private CCWin.SkinControl.SkinTabControl skinTabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private LayeredSkin.Controls.LayeredDragBar layeredDragBar1;
        private LorlaLix.UC.StatusBarUC statusBarUC1;
        private LorlaLix.UC.SearchUC searchUC1;
        private LorlaLix.UC.BookListUC bookListUC1;
        private LorlaLix.UC.TypeBooksUC typeBooksUC1;
        private LorlaLix.UC.ChapterListUC chapterListUC1;
        private LorlaLix.UC.ReaderUC readerUC1;
        /// <summary>
        /// True while the shelf page shows skinPanel1 (chapter list and reader) beside the book
        /// list, and false while it shows typeBooksUC1 there instead. It starts true and is changed
        /// only by SearchControlHelper.
        /// </summary>
        private bool _isSearch;
        /// <summary>
        /// Single message window that is created once and then only shown by showLoadTxt and hidden
        /// by hideLoadTxt, so its text and position are overwritten on each use.
        /// </summary>
        private InfoFrm _infoform;
        /// <summary>
        /// View most recently chosen through _switchingFunction, which compares against it to skip
        /// repeated switches and to know which header button to un-highlight.
        /// </summary>
        private ViewMode _formStatus;
        /// <summary>
        /// True while readerUC1 sits in tabPage3 after F11Control(true). While it is set, switching
        /// to MainTab selects tabPage3 instead of tabPage1.
        /// </summary>
        private bool _isMax;
        private System.ComponentModel.IContainer components;

        #region  LorlaLix.MainFrm - Constructor
        /// <summary>
        /// The order matters. InitializeComponent1 sets the base scaling and title, then
        /// _initComponent builds and wires all controls and ends by reading LocalManage.Cfg in
        /// InitHotKey, so the configuration must already be loaded when this form is created. The
        /// Load handler is attached here but runs only when the form is first shown.
        /// </summary>
        public MainFrm()
        {
            // Set before any panels are shown, so the first hideAll(false) shows skinPanel1 rather
            // than typeBooksUC1.
            this._isSearch = true;
            this._infoform = new InfoFrm();
            this.InitializeComponent1();
            this.Load += new EventHandler(this._loadRun);
            this._initComponent();
            // Leaves _formStatus at None so that _loadRun's switch to MainTab is not skipped by
            // the equality check at the top of _switchingFunction.
            this._initVars();
        }
        #endregion

        private void _initVars()
        {
            this._formStatus = ViewMode.None;
        }

        #region  LorlaLix.MainFrm - 控件刷新
        /// <summary>
        /// 子控件刷新方法
        /// </summary>
        /// <param name="key"> string </param>
        /// <param name="data"> object[] </param>
        protected override void _refresh(string key, params object[] data)
        {
            // A null or empty key is ignored, and so is any key that matches no branch below.
            // Several branches also do nothing when data is null or shorter than they need.
            if (string.IsNullOrEmpty(key)) return;
            // Four status keys are folded into the single CommKeys.StatusBar key, so the status
            // bar receives the same key whichever of them arrived. The data passes through
            // unchanged.
            if (key == "statusbar" || key == "update_status" || key == "book" || key == "setStatusBarInfo")
            {
                // data may be null here (for example from _loadRun) and is handed on as it is.
                this.statusBarUC1.refresh(CommKeys.StatusBar, data);
                return;
            }
            // These five book-list keys go to the search view, not to the shelf list, with the key
            // and data unchanged.
            if (key == UC.BookListUC.Const.占位框刷新 || key == UC.BookListUC.Const.列表刷新 || key == UC.BookListUC.Const.添加至指定类 || key == UC.BookListUC.Const.列表过滤 || key == UC.BookListUC.Const.删除自定类书籍)
            {
                //搜索刷新
                this.searchUC1.refresh(key, data);
                return;
            }
            // Full shelf reload: the book list reloads with its own LoadBookList key and the
            // reader is re-initialized with it. _loadRun sends this key when the form first loads.
            if (key == "BookListUC.Const.主界面刷新")
            {//书架主界面列表
                this.bookListUC1.refresh("LoadBookList", data);
                this.readerUC1.init();
                return;
            }
            // The type list receives data under its setType key, without any change to the visible
            // panels.
            if (key == "typebooksUC.InitType")
            {
                this.typeBooksUC1.refresh("setType", data);
                return;
            }
            if (key == "clear_percent")
            {
                // A batch's start can be posted after its first book's "download_ok", so only a
                // batch with no book pending stops the animation.
                if (!BookDownloads.BookDownloader.HasPendingBooks) this.bookListUC1.refresh("stopDownBook", null);
                return;
            }
            // A book finished downloading. Its row's state is updated from data, then the book
            // list is told to start its download animation. clear_percent stops that animation
            // again once BookDownloader reports nothing pending.
            if (key == "download_ok")
            {
                this.bookListUC1.refresh("setBookDownState", data);
                this.bookListUC1.refresh("startDownBook", null);
                return;
            }
            if (key == "update_pic_path")
            {
                // [md, "", count]: a new book joined the shelf; [md]: the book's download ended.
                if (data.Length > 2)
                {
                    this.bookListUC1.refresh("LoadBookList", null);
                    // If the shelf was showing only the start button (the book list is hidden),
                    // adding a book brings back the list and the side panel that _isSearch
                    // selects.
                    if (!this.bookListUC1.Visible) this.hideAll(false);
                }
                else
                {
                    // A one-item payload carries only the book's md, which the list uses to mark
                    // that book as no longer downloading.
                    this.bookListUC1.refresh("setBookNotDownState", data);
                }
                return;
            }
            // data[0] must be a boxed ViewMode, because any other type throws on the cast. An
            // equal mode is ignored by _switchingFunction.
            if (key == "添加书籍")
            {
                this._switchingFunction((ViewMode)data[0]);
                return;
            }
            if (key == "readChange")
            {
                // Reading progress moved by the reader: saved off the UI thread, shown in the lists.
                Book book = LocalManage.getByMd(data[0].ToString());
                // An md that no stored book matches ends the branch without queuing a save or
                // refreshing anything.
                if (book == null) return;
                BookDownloads.BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(() => { book.SaveChapterList(); LocalManage.SaveBooks(); }));
                // The chapter list and shelf refresh at once on the UI thread without waiting for
                // the queued save, so they show the in-memory book, not what is on disk.
                this.chapterListUC1.refresh(UC.ChapterListUC.Const.刷新, book.MD);
                this.bookListUC1.refresh("LoadBookList", null);
                return;
            }
            // data[0] is the book handed to the chapter list, and data[1] is a string naming the
            // action. Deleting reloads the shelf, clears the type list and falls back to the start
            // button when no books remain. Any other action updates one item in the type list.
            if (key == "setSkinNavPanel")
            {
                if ((string)data[1] == "delBookButton")
                {
                    this.bookListUC1.refresh("LoadBookList", null);
                    this.typeBooksUC1.refresh("cleanTypeData", null);
                    if (LocalManage.Books.Count <= 0) this.hideAll(true);
                }
                else
                {
                    this.typeBooksUC1.refresh("setBookItem", data[0]);
                }
                // Both actions end with the chapter list refreshing for data[0].
                this.chapterListUC1.refresh(UC.ChapterListUC.Const.刷新, data[0]);
                return;
            }
            // Expects data[0] as a type id and data[1] as the action name, both non-empty as
            // strings. data[2] is optional, and its type depends on the action: an int for 类别筛选
            // and a string for 类别操作, since each is read with a direct cast.
            if (key == "主界面刷新_类别")
            {
                #region 类别刷新
                if (data != null && data.Length > 1)
                {
                    string tid = data[0].ToString();
                    string type_name = data[1].ToString();
                    if (!string.IsNullOrEmpty(tid) && !string.IsNullOrEmpty(type_name))
                    {
                        // The id is resolved to the user's type name so it can be compared with
                        // the name typeBooksUC1 currently shows.
                        string usertype = LocalManage.getTypeNameByMD(tid);
                        switch (type_name)
                        {
                            // Show-all: the type list shows every book, the shelf list applies the
                            // same key, and the search view clears its filter for tid. An empty
                            // shelf then falls back to the start button.
                            case "全部":
                                this.typeBooksUC1.refresh("allshow", null);
                                bookListUC1.refresh(key, data);
                                this.searchUC1.refresh("clearfilter", new object[] { tid });
                                if (LocalManage.Books.Count <= 0) this.hideAll(true);
                                return;
                            case "类别筛选":
                                // A flag above zero keeps the current panels. A missing data[2] or
                                // a flag of zero or less calls hideAll(false), so the book list
                                // and its side panel become visible.
                                int flag = 0;
                                if (data.Length > 2 && data[2] != null)
                                {
                                    flag = (int)data[2];
                                }
                                // There are three cases. If the open type list is this type, it is
                                // filtered again. If no type is open, it is initialized with this
                                // type. If another type is open, it is left as it is.
                                if (usertype == this.typeBooksUC1.typeName)
                                {
                                    this.typeBooksUC1.refresh("filter", null);
                                }
                                else if (string.IsNullOrEmpty(this.typeBooksUC1.typeName))
                                {
                                    this.typeBooksUC1.refresh("init", new object[] { usertype });
                                }
                                bookListUC1.refresh(key, data);
                                if (flag <= 0) this.hideAll(false);
                                return;
                            // Only 类别操作 continues to the steps after the switch. Any other action
                            // name returns without refreshing anything.
                            case "类别操作":
                                break;
                            default:
                                return;
                        }
                        // With a string data[2], init prepares the chapter list for the type, and
                        // alledit refreshes the type list (if it shows this type) and the shelf
                        // list. Any other string does nothing. Without data[2], the type list and
                        // shelf refresh and the chapter list gets setg for tid.
                        if (data.Length > 2 && data[2] != null)
                        {
                            string dotype = (string)data[2];
                            if (dotype == "init")
                            {
                                chapterListUC1.refresh("inittype", new object[] { tid });
                                return;
                            }
                            else if (dotype == "alledit")
                            {
                                if (usertype == this.typeBooksUC1.typeName)
                                {
                                    this.typeBooksUC1.refresh(key, new object[] { tid });
                                }
                                bookListUC1.refresh(key, data);
                                return;
                            }
                        }
                        else
                        {
                            if (usertype == this.typeBooksUC1.typeName)
                            {
                                this.typeBooksUC1.refresh(key, new object[] { tid });
                            }
                            bookListUC1.refresh(key, data);
                            chapterListUC1.refresh("setg", new object[] { tid });
                            return;
                        }
                    }
                }
                #endregion
            }
            else if (key == UC.BookListUC.Const.过滤)
            {
                // This key and the next two are forwarded to the shelf list with the key and data
                // unchanged.
                this.bookListUC1.refresh(key, data);
                return;
            }
            else if (key == "刷新非书架类")
            {
                this.bookListUC1.refresh(key, data);
                return;
            }
            else if (key == "刷新书架")
            {
                this.bookListUC1.refresh(key, data);
                return;
            }
            else if (key == "刷新非书架")
            {
                // Besides the shelf list, the search view receives the same data under
                // BookListUC's list-filter key.
                this.bookListUC1.refresh(key, data);
                this.searchUC1.refresh(UC.BookListUC.Const.列表过滤, data);
                return;
            }
            else if (key == "key_setting" || key == "tip" || key == "setBookContentBy")
            {
                // These three keys only show data[0] as text in the message window, which hides
                // itself after half a second. Without data nothing is shown.
                if (data != null && data.Length > 0)
                {
                    showLoadTxt(data[0].ToString(), true);
                    return;
                }
            }
            else if (key == UC.SearchUC.Const.formhelper)
            {
                // Expects data as [bool isbookshelf, string code, bool flag]. A payload with fewer
                // than three items is ignored, and wrong types throw on the casts.
                if (data != null && data.Length > 2)
                {
                    bool isbookshelf = (bool)data[0];
                    string code = (string)data[1];
                    bool flag = (bool)data[2];
                    SearchControlHelper(isbookshelf, code, flag);
                    return;
                }
            }
            else if (key == UC.ChapterListUC.Const.刷新 || key == Utils.EventRefreshMainBody)
            {
                // The chapter list receives both keys unchanged. data[2], when present, is
                // compared with Utils.EventDataRead_Change by Equals, so a null there is allowed.
                this.chapterListUC1.refresh(key, data);
                // A read-progress change also moves the shelf row's unread count.
                if (data != null && data.Length > 2 && Utils.EventDataRead_Change.Equals(data[2])) this.bookListUC1.refresh("LoadBookList", null);
                return;
            }
            else if (key == UC.ReaderUC.Const.刷新)
            {//readeruc里面调用 刷新本UC
                // Only a string in data[2] diverts the call to the download pool. Otherwise the
                // reader refreshes with the key and data unchanged.
                if (data != null && data.Length > 2 && data[2] is string)
                {
                    // "加载后续10章内容": the book's chapters are fetched on the pool.
                    BookDownloads.BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(() => BookDownloads.BookDownloader.EnqueueBook(data[0].ToString())));
                    return;
                }
                this.readerUC1.refresh(key, data);
                return;
            }
            else if (key == "f11control" || key == "changeFormBorder")
            {
                // data[0] is a bool. True moves the reader into the full-size tab, and false puts
                // it back beside the chapter list.
                if (data != null && data.Length > 0)
                {
                    bool isShow = (bool)data[0];
                    this.F11Control(isShow);
                    return;
                }
            }
        }
        #endregion

        #region  LorlaLix.MainFrm - 控件布局
        //=====================================================/
        //                       布局控件
        //=====================================================/

        /// <summary>
        /// 初始化布局控件
        /// </summary>
        private void _initComponent()
        {
            // Layout is suspended for the whole build and resumed near the end, so the many
            // property changes do not each trigger a layout pass. The menu strip, panel and tab
            // control are suspended and resumed the same way.
            this.SuspendLayout();

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.skinPictureBox3 = new CCWin.SkinControl.SkinPictureBox();
            this.skinPictureBox2 = new CCWin.SkinControl.SkinPictureBox();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinButton2 = new CCWin.SkinControl.SkinButton();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.layeredDragBar1 = new LayeredSkin.Controls.LayeredDragBar();
            this.skinContextMenuStrip1 = new CCWin.SkinControl.SkinContextMenuStrip();
            this.检查运行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于本软件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.检查更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出本软件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.隐藏主界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示主界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // The hot key, timer and tray icon are created with this.components, so Dispose
            // releases them with it.
            this._hotKeys = new LayeredSkin.Controls.HotKey(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.skinButton9 = new CCWin.SkinControl.SkinButton();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.skinTabControl2 = new CCWin.SkinControl.SkinTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.statusBarUC1 = new LorlaLix.UC.StatusBarUC(this);
            this.searchUC1 = new LorlaLix.UC.SearchUC(this);
            this.bookListUC1 = new LorlaLix.UC.BookListUC(this);
            this.typeBooksUC1 = new LorlaLix.UC.TypeBooksUC(this);
            this.chapterListUC1 = new LorlaLix.UC.ChapterListUC(this);
            this.readerUC1 = new LorlaLix.UC.ReaderUC(this);
            this.skinContextMenuStrip1.SuspendLayout();
            this.skinPanel1.SuspendLayout();
            this.skinTabControl2.SuspendLayout();

            // 
            // skinPictureBox3
            // 
            this.skinPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox3.Image = global::LorlaLix.Properties.Resources.T4;
            this.skinPictureBox3.Location = new System.Drawing.Point(54, 18);
            this.skinPictureBox3.Name = "skinPictureBox3";
            this.skinPictureBox3.Size = new System.Drawing.Size(64, 22);
            this.skinPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.skinPictureBox3.TabIndex = 12;
            this.skinPictureBox3.TabStop = false;
            // 
            // skinPictureBox2
            // 
            this.skinPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBox2.Image = global::LorlaLix.Properties.Resources.MainLogo;
            this.skinPictureBox2.Location = new System.Drawing.Point(6, 8);
            this.skinPictureBox2.Name = "skinPictureBox2";
            this.skinPictureBox2.Size = new System.Drawing.Size(40, 40);
            this.skinPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.skinPictureBox2.TabIndex = 11;
            this.skinPictureBox2.TabStop = false;
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.BackgroundImage = global::LorlaLix.Properties.Resources.T3;
            this.skinButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = global::LorlaLix.Properties.Resources.btn_tab;
            this.skinButton1.DrawType = CCWin.SkinControl.DrawStyle.Img;
            // gdiCharSet 134 is the GDI code for the simplified Chinese character set, and the
            // header fonts here use the same value.
            this.skinButton1.Font = new System.Drawing.Font(Utils.FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton1.ForeColor = System.Drawing.Color.White;
            this.skinButton1.Location = new System.Drawing.Point(309, 7);
            this.skinButton1.MouseBack = global::LorlaLix.Properties.Resources.btn_tab;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new System.Drawing.Size(96, 41);
            this.skinButton1.TabIndex = 15;
            this.skinButton1.UseVisualStyleBackColor = false;
            // skinButton1 opens the search tab and skinButton2 the shelf tab. _switchingFunction
            // swaps their NormlBack images and cursors to mark which tab is current.
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // skinButton2
            // 
            this.skinButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinButton2.BackgroundImage = global::LorlaLix.Properties.Resources.T1;
            this.skinButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.skinButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton2.DownBack = global::LorlaLix.Properties.Resources.btn_tab;
            this.skinButton2.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton2.FadeGlow = false;
            this.skinButton2.Font = new System.Drawing.Font(Utils.FontFamilyName, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton2.ForeColor = System.Drawing.Color.White;
            this.skinButton2.Location = new System.Drawing.Point(210, 7);
            this.skinButton2.MouseBack = global::LorlaLix.Properties.Resources.btn_tab;
            this.skinButton2.Name = "skinButton2";
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new System.Drawing.Size(96, 41);
            this.skinButton2.TabIndex = 14;
            this.skinButton2.UseVisualStyleBackColor = false;
            this.skinButton2.Click += new System.EventHandler(this.skinButton3_Click);
            // 
            // skinLabel1
            // 
            this.skinLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Cursor = System.Windows.Forms.Cursors.Help;
            this.skinLabel1.Font = new System.Drawing.Font(Utils.FontFamilyName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.ForeColor = System.Drawing.Color.White;
            this.skinLabel1.Location = new System.Drawing.Point(815, 16);
            // With Utils.FeatureFlag false, the help label sits at a top of 18 instead of the 16
            // set just above.
            if (!Utils.FeatureFlag) this.skinLabel1.Top = 18;

            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(32, 17);
            this.skinLabel1.TabIndex = 16;
            this.skinLabel1.Text = "帮助";
            this.skinLabel1.Click += new System.EventHandler(this.skinLabel1_Click);
            // 
            // layeredDragBar1
            // 
            this.layeredDragBar1.AdaptImage = true;
            this.layeredDragBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.layeredDragBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredDragBar1.BaseColor = System.Drawing.Color.Wheat;
            this.layeredDragBar1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredDragBar1.Borders.BottomWidth = 1;
            this.layeredDragBar1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredDragBar1.Borders.LeftWidth = 1;
            this.layeredDragBar1.Borders.RightColor = System.Drawing.Color.Empty;
            this.layeredDragBar1.Borders.RightWidth = 1;
            this.layeredDragBar1.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredDragBar1.Borders.TopWidth = 1;
            // The drag bar's canvas bitmap is loaded from the form's resources under this name.
            this.layeredDragBar1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredDragBar1.Canvas")));
            this.layeredDragBar1.ControlState = LayeredSkin.Controls.ControlStates.Normal;
            this.layeredDragBar1.DragBarPosition = LayeredSkin.Controls.DragBarPositions.Right;
            this.layeredDragBar1.DrawDragBar = true;
            this.layeredDragBar1.HaloColor = System.Drawing.Color.White;
            this.layeredDragBar1.HaloSize = 5;
            this.layeredDragBar1.HoverImage = null;
            this.layeredDragBar1.IsPureColor = false;
            this.layeredDragBar1.Location = new System.Drawing.Point(938, 586);
            this.layeredDragBar1.Name = "layeredDragBar1";
            this.layeredDragBar1.NormalImage = null;
            this.layeredDragBar1.PressedImage = null;
            this.layeredDragBar1.Radius = 10;
            this.layeredDragBar1.ShowBorder = true;
            this.layeredDragBar1.Size = new System.Drawing.Size(12, 12);
            this.layeredDragBar1.TabIndex = 13;
            this.layeredDragBar1.TextLocationOffset = new System.Drawing.Point(0, 0);
            this.layeredDragBar1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.layeredDragBar1.TextShowMode = LayeredSkin.TextShowModes.Fluency;
            this.layeredDragBar1.BackColor = System.Drawing.Color.White;
            this.layeredDragBar1.ForeColor = System.Drawing.Color.Gray;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.skinContextMenuStrip1;
            this.notifyIcon1.Text = "LorlaLix";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // The tray icon takes the form's Icon as it is at this point in construction, and
            // later changes to the form's Icon do not reach it through this line.
            this.notifyIcon1.Icon = this.Icon;
            // 
            // skinContextMenuStrip1
            // 
            this.skinContextMenuStrip1.AllowMerge = false;
            this.skinContextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.Back = System.Drawing.Color.White;
            this.skinContextMenuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.skinContextMenuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinContextMenuStrip1.BackRadius = 4;
            this.skinContextMenuStrip1.Base = System.Drawing.Color.White;
            this.skinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.skinContextMenuStrip1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.skinContextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.HoverFore = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.ItemAnamorphosis = false;
            this.skinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.skinContextMenuStrip1.ItemBorderShow = false;
            this.skinContextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.skinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.skinContextMenuStrip1.ItemRadius = 4;
            this.skinContextMenuStrip1.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            // The menu shows items in this AddRange order, which differs from the order they are
            // declared and configured below.
            this.skinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.检查运行ToolStripMenuItem,
            this.关于本软件ToolStripMenuItem,
            this.toolStripSeparator2,
            this.隐藏主界面ToolStripMenuItem,
            this.检查更新ToolStripMenuItem,
            this.显示主界面ToolStripMenuItem,
            this.toolStripSeparator1,
            this.退出本软件ToolStripMenuItem});
            this.skinContextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.skinContextMenuStrip1.Name = "skinContextMenuStrip1";
            this.skinContextMenuStrip1.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStrip1.Size = new System.Drawing.Size(153, 170);
            this.skinContextMenuStrip1.SkinAllColor = true;
            this.skinContextMenuStrip1.TitleAnamorphosis = false;
            this.skinContextMenuStrip1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.skinContextMenuStrip1.TitleRadius = 4;
            this.skinContextMenuStrip1.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // 检查运行ToolStripMenuItem
            // 
            this.检查运行ToolStripMenuItem.Font = new System.Drawing.Font(Utils.FontFamilyName, 9F);
            this.检查运行ToolStripMenuItem.Name = "检查运行ToolStripMenuItem";
            this.检查运行ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.检查运行ToolStripMenuItem.Text = "检查运行设置";
            // In the code, item texts and handlers pair as follows: 检查运行设置 shows the window, 关于此软件
            // opens Settings, 检查更新 opens explorer on the program file, 退出此软件 exits, 隐藏主界面 starts
            // the help page and 显示主界面 shows About.
            this.检查运行ToolStripMenuItem.Click += new System.EventHandler(this.查看运行ToolStripMenuItem_Click);
            // 
            // 关于本软件ToolStripMenuItem
            // 
            this.关于本软件ToolStripMenuItem.Font = new System.Drawing.Font(Utils.FontFamilyName, 9F);
            this.关于本软件ToolStripMenuItem.Name = "关于本软件ToolStripMenuItem";
            this.关于本软件ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于本软件ToolStripMenuItem.Text = "关于此软件";
            this.关于本软件ToolStripMenuItem.Click += new System.EventHandler(this.关于本软件ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // 检查更新ToolStripMenuItem
            // 
            this.检查更新ToolStripMenuItem.Font = new System.Drawing.Font(Utils.FontFamilyName, 9F);
            this.检查更新ToolStripMenuItem.Name = "检查更新ToolStripMenuItem";
            this.检查更新ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.检查更新ToolStripMenuItem.Text = "检查更新";
            this.检查更新ToolStripMenuItem.Click += new System.EventHandler(this.检查更新ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // 退出本软件ToolStripMenuItem
            // 
            this.退出本软件ToolStripMenuItem.Name = "退出本软件ToolStripMenuItem";
            this.退出本软件ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出本软件ToolStripMenuItem.Text = "退出此软件";
            this.退出本软件ToolStripMenuItem.Click += new System.EventHandler(this.退出本软件ToolStripMenuItem_Click);
            // 
            // 隐藏主界面ToolStripMenuItem
            // 
            this.隐藏主界面ToolStripMenuItem.Name = "隐藏主界面ToolStripMenuItem";
            this.隐藏主界面ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.隐藏主界面ToolStripMenuItem.Text = "隐藏主界面";
            this.隐藏主界面ToolStripMenuItem.Click += new System.EventHandler(this.隐藏主界面ToolStripMenuItem_Click);
            // 
            // 显示主界面ToolStripMenuItem
            // 
            this.显示主界面ToolStripMenuItem.Name = "显示主界面ToolStripMenuItem";
            this.显示主界面ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.显示主界面ToolStripMenuItem.Text = "显示主界面";
            this.显示主界面ToolStripMenuItem.Click += new System.EventHandler(this.显示主界面ToolStripMenuItem_Click);
            // 
            // _hotKeys
            // 
            this._hotKeys.Enabled = false;
            this._hotKeys.Key = System.Windows.Forms.Keys.None;
            this._hotKeys.KeyModifier = LayeredSkin.Controls.KeyModifiers.None;
            this._hotKeys.Tag = null;
            this._hotKeys.HotKeyTrigger += new System.EventHandler<LayeredSkin.Controls.HotKeyEventArgs>(this._hotKeysTrigger);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // skinButton9
            // 
            this.skinButton9.BackColor = System.Drawing.Color.Transparent;
            this.skinButton9.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton9.DownBack = global::LorlaLix.Properties.Resources.Btn_Green_Press;
            this.skinButton9.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton9.Font = new System.Drawing.Font(Utils.FontFamilyName, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButton9.ForeColor = System.Drawing.Color.White;
            this.skinButton9.IsEnabledDraw = false;
            this.skinButton9.Location = new System.Drawing.Point(407, 230);
            this.skinButton9.MouseBack = global::LorlaLix.Properties.Resources.Btn_Green_Hove;
            this.skinButton9.Name = "skinButton9";
            this.skinButton9.NormlBack = global::LorlaLix.Properties.Resources.Btn_Green_Normal;
            this.skinButton9.Palace = true;
            this.skinButton9.Radius = 4;
            this.skinButton9.Size = new System.Drawing.Size(137, 58);
            this.skinButton9.TabIndex = 5;
            this.skinButton9.Text = "对象";
            this.skinButton9.UseVisualStyleBackColor = false;
            // skinButton9 is the start button that hideAll shows only while the shelf is hidden.
            // Clicking it switches to the search tab, and relocationButton keeps it centered on
            // tabPage1.
            this.skinButton9.Click += new System.EventHandler(this.skinButton9_Click);
            // 
            // statusBarUC1
            // 
            this.statusBarUC1.BackColor = System.Drawing.Color.White;
            this.statusBarUC1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarUC1.Location = new System.Drawing.Point(1, 454);
            this.statusBarUC1.Name = "statusBarUC1";
            this.statusBarUC1.Size = new System.Drawing.Size(735, 32);
            this.statusBarUC1.TabIndex = 0;
            // 
            // searchUC1
            // 
            this.searchUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // bookListUC1
            // 
            this.bookListUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.bookListUC1.Dock = System.Windows.Forms.DockStyle.Left;
            this.bookListUC1.Name = "bookListUC1";
            this.bookListUC1.Size = new System.Drawing.Size(240, 519);
            this.bookListUC1.TabIndex = 1;
            // 
            // typeBooksUC1
            // 
            this.typeBooksUC1.BackColor = System.Drawing.Color.White;
            this.typeBooksUC1.Location = new System.Drawing.Point(6, 56);
            this.typeBooksUC1.Size = new System.Drawing.Size(265, 363);
            // Dock is set after Location and Size, so once the parent lays out, the fill layout
            // replaces the position and size given just above.
            this.typeBooksUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // chapterListUC1
            // 
            this.chapterListUC1.BackColor = System.Drawing.Color.White;
            this.chapterListUC1.Location = new System.Drawing.Point(0, 0);
            this.chapterListUC1.Width = 300;
            this.chapterListUC1.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // readerUC1
            // 
            this.readerUC1.BackColor = System.Drawing.Color.White;
            this.readerUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            // The reader starts visible in skinPanel1, and hideAll controls whether the panel
            // holding it is shown.
            this.readerUC1.Visible = true;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(0, 0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(710, 519);
            this.skinPanel1.Controls.Add(this.readerUC1);
            // Adding the reader first and the chapter list second puts the chapter list at the
            // back. Because the back control is docked first, the chapter list takes a 300-pixel
            // left strip and the reader fills the rest. F11Control restores this order when it
            // puts the reader back.
            this.skinPanel1.Controls.Add(this.chapterListUC1);
            // 
            // skinTabControl2
            // 
            CCWin.SkinControl.Animation animation1 = new CCWin.SkinControl.Animation();
            animation1.AnimateOnlyDifferences = false;
            animation1.LeafCoeff = 0F;
            animation1.MaxTime = 1F;
            animation1.MinTime = 0F;
            animation1.MosaicSize = 0;
            animation1.Padding = new System.Windows.Forms.Padding(0);
            animation1.RotateCoeff = 0F;
            animation1.RotateLimit = 0F;
            animation1.TimeCoeff = 2F;
            animation1.TransparencyCoeff = 0F;
            this.skinTabControl2.Animation = animation1;
            this.skinTabControl2.AnimationStart = false;
            this.skinTabControl2.AnimatorType = CCWin.SkinControl.AnimationType.HorizSlide;
            this.skinTabControl2.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.skinTabControl2.CloseRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skinTabControl2.BackColor = System.Drawing.Color.White;
            this.skinTabControl2.Controls.Add(this.tabPage1);
            this.skinTabControl2.Controls.Add(this.tabPage2);
            this.skinTabControl2.Controls.Add(this.tabPage3);
            this.skinTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTabControl2.DrawType = CCWin.SkinControl.DrawStyle.None;
            this.skinTabControl2.HeadBack = null;
            this.skinTabControl2.HeadBackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skinTabControl2.ImgTxtOffset = new System.Drawing.Point(0, 0);
            this.skinTabControl2.ImgTxtSpace = 0;
            // Tab headers are fixed at 1 pixel wide and drawn with DrawStyle.None, so the pages
            // are selected in code through SelectedTab from the header buttons and F11Control.
            this.skinTabControl2.ItemSize = new System.Drawing.Size(1, 32);
            this.skinTabControl2.Margin = new System.Windows.Forms.Padding(0);
            this.skinTabControl2.Name = "skinTabControl2";
            this.skinTabControl2.Padding = new System.Drawing.Point(0, 0);
            this.skinTabControl2.PageArrowRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skinTabControl2.PageBackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.skinTabControl2.PageImagePosition = CCWin.SkinControl.SkinTabControl.ePageImagePosition.Left;
            this.skinTabControl2.PageNorml = null;
            this.skinTabControl2.SelectedIndex = 0;
            this.skinTabControl2.Size = new System.Drawing.Size(729, 432);
            this.skinTabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.skinTabControl2.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.skinButton9);
            this.tabPage1.Controls.Add(this.typeBooksUC1);
            this.tabPage1.Controls.Add(this.skinPanel1);
            // bookListUC1 is added last, so it sits at the back and is docked first on the left.
            // typeBooksUC1 and skinPanel1 both fill the remainder, and hideAll and
            // SearchControlHelper keep at most one of them visible, with skinButton9 placed over
            // the page.
            this.tabPage1.Controls.Add(this.bookListUC1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0);
            this.tabPage1.Size = new System.Drawing.Size(729, 410);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.BackColor = System.Drawing.Color.White;

            // Resizing the shelf page recenters skinButton9.
            this.tabPage1.Resize += new System.EventHandler(this.tabPage11_Resize);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.searchUC1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(0);
            this.tabPage2.Size = new System.Drawing.Size(729, 410);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.BackColor = System.Drawing.Color.White;
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(0);
            this.tabPage3.Size = new System.Drawing.Size(729, 410);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.BackColor = System.Drawing.Color.White;


            // These settings replace the 737x487 client size from InitializeComponent1, and the
            // minimum size keeps the window at 952x600 or larger.
            this.ClientSize = new System.Drawing.Size(952, 600);
            this.Padding = new System.Windows.Forms.Padding(-3);
            this.CaptionHeight = 47;
            this.Controls.Add(this.skinPictureBox2);
            this.Controls.Add(this.skinPictureBox3);
            this.Controls.Add(this.skinButton2);
            this.Controls.Add(this.skinButton1);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.layeredDragBar1);
            this.Controls.Add(this.statusBarUC1);
            this.Controls.Add(this.skinTabControl2);
            this.MinimumSize = new System.Drawing.Size(952, 600);
            this.Padding = new System.Windows.Forms.Padding(-3);
            CCWin.CmSysButton cmSysButton1 = new CCWin.CmSysButton();
            // The settings caption button. Its Name is what _sysBottomClick compares, so renaming
            // it disconnects the settings dialog.
            cmSysButton1.Bounds = new System.Drawing.Rectangle(853, 16, 16, 16);
            cmSysButton1.BoxState = CCWin.ControlBoxState.Normal;
            cmSysButton1.Location = new System.Drawing.Point(853, 16);
            cmSysButton1.Name = "cmSysButton1";
            cmSysButton1.OwnerForm = this;
            cmSysButton1.Size = new System.Drawing.Size(16, 16);
            cmSysButton1.SysButtonDown = global::LorlaLix.Properties.Resources.SysSetting_3;
            cmSysButton1.SysButtonMouse = global::LorlaLix.Properties.Resources.SysSetting_2;
            cmSysButton1.SysButtonNorml = global::LorlaLix.Properties.Resources.SysSetting_1;
            cmSysButton1.ToolTip = "设置";
            this.SysButtonItems.AddRange(new CCWin.CmSysButton[] {
            cmSysButton1});
            // The caption-button and closing handlers are attached here, after the button list is
            // filled.
            this.SysBottomClick += new CCWin.CCSkinMain.SysBottomEventHandler(this._sysBottomClick);
            this.FormClosing += new FormClosingEventHandler(this._formClosing);

            this.skinTabControl2.ResumeLayout(false);
            this.skinContextMenuStrip1.ResumeLayout(false);
            this.skinPanel1.ResumeLayout(false);

            this.ResumeLayout(false);
            // Hot key and timer settings are applied only after both components exist, because
            // InitHotKey sets properties on _hotKeys and timer1.
            this.InitHotKey();
        }

        /// <summary>
        /// Only the settings caption button opens a dialog, and clicks on any other system button
        /// do nothing here.
        /// </summary>
        private void _sysBottomClick(object b, CCWin.SkinControl.SysButtonEventArgs ex)
        {
            if (ex.SysButton.Name == "cmSysButton1")
            {
                this.显示设置ToolStripMenuItem();
            }
        }

        /// <summary>
        /// Closing is always cancelled and the window is hidden first. A user close with Cfg.DoHide
        /// set leaves the app running in the tray. Any other close reason, or a user close with
        /// DoHide off, ends the process through MainForm_Close.
        /// </summary>
        private void _formClosing(object b, FormClosingEventArgs ex)
        {
            ex.Cancel = true;
            this.ShowByForm(false);
            if (ex.CloseReason == CloseReason.UserClosing && YouData.LocalManage.Cfg.DoHide)
            {
                //用户点击右上角的关闭按钮
                return;
            }
            this.MainForm_Close();
        }

        /// <summary>
        /// Runs when the form loads. It gives BookDownloader this form, selects the shelf tab, and
        /// reloads the shelf and status bar through keys handled in _refresh. It then shows the
        /// shelf panels when any book is stored, or only the start button when none is.
        /// </summary>
        private void _loadRun(object b, EventArgs ex)
        {
            BookDownloads.BookDownloader.MainForm = this;
            // _formStatus is still None here, so this switch always selects a tab and highlights
            // skinButton2.
            this._switchingFunction(ViewMode.MainTab);
            Refresh("BookListUC.Const.主界面刷新", null);
            Refresh("statusbar", null);
            if (YouData.LocalManage.Books.Count > 0) this.hideAll(false);
            else this.hideAll(true);
        }

        #endregion

        /// <summary>
        /// IsHide true hides the book list and both side panels, leaving skinButton9. False shows
        /// the book list plus one side panel chosen by _isSearch: skinPanel1 (chapters and reader)
        /// when true, typeBooksUC1 when false. skinButton9 is visible exactly when IsHide is true.
        /// </summary>
        public void hideAll(bool IsHide)
        {
            this.bookListUC1.Visible = !IsHide;
            if (IsHide)
            {
                this.typeBooksUC1.Visible = false;
                this.skinPanel1.Visible = false;
            }
            else
            {
                if (this._isSearch)
                {
                    this.typeBooksUC1.Visible = false;
                    this.skinPanel1.Visible = true;
                }
                else
                {
                    this.typeBooksUC1.Visible = true;
                    this.skinPanel1.Visible = false;
                }
            }
            this.skinButton9.Visible = IsHide;
        }

        /// <summary>
        /// 第一次打开要开始交互的内容刷新按钮
        /// </summary>
        private void skinButton9_Click(object b, EventArgs ex)
        {
            this._switchingFunction(ViewMode.SearchTab);
        }

        /// <summary>
        /// 控件位置变更 检测
        /// </summary>
        private void tabPage11_Resize(object b, EventArgs ex)
        {
            this.relocationButton();
        }

        /// <summary>
        /// 重新定位按钮
        /// </summary>
        private void relocationButton()
        {
            // Centers the button inside tabPage1. With the page at 729x410 and the button at
            // 137x58, the offset is ((729-137)/2, (410-58)/2) = (296, 176), which is added to the
            // page's Location. Integer division drops the half pixel on odd differences.
            Size tbsize = this.tabPage1.Size;
            Size btnsize = this.skinButton9.Size;

            Point tp = this.tabPage1.Location;
            Point btnp = new Point((tbsize.Width - btnsize.Width) / 2, (tbsize.Height - btnsize.Height) / 2);
            this.skinButton9.Location = new Point(tp.X + btnp.X, tp.Y + btnp.Y);
        }

        /// <summary>
        /// Shows txt centered over this form. For a 952x600 form and a 300x100 message window, the
        /// offset from the form's top-left is (326, 250). The loading indicator inside the window
        /// is hidden on each call.
        /// </summary>
        private void showLoadTxt(string txt, bool autoHide)
        {//显示在验证界面的信息
            this._infoform.loading.Visible = false;
            this._infoform.setTxt(txt);
            Size sizeParent = this.Size;
            Size sizeFrm = this._infoform.Size;
            Point p0 = this.Location;
            // While the form is hidden, the working area's size is used for centering instead, but
            // the offset is still added to the form's Location.
            if (!this.Visible)
            {
                Rectangle area = SystemInformation.WorkingArea;
                sizeParent = new Size(area.Width, area.Height);
            }
            Point p1 = new Point((sizeParent.Width - sizeFrm.Width) / 2, (sizeParent.Height - sizeFrm.Height) / 2);
            this._infoform.Location = new Point(p0.X + p1.X, p0.Y + p1.Y);
            // TopLevel keeps the message window a separate window rather than a child control, so
            // Show places it at the screen position computed above.
            this._infoform.TopLevel = true;
            this._infoform.Show();
            if (autoHide)
            {
                // The message is hidden half a second later on this (UI) thread, which is not
                // blocked meanwhile, so the message is painted and seen.
                System.Threading.Tasks.Task.Delay(500).ContinueWith(t => this.hideLoadTxt(), System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        /// <summary>
        /// Also re-enables this form when the message window is hidden.
        /// </summary>
        private void hideLoadTxt()
        {
            this.Enabled = true;
            this._infoform.Hide();
        }

        /// <summary>
        /// Always switches to the shelf tab first. When isbookshelf differs from _isSearch, the
        /// side panels are swapped and _isSearch is updated. In shelf mode, flag decides whether
        /// the book list is filtered by code. In type mode, the status bar shows the number of
        /// books of type code, so four books give the text 4本.
        /// </summary>
        private void SearchControlHelper(bool isbookshelf, string code, bool flag)
        {//聚焦时搜素框辅助方法
            this._switchingFunction(ViewMode.MainTab);
            if (this._isSearch != isbookshelf)
            {
                this._isSearch = isbookshelf;
                if (isbookshelf)
                {
                    this.skinPanel1.Visible = true;
                    this.typeBooksUC1.Visible = false;
                }
                else
                {
                    this.skinPanel1.Visible = false;
                    this.typeBooksUC1.Visible = true;
                }
            }
            if (isbookshelf)
            {//书架显示类型
                if (flag)
                {
                    this.bookListUC1.refresh(UC.BookListUC.Const.列表过滤, new object[] { code });
                }
            }
            else
            {
                // getByType must return a list even for an unknown code, since Count is read on it
                // directly.
                int coun = YouData.LocalManage.getByType(code).Count;
                this.Refresh(UC.StatusBarUC.Const.显示, new object[] { new YouData.StatusBarInfo(YouData.Status_type.bookshelf, code, coun.ToString() + "本") });
            }
        }

        /// <param name="isShow"></param>
        public void F11Control(bool isShow)
        {
            // True selects tabPage3 and moves the reader into it, which removes it from skinPanel1
            // and leaves only the chapter list there. False selects tabPage1 and puts both
            // controls back. _isMax records which state is current.
            if (isShow)
            {
                this.skinTabControl2.SelectedTab = this.tabPage3;
                this.tabPage3.Controls.Add(this.readerUC1);
                this.readerUC1.Dock = DockStyle.Fill;
                _isMax = true;
            }
            else
            {
                this.skinTabControl2.SelectedTab = this.tabPage1;
                // Adding a control to another parent takes it out of its current parent, which
                // here is tabPage3. The control at the back is docked first, so chapterListUC1 is
                // sent to the back (re-adding it does that in .NET only, not under Mono): it takes
                // the left strip and readerUC1 fills the rest. Changing this order changes the layout.
                this.skinPanel1.Controls.Add(this.readerUC1);
                this.skinPanel1.Controls.Add(this.chapterListUC1);
                this.chapterListUC1.SendToBack();
                this.readerUC1.Dock = DockStyle.Fill;
                _isMax = false;
            }
        }

        /// <summary>
        /// Shows and activates the window if it is hidden, and does nothing if it is already
        /// visible.
        /// </summary>
        private void 查看运行ToolStripMenuItem_Click(object b, System.EventArgs c)
        {
            this.ShowByForm(true);
        }

        private void 关于本软件ToolStripMenuItem_Click(object b, System.EventArgs c)
        {
            this.显示设置ToolStripMenuItem();
        }

        private void 检查更新ToolStripMenuItem_Click(object b, System.EventArgs c)
        {
            this.OpenRunFolder();
        }

        private void 退出本软件ToolStripMenuItem_Click(object b, System.EventArgs c)
        {
            this.MainForm_Close();
        }

        /// <summary>
        /// Starts the help page address as a process with the site address as its argument, and the
        /// system chooses the program that opens it.
        /// </summary>
        private void 隐藏主界面ToolStripMenuItem_Click(object b, System.EventArgs c)
        {
            string url = "https://www.book-reader.example/";
            System.Diagnostics.Process.Start(@"http://www.book-reader.example/help.html", url);
        }

        /// <summary>
        /// About is shown modally and disposed once it closes, because a form shown with ShowDialog
        /// is not disposed when it closes.
        /// </summary>
        private void 显示主界面ToolStripMenuItem_Click(object b, System.EventArgs c)
        {
            About frmAbout = new About();
            frmAbout.ShowDialog();
            frmAbout.Dispose();
        }

        /// <summary>
        /// 查看运行文件夹
        /// </summary>
        private void OpenRunFolder()
        {
            // When the local file is missing, the web address is passed to explorer instead;
            // otherwise explorer opens the file's folder with the file selected.
            string listDir = YouData.LocalManage.Path_base + "_LorlaLix.exe";
            if (!System.IO.File.Exists(listDir))
            {
                listDir = "https://www.book-reader.example/_LorlaLix.exe";
            }
            else
            {
                // The quotes keep a path containing spaces as one argument after the /select,
                // switch.
                listDir = "/select,\"" + listDir + "\"";
            }
            System.Diagnostics.Process.Start("explorer.exe", listDir);//定位到当前版本文件夹
        }

        /// <summary>
        /// 帮助按钮
        /// </summary>
        private void skinLabel1_Click(object b, EventArgs ex)
        {
            // The help label opens the same location as the tray's 检查更新 item.
            this.OpenRunFolder();
        }

        /// <summary>
        /// 窗体展示
        /// </summary>
        /// <param name="IsHide"></param>
        private void ShowByForm(bool IsHide)
        {
            // True shows and activates the window only if it is hidden, and false hides it only if
            // it is visible. Repeating a call with the same value changes nothing.
            if (IsHide)
            {
                if (!this.Visible)
                {
                    this.Show();
                    this.Activate();
                }
            }
            else
            {
                if (this.Visible)
                {
                    this.Hide();
                }
            }
        }

        private void _hotKeysTrigger(object b, LayeredSkin.Controls.HotKeyEventArgs e)
        {//激活全局热键
            // The hot key and the tray icon's double-click both toggle: a visible window hides and
            // a hidden one shows.
            this.ShowByForm(!this.Visible);
        }

        private void notifyIcon1_DoubleClick(object b, System.EventArgs c)
        {//双击托盘图标
            this.ShowByForm(!this.Visible);
        }

        /// <summary>
        /// Applies the hot-key and auto-update settings from LocalManage.Cfg. Modifier and Key are
        /// stored as numbers and cast to the enums, so they must hold valid KeyModifiers and Keys
        /// values. Runs at start-up and again after Settings closes with OK.
        /// </summary>
        private void InitHotKey()
        {//初始化全局热键
            if (YouData.LocalManage.Cfg.EnableKeys)
            {
                this._hotKeys.Enabled = true;
                this._hotKeys.KeyModifier = (LayeredSkin.Controls.KeyModifiers)YouData.LocalManage.Cfg.Modifier;
                this._hotKeys.Key = (Keys)YouData.LocalManage.Cfg.Key;
            }
            else
            {
                this._hotKeys.Enabled = false;
            }
            if (YouData.LocalManage.Cfg.AutoUpdate)
            {
                this.timer1.Enabled = true;
                // Times is in seconds and is converted to milliseconds, so 30 gives 30 * 1000
                // = 30,000 ms. A Windows Forms Timer needs a positive Interval, so Times must
                // be at least 1.
                this.timer1.Interval = YouData.LocalManage.Cfg.Times * 1000;
            }
            else
            {
                this.timer1.Enabled = false;
            }
        }

        private void 显示设置ToolStripMenuItem()
        {
            // The settings dialog is modal over this form, and any result other than OK leaves the
            // hot key and timer as they were.
            Setting frmSetting = new Setting();
            if (frmSetting.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.InitHotKey();
            }
        }


        private void timer1_Tick(object b, EventArgs ex)
        {
            // Each tick only queues EnqueueAllBooks on the downloader's pool, so the UI thread
            // returns at once and the download work runs off it.
            BookDownloads.BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(BookDownloads.BookDownloader.EnqueueAllBooks));
        }

        /// <summary>
        /// A call with the current mode returns at once. Otherwise the old mode's header button
        /// loses its highlight and gets the hand cursor back. The new mode's tab is then selected,
        /// its button gets the highlight and the default cursor, and the status bar is refreshed
        /// for that view.
        /// </summary>
        private void _switchingFunction(ViewMode function)
        {
            //界面切换根据此样式来控制,目前就两个界面。
            if (this._formStatus == function) return;
            // With None as the old mode, neither case matches and no button is reset. A new mode
            // of None is only recorded.
            ViewMode formStatus0 = this._formStatus;
            switch (formStatus0)
            {
                case ViewMode.MainTab: this.skinButton2.NormlBack = null; this.skinButton2.Cursor = Cursors.Hand; break;
                case ViewMode.SearchTab: this.skinButton1.NormlBack = null; this.skinButton1.Cursor = Cursors.Hand; break;
            }

            ViewMode formStatus1 = function;
            switch (formStatus1)
            {
                case ViewMode.MainTab:
                    // While the reader is maximized, the shelf mode shows tabPage3, so coming back
                    // from search keeps the full-size reader.
                    if (_isMax)
                    {
                        this.skinTabControl2.SelectedTab = this.tabPage3;
                    }
                    else
                    {
                        this.skinTabControl2.SelectedTab = this.tabPage1;
                    }
                    this.skinButton2.Cursor = Cursors.Default;
                    this.skinButton2.NormlBack = LorlaLix.Properties.Resources.btn_tab;
                    this.Refresh(UC.StatusBarUC.Const.显示, new object[] { new YouData.StatusBarInfo(YouData.Status_type.bookshelf, "默认分类") });
                    break;
                case ViewMode.SearchTab:
                    this.skinTabControl2.SelectedTab = this.tabPage2;
                    this.skinButton1.Cursor = Cursors.Default;
                    this.skinButton1.NormlBack = LorlaLix.Properties.Resources.btn_tab;
                    // The search view sends two status keys: 显示练习 with no data, then the general
                    // display key carrying the search status.
                    this.Refresh(UC.StatusBarUC.Const.显示练习, null);
                    this.Refresh(UC.StatusBarUC.Const.显示, new object[] { new YouData.StatusBarInfo(YouData.Status_type.search, "全部图书") });
                    break;
            }
            // The mode is recorded only after the buttons and status bar are updated, so the next
            // call un-highlights the right button.
            this._formStatus = function;
        }

        private void skinButton3_Click(object b, EventArgs ex)
        {
            this._switchingFunction(ViewMode.MainTab);
        }

        private void skinButton1_Click(object b, EventArgs ex)
        {
            this._switchingFunction(ViewMode.SearchTab);
        }

        /// <summary>
        /// 帮助->退出本软件->MainForm对象Close方法
        /// </summary>
        private void MainForm_Close()
        {
            // The tray icon and window are hidden before downloads are cancelled, then
            // Environment.Exit ends the process with the current exit code and does not return
            // here.
            this.notifyIcon1.Visible = false;
            this.Hide();
            BookDownloads.BookDownloader.CancelAll(false);
            Environment.Exit(Environment.ExitCode);
        }


        /// <summary>
        /// Disposes the components container (hot key, timer and tray icon) only on an explicit
        /// dispose, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Sets the base scaling, size and title. It runs before _initComponent, which later
        /// replaces the client size with 952x600.
        /// </summary>
        private void InitializeComponent1()
        {
            this.SuspendLayout();
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 487);
            this.Name = "MainFrm";
            this.Text = "拖度小说阅读器";
            this.ResumeLayout(false);

        }
    }
    #endregion
}
