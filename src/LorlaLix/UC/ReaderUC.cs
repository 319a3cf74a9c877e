/*
 * Shows one book chapter inside an embedded WebBrowser whose page comes from a resource, with this
 * control set as the page's ObjectForScripting so the page script can call its public methods. A
 * "read" refresh passes the book key and chapter id to refreshRead, which takes the text from
 * local storage or downloads it, reports to the host form through main.Refresh, and hands title,
 * text and a last-chapter flag to the page through refreshWebContent. Chapter buttons, arrow keys
 * and script calls go through gotopage, which moves the book's read position and re-enters
 * refreshRead. Theme and font changes write LocalManage.Cfg, save it, then re-mark the menu items
 * and restyle the page. CMD, BookKey and objs hold the current chapter between calls, and init has
 * to run first because it loads the page that every script call targets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using YouData;
using System.Drawing;
using System.IO;
using Amib.Threading;

namespace LorlaLix.UC
{
    /// <summary>
    /// 一个简洁的web阅读页面
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ReaderUC : BasicUC
    {
        #region 变量/构造函数

        /// <summary>
        /// Id of the chapter on screen; empty until refreshRead first accepts a chapter, which is
        /// how that method decides to subscribe DocumentCompleted once.
        /// </summary>
        public string CMD;
        /// <summary>
        /// Key of the book on screen, passed to LocalManage.getByMd and to chapter loading; set
        /// together with CMD.
        /// </summary>
        public string BookKey;
        /// <summary>
        /// Last title, text and is-last-chapter flag sent to the page; kept so
        /// webBrowser_DocumentCompleted can send them again after the page finishes loading.
        /// </summary>
        object[] objs;//用来初始过关界面信息
        /// <summary>
        /// Background colours indexed by the Theme number 0 to 5, each six hex digits in RRGGBB
        /// order as parsed in init.
        /// </summary>
        string[] ColorArray;//用来保存调色板

        public static class Const
        {
            public const string 刷新 = Utils.EventFrmMainSwitch;
        }

        /// <summary>
        /// Builds the designer controls, then the palette; refresh does nothing while main is
        /// unset, so the host must use the other constructor or set main.
        /// </summary>
        public ReaderUC()
        {
            InitializeComponent();
            ColorArray = new string[] { "FFFFFF", "F5EDDC", "E3EDCD", "DCE2F1", "F3E1E6", "2B2B2B" };
        }

        /// <summary>
        /// main is the target of every status, tip and frame message this control sends.
        /// </summary>
        public ReaderUC(BasicFrm frm) : this()
        {
            main = frm;
        }

        #endregion

        #region 外调方法

        /// <summary>
        /// 刷新控件外观
        /// </summary>
        /// <param name="data"></param>
        public override void refresh(string key, params object[] data)
        {
            // Without a key or a host form nothing is done, since refreshRead reports back through
            // main.
            if (string.IsNullOrEmpty(key)) { return; }
            if (null == main) { return; }

            //刷新章节
            if (key == "read")
            {
                // data must hold the book key, the chapter id and a boxed bool force flag; fewer
                // items are ignored, and a non-bool third item makes the cast throw.
                if (null != data && data.Length > 2)
                {
                    refreshRead(data[0].ToString(), data[1].ToString(), (bool)data[2]);
                }
            }
        }

        #endregion

        #region 界面加载关闭

        /// <summary>
        /// 界面初始化
        /// </summary>
        public void init()
        {
            // The page is loaded from the embedded read resource as UTF-8, and setting
            // ObjectForScripting next lets its script call setBg, gotopage, fontDX and the get
            // methods on this instance.
            webBrowser.DocumentStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Properties.Resources.read));
            webBrowser.ObjectForScripting = this;
            // The Tag string is the screen-mode state: "hide show" means normal mode, "show hide"
            // means full screen; toggleFrame and changeFrame read it.
            btnFull.Tag = "hide show";
            btnFull.DownBack = btnFull.MouseBack = Properties.Resources.Frame_Show_2;
            btnFull.NormlBack = Properties.Resources.Frame_Show_1;
            tt.SetToolTip(btnFull, "正常模式");
            int key = 0; 
            // A bad Theme string makes Int32.Parse throw. The finally block only clamps the key,
            // so the exception still leaves init. A parsed value above 5 becomes 5, and a value
            // below 0 becomes 0.
            try { key = Int32.Parse(LocalManage.Cfg.Theme); }
            finally {
                if (key > 5) { key = 5; }
                if (key < 0) { key = 0; }
            }
            
            //背景
            if (ColorArray[key].Length == 6)
            {
                // Each pair of hex digits becomes one channel, e.g. "2B2B2B" gives r = g = b = 43.
                int r = Convert.ToInt32(ColorArray[key].Substring(0, 2), 16);
                int g = Convert.ToInt32(ColorArray[key].Substring(2, 2), 16);
                int b = Convert.ToInt32(ColorArray[key].Substring(4, 2), 16);
                this.panel.BackColor = this.BackColor = Color.FromArgb(r, g, b);
            }

            //刷新菜单选中状态
            refreshContextMenuStips();
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 简洁的显示章节内容
        /// </summary>
        private void refreshRead(string md, string cmd, bool isforce)
        {
            // Captured before CMD is overwritten below; true only while no chapter has been
            // accepted yet, which decides the one-time DocumentCompleted subscription.
            bool isnull = String.IsNullOrEmpty(CMD);
            // The spinner is hidden and the reload button shown on every call, including the early
            // returns, so a finished reload always restores the button.
            progressIndicator.Visible = false;
            btnReload.Visible = true;

            //数据不能为空，编号不能相同
            if (string.IsNullOrEmpty(md) || string.IsNullOrEmpty(cmd)) { webFocus(); return; }
            // The same chapter is not redrawn unless forced; the reload path passes true so
            // freshly fetched text for the current chapter is shown.
            if (cmd == CMD && !isforce) { webFocus(); return; }
            CMD = cmd;
            BookKey = md;

            // Both lookups must succeed; a missing book or chapter returns with CMD and BookKey
            // already updated.
            Book b = LocalManage.getByMd(BookKey);
            Chapter c = null == b ? null : b.FindChapter(CMD);

            //章节必须有
            if (null == b || null == c) { webFocus(); return; }

            //隐藏滚动条
            webBrowser.Document.InvokeScript("unscroll");

            //读取本地的章节内容
            string conetnt = "";
            string title = c.Title;
            bool isnext = false;
            // Local text is tried first; non-empty text counts as already downloaded.
            conetnt = c.LoadContent(BookKey);
            if (!String.IsNullOrEmpty(conetnt))
            {
                //为这一章设置最后下载的时间
                if (c.DownTicks <= 0)
                {
                    // The first time this chapter's text is seen, the download time is stamped and
                    // the chapter list is saved on the downloader's thread pool instead of the UI
                    // thread.
                    c.DownTicks = DateTime.Now.Ticks;
                    SmartThreadPool p = BookDownloads.BookDownloader.threadPool;
                    p.QueueWorkItem((bb) => { bb.SaveChapterList(); }, b);
                }
            }
            else
            {
                //本地没有内容,下载本章
                string text = BookDownloads.BookDownloader.DownloadChapterText(new ChapterDownObject()
                {
                    book = b,
                    ChapterList = new List<Chapter>() { c },
                    Direction = Enum_Direction.none,
                    MD = BookKey,
                });
                // On a successful download isnext is set, which later queues a host refresh for
                // the following chapters.
                if (!String.IsNullOrEmpty(text))
                {
                    conetnt = text;
                    //为这一章设置最后下载的时间
                    c.DownTicks = DateTime.Now.Ticks;
                    SmartThreadPool p = BookDownloads.BookDownloader.threadPool;
                    p.QueueWorkItem((bb) => { bb.SaveChapterList(); }, b);
                    isnext = true;
                }
                else
                {
                    // Shown in place of text when neither local nor downloaded content exists.
                    conetnt = "[执行此操作请先下载本书]";
                }
            }

            //重设当前章节未读数字
            int t = b.ChapterNum - b.lastReadOffSet;
            // Unread count is ChapterNum minus lastReadOffSet, e.g. 120 - 100 = 20 shows "20章"; a
            // read position beyond the count gives 0.
            if (t < 0) { t = 0; }
            this.main.Refresh("book", new object[] { new StatusBarInfo(Status_type.read, "[正在阅读]" + b.Title + "::" + c.Title, t.ToString() + "章") });


            //刷新章节内容 和 纲要
            objs = new object[] { title, conetnt, b.ChapterNum == c.Offset };
            // The third item of objs is true only when this chapter's Offset equals ChapterNum,
            // i.e. it is the last chapter.
            refreshWebContent();

            //加载章节完成事件
            if (isnull)
            {
                // DocumentCompleted repaints from objs, so the content still appears if the page
                // finishes loading after this call.
                this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
            }

            //假如本章是刚下载的,那么异步加载后续的章节
            if (isnext)
            {
                SmartThreadPool p = BookDownloads.BookDownloader.threadPool;
                // The host gets a "read" refresh from a pool thread with the book's MD and two
                // text arguments; what it does with them is up to main.
                p.QueueWorkItem((md2) =>
                {
                    this.main.Refresh("read", md2, "网页加载完成", "加载后续10章内容");
                }, b.MD);
            }

            webFocus();
        }

        /// <summary>
        /// 将焦点定位到控件内部
        /// </summary>
        public void webFocus()
        {
            // Both the WinForms control and the page take focus so key presses reach
            // ReaderUC_previewkeydown.
            this.webBrowser.Focus();
            this.webBrowser.Document.InvokeScript("setFocus");
        }

        /// <summary>
        /// 刷新章节内容
        /// </summary>
        private void refreshWebContent()
        {
            // Size and style go first so the page lays out the new text with the current width
            // tier and font settings.
            resizeBrowser();
            refreshBodyStyle();
            webBrowser.Document.InvokeScript("refreshWebContent", objs);
        }

        /// <summary>
        /// 调整字体的样式
        /// </summary>
        private void refreshBodyStyle()
        {
            // The page receives one comma-joined string in the order theme, font family, font
            // size, line height, e.g. "2,Serif,18," followed by the line height.
            string body = LocalManage.Cfg.Theme + "," + LocalManage.Cfg.Fontfamily + "," + LocalManage.Cfg.Fontsize + "," + LocalManage.Cfg.Lineheight;
            object[] objs = new object[] { body };
            webBrowser.Document.InvokeScript("refreshBodyStyle", objs);
        }

        #endregion

        #region 阅读框架


        /// <summary>
        /// 设置 背景颜色需要和原本的颜色相同
        /// </summary>
        /// <param name="col">背景颜色</param>
        public void setBg(string col)
        {
            // Only six-character strings are applied; other lengths are ignored and non-hex
            // characters make Convert.ToInt32 throw. The colour also goes to the host as
            // "changeBackCol".
            if (col.Length == 6)
            {
                int r = Convert.ToInt32(col.Substring(0, 2), 16);  //将RGB的十六进制转成十进制
                int g = Convert.ToInt32(col.Substring(2, 2), 16);
                int b = Convert.ToInt32(col.Substring(4, 2), 16);
                Color c = Color.FromArgb(r, g, b);
                this.panel.BackColor = this.BackColor = c;
                main.Refresh("changeBackCol", new object[] { c });
            }
        }

        /// <summary>
        /// This and the following get methods are reached by the page script through
        /// ObjectForScripting and only read settings or the browser height.
        /// </summary>
        public int getSpeed()
        {
            return LocalManage.Cfg.Speed;
        }

        public int getWebHeight()
        {
            return webBrowser.Height;
        }

        public bool getKeyAP()
        {
            return LocalManage.Cfg.KeyPress;
        }

        public bool getScrollAP()
        {
            return LocalManage.Cfg.AutoScroll;
        }

        /// <summary>
        /// 跳转章节
        /// </summary>
        /// <param name="i"></param>
        public void gotopage(string i)
        {
            // "l" and "r" move one chapter relative to the chapter in CMD; any other string
            // changes nothing.
            Book b = LocalManage.getByMd(BookKey);
            Chapter c = null == b ? null : b.FindChapter(CMD);
            if (null == b || null == c) { return; }

            //第一个未删除的章节
            int first = b.ChapterList.FindIndex(x => !x.IsDel) + 1;
            if (first < 1)
            {
                first = 1;
            }
            else if (first > b.ChapterNum)
            {
                first = b.ChapterNum;
            }

            if (i == "l")
            {
                if (c.Offset == first)
                {
                    main.Refresh("tip", new object[] { "已经是第一章了" });
                    return;
                }
                // Offsets are 1-based and the list is 0-based, so Offset - 2 is the previous
                // chapter: Offset 5 reads index 3, which is chapter 4.
                Chapter prev = b.ChapterList[c.Offset - 2];
                // Read time and position are recorded before the redraw so the unread count in
                // refreshRead uses the new offset.
                b.lastReadTicks = prev.ReadTicks = DateTime.Now.Ticks;
                b.lastReadOffSet = prev.Offset;
                refreshRead(BookKey, prev.CMD, false);
                main.Refresh("readChange", new object[] { b.MD, "上一章" });
                return;
            }

            if (i == "r")
            {
                if (c.Offset == b.ChapterNum)
                {
                    main.Refresh("tip", new object[] { "已经是最后一章了" });
                    // At the last chapter the control also returns to normal mode.
                    changeFrame(true);
                    return;
                }
                // Index Offset is the next chapter: Offset 5 reads index 5, which is chapter 6.
                Chapter next = b.ChapterList[c.Offset];
                b.lastReadTicks = next.ReadTicks = DateTime.Now.Ticks;
                b.lastReadOffSet = next.Offset;
                refreshRead(BookKey, next.CMD, false);
                main.Refresh("readChange", new object[] { b.MD, "下一章" });
            }
        }

        /// <summary>
        /// Wired to panel.Resize in InitializeComponent, not to the control's own Resize.
        /// </summary>
        private void ReaderUC_Resize(object send, EventArgs e)
        {
            resizeBrowser();
        }

        private void resizeBrowser()
        {
            //假如panel控件实际上是没有实际加载的
            if (panel.Width == 0 || panel.Height == 0)
            {
                // A zero-size panel means layout has not happened yet, so no sizing or script call
                // is made.
                return;
            }

            //根据面板自动调整浏览器尺寸
            webBrowser.Width = panel.Width + 3;
            // The browser is made 3 px wider and 4 px taller than the panel and shifted 2 px up
            // and left, so its edges sit just outside the panel.
            webBrowser.Height = panel.Height + 4;
            webBrowser.Left = -2;
            webBrowser.Top = -2;

            //根据尺寸调整视觉宽度
            int w = 960;
            // The page gets a reading width from four tiers: up to 640 gives 320, up to 960 gives
            // 640, up to 1440 gives 960, wider gives 1280; e.g. an 800 px panel yields 640.
            if (panel.Width <= 640)
            {
                w = 320;
            }
            else if (panel.Width <= 960)
            {
                w = 640;
            }
            else if (panel.Width <= 1440)
            {
                w = 960;
            }
            else
            {
                w = 1280;
            }
            object[] objs = new object[] { w };

            // Resize can fire before the page exists, hence the Document check.
            if (webBrowser.Document != null)
            {
                webBrowser.Document.InvokeScript("resizeForm", objs);
            }
        }

        /// <summary>
        /// Time of the last handled key, compared with the next key to drop repeats.
        /// </summary>
        DateTime dt;

        /// <summary>
        /// Key value of the last handled key, paired with dt.
        /// </summary>
        int vaule;

        /// <summary>
        /// 快捷键切换头部或者切换章节
        /// </summary>
        private void ReaderUC_previewkeydown(object send, PreviewKeyDownEventArgs e)
        {
            //防止连续多按造成的假死现象
            DateTime dt2 = DateTime.Now;
            TimeSpan ts = dt2 - dt;
            int i = e.KeyValue;
            // A key is handled when at least 100 ms have passed or it differs from the last one,
            // so the same key within 100 ms is dropped; dt starts at DateTime.MinValue, so the
            // first press always passes.
            if (ts.Hours != 0 || ts.Minutes != 0 || ts.Seconds != 0 || ts.Milliseconds >= 100 || i != vaule)
            {
                vaule = e.KeyValue;
                dt = dt2;

                switch (e.KeyCode)
                {
                    case Keys.Left://左键上一章
                        {
                            gotopage("l");
                            break;
                        }
                    case Keys.Escape:
                        {
                            changeFrame(true);
                            break;
                        }
                    case Keys.Up:
                        {
                            break;
                        }
                    case Keys.Right://右键下一章
                        {
                            gotopage("r");
                            break;
                        }
                    case Keys.F5:
                        {
                            // F5 runs the same path as the reload button; the handler does not use
                            // its arguments.
                            btnReload_Click(null, null);
                            break;
                        }
                }

                //+加大 -减小
                switch (e.KeyValue)
                {
                    // Both switches run for one key, and each sign is accepted from the numeric
                    // pad and the main keyboard code.
                    case 107:// + 加大字体
                    case 187:
                        {
                            fontDX("+");
                            break;
                        }
                    case 109: // - 减小字体
                    case 189:
                        {
                            fontDX("-");
                            break;
                        }
                    case 122://F11切换全屏
                        {
                            toggleFrame();
                            break;
                        }
                }
                
                
            }
            // Focus is returned to the page after every key, handled or dropped.
            webBrowser.Document.InvokeScript("setFocus");
            
        }

        /// <summary>
        /// web控件全部加载完成会调用这个方法，对章节，简介进行填充
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Nothing is sent until refreshRead has set objs, so a load of the empty page does
            // nothing.
            if (this.objs != null)
            {
                refreshWebContent();
            }
        }

        /// <summary>
        /// 在全屏模式和正常模式之间切换
        /// </summary>
        private void toggleFrame()
        {
            // Any Tag text other than the two states leaves the mode unchanged.
            if (btnFull.Tag.ToString() == "hide show")
            {
                changeFrame(false);
            }
            else if (btnFull.Tag.ToString() == "show hide")
            {
                changeFrame(true);
            }
        }

        /// <summary>
        /// 切换到全屏模式或正常模式
        /// </summary>
        private void changeFrame(bool isNormal)
        {
            // Each branch acts only when the Tag shows the other mode, so repeated requests for
            // the same mode send nothing to main; the host receives "changeFormBorder" with true
            // for full screen and false for normal.
            if (!isNormal)
            {
                if (btnFull.Tag.ToString() != "show hide")
                {
                    btnFull.Tag = "show hide";
                    btnFull.DownBack = btnFull.MouseBack = Properties.Resources.Frame_Hide_2;
                    btnFull.NormlBack = Properties.Resources.Frame_Hide_1;
                    tt.SetToolTip(btnFull, "全屏模式");
                    main.Refresh("changeFormBorder", new object[] { !isNormal });
                }
            }
            else
            {
                if (btnFull.Tag.ToString() != "hide show")
                {

                    btnFull.Tag = "hide show";
                    btnFull.DownBack = btnFull.MouseBack = Properties.Resources.Frame_Show_2;
                    btnFull.NormlBack = Properties.Resources.Frame_Show_1;
                    tt.SetToolTip(btnFull, "正常模式");
                    main.Refresh("changeFormBorder", new object[] { !isNormal });
                }
            }
        }

        /// <summary>
        /// 全屏按钮
        /// </summary>
        private void btnFull_Click(object send, EventArgs e)
        {
            toggleFrame();
        }

        /// <summary>
        /// 上一章
        /// </summary>
        private void btnPrevPage_Click(object send, EventArgs e)
        {
            gotopage("l");
        }

        /// <summary>
        /// 下一章
        /// </summary>
        private void btnNextPage_Click(object send, EventArgs e)
        {
            gotopage("r");
        }

        #endregion

        #region 右键菜单

        /// <summary>
        /// 菜单选中
        /// </summary>
        private void refreshContextMenuStips()
        {
            //主题
            this.color00.Text = this.color00.Text.Replace("√", "");
            this.color01.Text = this.color01.Text.Replace("√", "");
            this.color02.Text = this.color02.Text.Replace("√", "");
            this.color03.Text = this.color03.Text.Replace("√", "");
            this.color04.Text = this.color04.Text.Replace("√", "");
            this.color05.Text = this.color05.Text.Replace("√", "");
            // Every theme item first loses its check mark, then only the item matching Theme gets
            // one; a value outside "0" to "5" leaves none marked.
            switch (LocalManage.Cfg.Theme)
            {
                case "0": this.color00.Text += "√"; break;
                case "1": this.color01.Text += "√"; break;
                case "2": this.color02.Text += "√"; break;
                case "3": this.color03.Text += "√"; break;
                case "4": this.color04.Text += "√"; break;
                case "5": this.color05.Text += "√"; break;
                default: break;
            }

            //字体
            this.font1.Text = this.font1.Text.Replace("√", "");
            this.font2.Text = this.font2.Text.Replace("√", "");
            this.font4.Text = this.font4.Text.Replace("√", "");
            this.font3.Text = this.font3.Text.Replace("√", "");
            // "Song" and "SongTi" both mark font3; other family strings mark nothing.
            switch (LocalManage.Cfg.Fontfamily)
            {
                case "Serif": this.font1.Text += "√"; break;
                case "SansSerif": this.font2.Text += "√"; break;
                case "MingTi": this.font4.Text += "√"; break;
                case "Song": this.font3.Text += "√"; break;
                case "SongTi": this.font3.Text += "√"; break;
                default: break;
            }
        }

        /// <summary>
        /// 调色板配色
        /// </summary>
        private void btnSetColorList_Click(object send, EventArgs e)
        {
            // The palette menu opens at btnFullUCU, 160 px left of that button's right edge and 10
            // px up.
            this.ColorList.Show(this.btnFullUCU, new Point(this.btnFullUCU.Size.Width - 160, -10));
        }

        private void btnYesilUCU_Click(object send, EventArgs e)
        {
            // Each palette handler stores its theme number as text, saves the settings, then
            // re-marks the menus and restyles the page; the control's own background is set only
            // in init or setBg.
            LocalManage.Cfg.Theme = "0";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnCekmeceUCU_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Theme = "1";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnDerUCU_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Theme = "2";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnGunesUCU_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Theme = "3";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnAyUCU_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Theme = "4";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnGeceUCU_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Theme = "5";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        /// <summary>
        /// 字体增减
        /// </summary>
        public void fontDX(string dx)
        {
            // Sizes move in steps of 2: lowering happens only above 14 and raising only below 30,
            // e.g. 28 with "+" gives 30 and a further "+" stays 30. A non-numeric Fontsize makes
            // Int32.Parse throw, and settings are saved even when the size did not change.
            int i = Int32.Parse(LocalManage.Cfg.Fontsize);
            if (dx == "-")
            {
                if (i > 14) { i -= 2; }
            }
            else if (dx == "+")
            {
                if (i < 30) { i += 2; }
            }
            LocalManage.Cfg.Fontsize = i.ToString();
            LocalManage.saveCfg();
            refreshBodyStyle();
        }

        private void btnIncUCU_Click(object send, EventArgs e)
        {
            fontDX("+");
        }

        private void btnDecUCU_Click(object send, EventArgs e)
        {
            fontDX("-");
        }

        /// <summary>
        /// 字体切换
        /// </summary>
        private void btnFontList_Click(object send, EventArgs e)
        {
            // The font menu opens 138 px left of the font button's right edge and 20 px up.
            this.FontList.Show(this.btnFontUCU, new Point(this.btnFontUCU.Size.Width - 138, -20));
        }

        private void btnASerif_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Fontfamily = "Serif";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnASansSerif_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Fontfamily = "SansSerif";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        private void btnAMingTi_Click(object send, EventArgs e)
        {
            LocalManage.Cfg.Fontfamily = "MingTi";
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        /// <summary>
        /// 改成宋体
        /// </summary>
        private void btnASong_Click(object send, EventArgs e)
        {
            // refreshContextMenuStips marks font3 only when the stored family is "Song" or
            // "SongTi".
            LocalManage.Cfg.Fontfamily = Utils.StoredText;
            LocalManage.saveCfg();
            refreshContextMenuStips(); refreshBodyStyle();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void btnReload_Click(object send, EventArgs e)
        {
            // The spinner replaces the reload button at the same spot until refreshRead runs
            // again.
            this.progressIndicator.Visible = true;
            this.btnReload.Visible = false;
            SmartThreadPool p = BookDownloads.BookDownloader.threadPool;
            // The pool thread gets BookKey and CMD as they are now; if OnlineGet.getOneSimilar
            // returns true, the host is asked to redraw that chapter with force set, which gets
            // past the same-chapter check in refreshRead.
            p.QueueWorkItem((md, cmd) =>
                                {
                                    if (OnlineGet.getOneSimilar(md, cmd))
                                    {
                                        this.main.Refresh("read", md, cmd, true);
                                    }
                                }, BookKey, CMD);
        }

        private void ReaderUC_Load(object send, EventArgs e)
        {
        }

        #endregion

        #region 关闭释放


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of components, which owns the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region designser

        #region 变量定义

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem font2;
        private ToolStripMenuItem font3;
        private ToolStripMenuItem font1;
        private ToolStripMenuItem font4;
        private CCWin.SkinControl.SkinContextMenuStrip FontList;
        private ToolStripMenuItem color05;
        private ToolStripMenuItem color04;
        private ToolStripMenuItem color03;
        private ToolStripMenuItem color02;
        private ToolStripMenuItem color01;
        private ToolStripMenuItem color00;
        private CCWin.SkinControl.SkinContextMenuStrip ColorList;
        private ToolTip tt;
        /// <summary>
        /// Holds the buttons, spinner and browser; docked to fill, and its Resize drives
        /// resizeBrowser.
        /// </summary>
        private LayeredSkin.Controls.LayeredPanel panel;
        private CCWin.SkinControl.SkinButton btnReload;
        private CCWin.SkinControl.SkinButton btnFullUCU;
        private CCWin.SkinControl.SkinButton btnFontUCU;
        private CCWin.SkinControl.SkinButton btnDecUCU;
        private CCWin.SkinControl.SkinButton btnIncUCU;
        private CCWin.SkinControl.SkinButton btnNextUCU;
        private CCWin.SkinControl.SkinButton btnPrevUCU;
        /// <summary>
        /// Screen-mode toggle; its images start null and init assigns them.
        /// </summary>
        private CCWin.SkinControl.SkinButton btnFull;
        /// <summary>
        /// Built-in navigation, context menu and shortcuts are off; its PreviewKeyDown drives the
        /// chapter and font keys.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser;
        /// <summary>
        /// Shares location (79, 9) with btnReload; the two swap visibility during a reload.
        /// </summary>
        private CCWin.SkinControl.ProgressIndicator progressIndicator;

        #endregion

        #region 初始化

        /// <summary>
        /// Creates the menus, buttons, panel and browser and wires their events; FontList lists
        /// font1, font2, font4, font3 in that order, and both context menus are opened from code by
        /// Show.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderUC));
            this.font3 = new System.Windows.Forms.ToolStripMenuItem();
            this.font2 = new System.Windows.Forms.ToolStripMenuItem();
            this.font1 = new System.Windows.Forms.ToolStripMenuItem();
            this.FontList = new CCWin.SkinControl.SkinContextMenuStrip();
            this.font4 = new System.Windows.Forms.ToolStripMenuItem();
            this.color05 = new System.Windows.Forms.ToolStripMenuItem();
            this.color04 = new System.Windows.Forms.ToolStripMenuItem();
            this.color03 = new System.Windows.Forms.ToolStripMenuItem();
            this.color02 = new System.Windows.Forms.ToolStripMenuItem();
            this.color01 = new System.Windows.Forms.ToolStripMenuItem();
            this.color00 = new System.Windows.Forms.ToolStripMenuItem();
            this.ColorList = new CCWin.SkinControl.SkinContextMenuStrip();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.btnReload = new CCWin.SkinControl.SkinButton();
            this.btnFontUCU = new CCWin.SkinControl.SkinButton();
            this.btnDecUCU = new CCWin.SkinControl.SkinButton();
            this.btnIncUCU = new CCWin.SkinControl.SkinButton();
            this.btnFullUCU = new CCWin.SkinControl.SkinButton();
            this.btnNextUCU = new CCWin.SkinControl.SkinButton();
            this.btnPrevUCU = new CCWin.SkinControl.SkinButton();
            this.panel = new LayeredSkin.Controls.LayeredPanel();
            this.progressIndicator = new CCWin.SkinControl.ProgressIndicator();
            this.btnFull = new CCWin.SkinControl.SkinButton();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.FontList.SuspendLayout();
            this.ColorList.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // font3
            // 
            this.font3.Name = "font3";
            this.font3.Size = new System.Drawing.Size(106, 24);
            this.font3.Text = "宋体(&D)";
            this.font3.Click += new System.EventHandler(this.btnASong_Click);
            // 
            // font2
            // 
            this.font2.Name = "font2";
            this.font2.Size = new System.Drawing.Size(106, 24);
            this.font2.Text = "雅黑(&Y)";
            this.font2.Click += new System.EventHandler(this.btnASansSerif_Click);
            // 
            // font1
            // 
            this.font1.Name = "font1";
            this.font1.Size = new System.Drawing.Size(106, 24);
            this.font1.Text = "楷体(&K)";
            this.font1.Click += new System.EventHandler(this.btnASerif_Click);
            // 
            // FontList
            // 
            this.FontList.AllowMerge = false;
            this.FontList.Arrow = System.Drawing.Color.Transparent;
            this.FontList.Back = System.Drawing.Color.FromArgb(250, 250, 250);
            this.FontList.BackColor = System.Drawing.SystemColors.Control;
            this.FontList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FontList.BackRadius = 4;
            this.FontList.Base = System.Drawing.Color.Transparent;
            this.FontList.DropDownImageSeparator = System.Drawing.Color.FromArgb(193, 220, 255);
            this.FontList.DropShadowEnabled = false;
            this.FontList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FontList.Fore = System.Drawing.SystemColors.MenuHighlight;
            this.FontList.HoverFore = System.Drawing.Color.Black;
            this.FontList.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.FontList.ItemAnamorphosis = false;
            this.FontList.ItemBorder = System.Drawing.Color.FromArgb(193, 220, 255);
            this.FontList.ItemBorderShow = false;
            this.FontList.ItemHover = System.Drawing.Color.FromArgb(228, 240, 255);
            this.FontList.ItemPressed = System.Drawing.Color.FromArgb(228, 240, 255);
            this.FontList.ItemRadius = 4;
            this.FontList.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.FontList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.font1,
            this.font2,
            this.font4,
            this.font3});
            this.FontList.ItemSplitter = System.Drawing.Color.FromArgb(193, 220, 255);
            this.FontList.Name = "skinContextMenuStrip1";
            this.FontList.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.FontList.ShowCheckMargin = true;
            this.FontList.ShowImageMargin = false;
            this.FontList.Size = new System.Drawing.Size(107, 100);
            this.FontList.SkinAllColor = false;
            this.FontList.TitleAnamorphosis = true;
            this.FontList.TitleColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.FontList.TitleRadius = 4;
            this.FontList.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // font4
            // 
            this.font4.Name = "font4";
            this.font4.Size = new System.Drawing.Size(106, 24);
            this.font4.Text = "明体(&M)";
            this.font4.Click += new System.EventHandler(this.btnAMingTi_Click);
            // 
            // color05
            // 
            this.color05.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.color05.ForeColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.color05.Image = global::LorlaLix.Properties.Resources.theme5;
            this.color05.Name = "color05";
            this.color05.Size = new System.Drawing.Size(136, 30);
            this.color05.Text = "夜(&T)";
            this.color05.Click += new System.EventHandler(this.btnGeceUCU_Click);
            // 
            // color04
            // 
            this.color04.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.color04.ForeColor = System.Drawing.Color.FromArgb(53, 73, 97);
            this.color04.Image = global::LorlaLix.Properties.Resources.theme4;
            this.color04.Name = "color04";
            this.color04.Size = new System.Drawing.Size(136, 30);
            this.color04.Text = "&Bookinn Playbook";
            this.color04.Click += new System.EventHandler(this.btnAyUCU_Click);
            // 
            // color03
            // 
            this.color03.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.color03.ForeColor = System.Drawing.Color.FromArgb(35, 68, 47);
            this.color03.Image = global::LorlaLix.Properties.Resources.theme3;
            this.color03.Name = "color03";
            this.color03.Size = new System.Drawing.Size(136, 30);
            this.color03.Text = "&Zakum";
            this.color03.Click += new System.EventHandler(this.btnGunesUCU_Click);
            // 
            // color02
            // 
            this.color02.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.color02.ForeColor = System.Drawing.Color.FromArgb(75, 49, 24);
            this.color02.Image = global::LorlaLix.Properties.Resources.theme2;
            this.color02.Name = "color02";
            this.color02.Size = new System.Drawing.Size(136, 30);
            this.color02.Text = "&9Y-(2001-2012)";
            this.color02.Click += new System.EventHandler(this.btnDerUCU_Click);
            // 
            // color01
            // 
            this.color01.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.color01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.color01.Image = global::LorlaLix.Properties.Resources.theme1;
            this.color01.Name = "color01";
            this.color01.Size = new System.Drawing.Size(136, 30);
            this.color01.Text = "&LT:Earth(1857-1881)";
            this.color01.Click += new System.EventHandler(this.btnCekmeceUCU_Click);
            // 
            // color00
            // 
            this.color00.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.color00.ForeColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.color00.Image = global::LorlaLix.Properties.Resources.theme0;
            this.color00.Name = "color00";
            this.color00.Size = new System.Drawing.Size(136, 30);
            this.color00.Text = "&MapleRoyals(2003-2005)";
            this.color00.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.color00.Click += new System.EventHandler(this.btnYesilUCU_Click);
            // 
            // ColorList
            // 
            this.ColorList.AllowMerge = false;
            this.ColorList.Arrow = System.Drawing.Color.Transparent;
            this.ColorList.Back = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ColorList.BackColor = System.Drawing.SystemColors.Control;
            this.ColorList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ColorList.BackRadius = 4;
            this.ColorList.Base = System.Drawing.Color.Transparent;
            this.ColorList.DropDownImageSeparator = System.Drawing.Color.FromArgb(193, 220, 255);
            this.ColorList.DropShadowEnabled = false;
            this.ColorList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ColorList.Fore = System.Drawing.SystemColors.MenuHighlight;
            this.ColorList.HoverFore = System.Drawing.Color.Black;
            this.ColorList.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ColorList.ItemAnamorphosis = false;
            this.ColorList.ItemBorder = System.Drawing.Color.FromArgb(193, 220, 255);
            this.ColorList.ItemBorderShow = false;
            this.ColorList.ItemHover = System.Drawing.Color.FromArgb(228, 240, 255);
            this.ColorList.ItemPressed = System.Drawing.Color.FromArgb(228, 240, 255);
            this.ColorList.ItemRadius = 4;
            this.ColorList.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.ColorList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.color00,
            this.color01,
            this.color02,
            this.color03,
            this.color04,
            this.color05});
            this.ColorList.ItemSplitter = System.Drawing.Color.FromArgb(193, 220, 255);
            this.ColorList.Name = "skinContextMenuStrip1";
            this.ColorList.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.ColorList.ShowCheckMargin = true;
            this.ColorList.Size = new System.Drawing.Size(137, 184);
            this.ColorList.SkinAllColor = false;
            this.ColorList.TitleAnamorphosis = true;
            this.ColorList.TitleColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ColorList.TitleRadius = 4;
            this.ColorList.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // btnReload
            // 
            this.btnReload.BackColor = System.Drawing.Color.Transparent;
            this.btnReload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReload.DownBack = global::LorlaLix.Properties.Resources.Reload2;
            this.btnReload.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReload.IsEnabledDraw = false;
            this.btnReload.Location = new System.Drawing.Point(79, 9);
            this.btnReload.MouseBack = global::LorlaLix.Properties.Resources.Reload2;
            this.btnReload.Name = "btnReload";
            this.btnReload.NormlBack = global::LorlaLix.Properties.Resources.Reload1;
            this.btnReload.Size = new System.Drawing.Size(16, 16);
            this.btnReload.TabIndex = 29;
            this.btnReload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tt.SetToolTip(this.btnReload, "刷新该章");
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Visible = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnFontUCU
            // 
            this.btnFontUCU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFontUCU.BackColor = System.Drawing.Color.Transparent;
            this.btnFontUCU.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFontUCU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFontUCU.DownBack = global::LorlaLix.Properties.Resources.font2;
            this.btnFontUCU.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnFontUCU.IsEnabledDraw = false;
            this.btnFontUCU.Location = new System.Drawing.Point(691, 79);
            this.btnFontUCU.MouseBack = global::LorlaLix.Properties.Resources.font2;
            this.btnFontUCU.Name = "btnFontUCU";
            this.btnFontUCU.NormlBack = global::LorlaLix.Properties.Resources.font1;
            this.btnFontUCU.Size = new System.Drawing.Size(16, 16);
            this.btnFontUCU.TabIndex = 28;
            this.tt.SetToolTip(this.btnFontUCU, "切换字体");
            this.btnFontUCU.UseVisualStyleBackColor = false;
            this.btnFontUCU.Click += new System.EventHandler(this.btnFontList_Click);
            // 
            // btnDecUCU
            // 
            this.btnDecUCU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecUCU.BackColor = System.Drawing.Color.Transparent;
            this.btnDecUCU.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDecUCU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecUCU.DownBack = global::LorlaLix.Properties.Resources.fontx2;
            this.btnDecUCU.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnDecUCU.IsEnabledDraw = false;
            this.btnDecUCU.Location = new System.Drawing.Point(691, 151);
            this.btnDecUCU.MouseBack = global::LorlaLix.Properties.Resources.fontx2;
            this.btnDecUCU.Name = "btnDecUCU";
            this.btnDecUCU.NormlBack = global::LorlaLix.Properties.Resources.fontx1;
            this.btnDecUCU.Size = new System.Drawing.Size(16, 16);
            this.btnDecUCU.TabIndex = 27;
            this.tt.SetToolTip(this.btnDecUCU, "减小字体");
            this.btnDecUCU.UseVisualStyleBackColor = false;
            this.btnDecUCU.Click += new System.EventHandler(this.btnDecUCU_Click);
            // 
            // btnIncUCU
            // 
            this.btnIncUCU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIncUCU.BackColor = System.Drawing.Color.Transparent;
            this.btnIncUCU.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnIncUCU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncUCU.DownBack = global::LorlaLix.Properties.Resources.fontd2;
            this.btnIncUCU.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnIncUCU.IsEnabledDraw = false;
            this.btnIncUCU.Location = new System.Drawing.Point(691, 115);
            this.btnIncUCU.MouseBack = global::LorlaLix.Properties.Resources.fontd2;
            this.btnIncUCU.Name = "btnIncUCU";
            this.btnIncUCU.NormlBack = global::LorlaLix.Properties.Resources.fontd1;
            this.btnIncUCU.Size = new System.Drawing.Size(16, 16);
            this.btnIncUCU.TabIndex = 26;
            this.tt.SetToolTip(this.btnIncUCU, "增加字体");
            this.btnIncUCU.UseVisualStyleBackColor = false;
            this.btnIncUCU.Click += new System.EventHandler(this.btnIncUCU_Click);
            // 
            // btnFullUCU
            // 
            this.btnFullUCU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFullUCU.BackColor = System.Drawing.Color.Transparent;
            this.btnFullUCU.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFullUCU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullUCU.DownBack = global::LorlaLix.Properties.Resources.zuti2;
            this.btnFullUCU.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnFullUCU.IsEnabledDraw = false;
            this.btnFullUCU.Location = new System.Drawing.Point(691, 43);
            this.btnFullUCU.MouseBack = global::LorlaLix.Properties.Resources.zuti2;
            this.btnFullUCU.Name = "btnFullUCU";
            this.btnFullUCU.NormlBack = global::LorlaLix.Properties.Resources.zuti1;
            this.btnFullUCU.Size = new System.Drawing.Size(16, 16);
            this.btnFullUCU.TabIndex = 25;
            this.tt.SetToolTip(this.btnFullUCU, "切换配色");
            this.btnFullUCU.UseVisualStyleBackColor = false;
            this.btnFullUCU.Click += new System.EventHandler(this.btnSetColorList_Click);
            // 
            // btnNextUCU
            // 
            this.btnNextUCU.BackColor = System.Drawing.Color.Transparent;
            this.btnNextUCU.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnNextUCU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextUCU.DownBack = global::LorlaLix.Properties.Resources.next2;
            this.btnNextUCU.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnNextUCU.IsEnabledDraw = false;
            this.btnNextUCU.Location = new System.Drawing.Point(50, 9);
            this.btnNextUCU.MouseBack = global::LorlaLix.Properties.Resources.next2;
            this.btnNextUCU.Name = "btnNextUCU";
            this.btnNextUCU.NormlBack = global::LorlaLix.Properties.Resources.next1;
            this.btnNextUCU.Size = new System.Drawing.Size(16, 16);
            this.btnNextUCU.TabIndex = 24;
            this.tt.SetToolTip(this.btnNextUCU, "下一章");
            this.btnNextUCU.UseVisualStyleBackColor = false;
            this.btnNextUCU.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrevUCU
            // 
            this.btnPrevUCU.BackColor = System.Drawing.Color.Transparent;
            this.btnPrevUCU.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPrevUCU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrevUCU.DownBack = global::LorlaLix.Properties.Resources.prev2;
            this.btnPrevUCU.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnPrevUCU.IsEnabledDraw = false;
            this.btnPrevUCU.Location = new System.Drawing.Point(21, 9);
            this.btnPrevUCU.MouseBack = global::LorlaLix.Properties.Resources.prev2;
            this.btnPrevUCU.Name = "btnPrevUCU";
            this.btnPrevUCU.NormlBack = global::LorlaLix.Properties.Resources.prev1;
            this.btnPrevUCU.Size = new System.Drawing.Size(16, 16);
            this.btnPrevUCU.TabIndex = 23;
            this.tt.SetToolTip(this.btnPrevUCU, "上一章");
            this.btnPrevUCU.UseVisualStyleBackColor = false;
            this.btnPrevUCU.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // panel
            // 
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.panel.Borders.BottomWidth = 0;
            this.panel.Borders.LeftColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.panel.Borders.LeftWidth = 1;
            this.panel.Borders.RightColor = System.Drawing.Color.Transparent;
            this.panel.Borders.RightWidth = 0;
            this.panel.Borders.TopColor = System.Drawing.Color.Empty;
            this.panel.Borders.TopWidth = 0;
            this.panel.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("panel.Canvas")));
            this.panel.Controls.Add(this.progressIndicator);
            this.panel.Controls.Add(this.btnReload);
            this.panel.Controls.Add(this.btnFontUCU);
            this.panel.Controls.Add(this.btnDecUCU);
            this.panel.Controls.Add(this.btnIncUCU);
            this.panel.Controls.Add(this.btnFullUCU);
            this.panel.Controls.Add(this.btnNextUCU);
            this.panel.Controls.Add(this.btnPrevUCU);
            this.panel.Controls.Add(this.btnFull);
            this.panel.Controls.Add(this.webBrowser);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(735, 558);
            this.panel.TabIndex = 9;
            this.panel.Resize += new System.EventHandler(this.ReaderUC_Resize);
            // 
            // progressIndicator
            // 
            this.progressIndicator.AnimationSpeed = 70;
            this.progressIndicator.AutoStart = true;
            this.progressIndicator.BackColor = System.Drawing.Color.Transparent;
            this.progressIndicator.CircleColor = System.Drawing.Color.RoyalBlue;
            this.progressIndicator.CircleSize = 0.8F;
            this.progressIndicator.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressIndicator.ForeColor = System.Drawing.Color.Silver;
            this.progressIndicator.Location = new System.Drawing.Point(79, 9);
            this.progressIndicator.Name = "progressIndicator";
            this.progressIndicator.NumberOfCircles = 10;
            this.progressIndicator.NumberOfVisibleCircles = 10;
            this.progressIndicator.Percentage = 0F;
            this.progressIndicator.Size = new System.Drawing.Size(16, 16);
            this.progressIndicator.TabIndex = 30;
            this.progressIndicator.Text = "skinMetroLoading2";
            this.progressIndicator.Visible = false;
            // 
            // btnFull
            // 
            this.btnFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFull.BackColor = System.Drawing.Color.Transparent;
            this.btnFull.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnFull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFull.DownBack = null;
            this.btnFull.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnFull.IsEnabledDraw = false;
            this.btnFull.Location = new System.Drawing.Point(692, 11);
            this.btnFull.MouseBack = null;
            this.btnFull.Name = "btnFull";
            this.btnFull.NormlBack = null;
            this.btnFull.Size = new System.Drawing.Size(15, 12);
            this.btnFull.TabIndex = 22;
            this.btnFull.UseVisualStyleBackColor = false;
            this.btnFull.Click += new System.EventHandler(this.btnFull_Click);
            // 
            // webBrowser
            // 
            this.webBrowser.AllowNavigation = false;
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Location = new System.Drawing.Point(123, 110);
            this.webBrowser.MinimumSize = new System.Drawing.Size(1, 1);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(1, 1);
            this.webBrowser.TabIndex = 21;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            this.webBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ReaderUC_previewkeydown);
            // 
            // ReaderUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "ReaderUC";
            this.Size = new System.Drawing.Size(735, 558);
            this.Load += new System.EventHandler(this.ReaderUC_Load);
            this.FontList.ResumeLayout(false);
            this.ColorList.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

    }
}
