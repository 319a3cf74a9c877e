/*
 * Sidebar control for the bookshelf. A top bar holds an add-book button and a sync image that
 * doubles as a toggle, and a grouped book tree fills the rest of the control. Other code drives it
 * through refresh with string keys that load the groups, update one entry's version and cover,
 * mark entries as downloading or not, select a book, or start and stop the sync animation. A click
 * on the sync image queues either an enqueue-all job or a cancel job on the downloader's thread
 * pool. The animation flag decides which job is queued, so it also records whether a download run
 * is active.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using YouData;
using BookDownloads;

namespace LorlaLix.UC
{
    public class BookListUC : BasicUC
    {
        private System.ComponentModel.IContainer components = null;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private LayeredSkin.Controls.LayeredLabel layeredLabel1;
        private CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.SkinAnimatorImg skinAnimatorImg1;
        /// <summary>
        /// The grouped book list. It receives main as its MainForm the first time LoadBookList
        /// runs.
        /// </summary>
        private LorlaLix.BooksTree c1piBookItemTreeList;

        public static class Const
        {
            public const string 占位框刷新 = "BookListUC.Const.占位框刷新";
            public const string 列表刷新 = "search_add_list";
            public const string 添加至指定类 = "BookListUC.Const.添加至指定类";
            public const string 列表过滤 = "selectBook";
            public const string 删除自定类书籍 = "BookListUC.Const.删除自定类书籍";
            public const string 过滤 = "BookListUC.Const.过滤";
        }

        /// <summary>
        /// This constructor attaches the owner form. The parameterless one leaves main null, which
        /// makes refresh a no-op until main is assigned.
        /// </summary>
        public BookListUC(BasicFrm frm)
        {
            main = frm;
            InitializeComponent();
        }
        public BookListUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="key">刷新项编号</param>
        /// <param name="data">数据对象</param>
        public override void refresh(string key, params object[] data)
        {
            // A null or empty key, or a missing owner form, ends the call before any branch runs.
            // An unknown key passes through every branch and does nothing.
            if (string.IsNullOrEmpty(key) || main == null) { return; }
            //加载书架
            if (key == "LoadBookList")
            {
                LoadBookList();
            }
            //刷新书架项签名
            else if (key == "refreshBookItemTreeListInvalidate")
            {
                // data is expected as [book id, version] with an optional third cover entry, and a
                // missing or null cover becomes "". The tree is updated only when both id and
                // version are non-empty. For example, data = {"12", "3"} refreshes book 12 to
                // version 3 with an empty cover.
                string book_id = data[0].ToString();
                string version = data[1].ToString();
                string bookCover = "";
                if (data.Length > 2 && data[2] != null) { bookCover = data[2].ToString(); }
                if (!string.IsNullOrEmpty(book_id) && !string.IsNullOrEmpty(version))
                {
                    c1piBookItemTreeList.RefreshTree(book_id, version, bookCover);
                }
            }
            //开始下载书籍
            else if(key == "startDownBook")
            {
                StartAni();
            }
            //停止下载书籍
            else if (key == "stopDownBook")
            {
                StopAni();
            }
            //置书籍为下载状态
            else if (key == "setBookDownState")
            {
                // data[0] is the book id. This branch sets the tree's downloading flag for that
                // book to true, and the next branch clears it.
                c1piBookItemTreeList.setItemIsDowning(data[0].ToString(), true);
            }
            //置书籍为非下载状态
            else if (key == "setBookNotDownState")
            {
                c1piBookItemTreeList.setItemIsDowning(data[0].ToString(), false);
            }
            //选择书籍
            else if (key == "selectBook")
            {
                // A null or empty data array is ignored here, leaving the current selection as it
                // is.
                if (data != null && data.Length > 0)
                {
                    string book_id = data[0].ToString();
                    c1piBookItemTreeList.selectBook(book_id);
                }
            }
        }

        /// <summary>
        /// 载入书架列表
        /// </summary>
        private void LoadBookList()
        {
            // The tree gets the owner form only once, and later calls keep that first assignment.
            if (main != null && c1piBookItemTreeList.MainForm == null) { c1piBookItemTreeList.MainForm = main; }
            // One group is added for each entry of LocalManage.BookTypes, in list order. After
            // that the selection state is reset and the list is rebuilt.
            for (int i = 0; i < LocalManage.BookTypes.Count; i++)
            {
                string BookType = LocalManage.BookTypes[i];
                c1piBookItemTreeList.AddGroup(BookType);
            }
            c1piBookItemTreeList.initSelectStatu();
            c1piBookItemTreeList.RefreshList();
            // This processes pending window messages so the rebuilt list can paint before the
            // method returns.
            Application.DoEvents();
        }

        /// <summary>
        /// 添加书籍点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            // The control opens nothing itself. The owner form's Refresh handles the add-book
            // request.
            main.Refresh("添加书籍", 2);
        }

        /// <summary>
        /// 触发同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinAnimatorImg1_Click(object sender, EventArgs e)
        {
            // When the animation is not running, no run is active. In that case an empty
            // LocalManage.Books makes the click do nothing; otherwise the enqueue-all job goes to
            // the pool, so the click handler returns at once.
            if (!skinAnimatorImg1.AnimatorStart)
            {
                if (LocalManage.Books.Count > 0)
                {
                    BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(BookDownloader.EnqueueAllBooks));
                }
            }
            else
            {
                // During a run the click queues cancellation instead. This handler doesn't stop
                // the animation; that happens only when refresh receives stopDownBook.
                BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(BookDownloader.CancelDownloads));
            }
        }

        /// <summary>
        /// 开启动画
        /// </summary>
        public void StartAni()
        {
            // The guard makes repeated start messages harmless. The resting background changes to
            // the stop image while the animation runs.
            if (!skinAnimatorImg1.AnimatorStart)
            {
                skinAnimatorImg1.AnimatorStart = true;
                skinAnimatorImg1.BackgroundImage = Properties.Resources.synStopBg0;
            }
        }
        /// <summary>
        /// 关闭动画
        /// </summary>
        public void StopAni()
        {
            // This mirrors StartAni: it restores the sync background only if the animation is
            // currently running.
            if (skinAnimatorImg1.AnimatorStart)
            {
                skinAnimatorImg1.AnimatorStart = false;
                skinAnimatorImg1.BackgroundImage = Properties.Resources.synBg0;
            }
        }
        private void skinAnimatorImg1_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows the highlighted version of whichever background matches the current
            // state, and MouseLeave restores the plain one. All four images must stay in step with
            // the ones StartAni and StopAni set.
            if (!skinAnimatorImg1.AnimatorStart)
            {
                skinAnimatorImg1.BackgroundImage = Properties.Resources.synBg1;
            }
            else
            {
                skinAnimatorImg1.BackgroundImage = Properties.Resources.synStopBg1;
            }
        }

        private void skinAnimatorImg1_MouseLeave(object sender, EventArgs e)
        {
            if (!skinAnimatorImg1.AnimatorStart)
            {
                skinAnimatorImg1.BackgroundImage = Properties.Resources.synBg0;
            }
            else
            {
                skinAnimatorImg1.BackgroundImage = Properties.Resources.synStopBg0;
            }
        }

        #region 组件绘制
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region BookListUC 生成的设计器代码 ========================================

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookListUC));
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.layeredLabel1 = new LayeredSkin.Controls.LayeredLabel();
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.skinAnimatorImg1 = new CCWin.SkinControl.SkinAnimatorImg();
            this.c1piBookItemTreeList = new LorlaLix.BooksTree();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.Controls.Add(this.layeredLabel1);
            this.skinPanel1.Controls.Add(this.skinButton1);
            this.skinPanel1.Controls.Add(this.skinAnimatorImg1);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Font = new System.Drawing.Font(Utils.FontFamilyName, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinPanel1.Location = new System.Drawing.Point(0, 0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(240, 40);
            this.skinPanel1.TabIndex = 5;
            // 
            // layeredLabel1
            // 
            this.layeredLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredLabel1.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.BottomWidth = 1;
            this.layeredLabel1.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.LeftWidth = 1;
            this.layeredLabel1.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.layeredLabel1.Borders.RightWidth = 1;
            this.layeredLabel1.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredLabel1.Borders.TopWidth = 1;
            this.layeredLabel1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredLabel1.Canvas")));
            this.layeredLabel1.HaloSize = 5;
            this.layeredLabel1.Location = new System.Drawing.Point(91, 8);
            this.layeredLabel1.Name = "layeredLabel1";
            this.layeredLabel1.Size = new System.Drawing.Size(10, 25);
            this.layeredLabel1.TabIndex = 11;
            // 
            // skinButton1
            // 
            this.skinButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton1.DownBack = global::LorlaLix.Properties.Resources.addBtn2;
            this.skinButton1.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton1.IsEnabledDraw = false;
            this.skinButton1.Location = new System.Drawing.Point(11, 13);
            this.skinButton1.Margin = new System.Windows.Forms.Padding(0);
            this.skinButton1.MouseBack = global::LorlaLix.Properties.Resources.addBtn2;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = global::LorlaLix.Properties.Resources.addBtn1;
            this.skinButton1.Size = new System.Drawing.Size(76, 18);
            this.skinButton1.TabIndex = 10;
            this.skinButton1.UseVisualStyleBackColor = false;
            this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
            // 
            // skinAnimatorImg1
            // 
            this.skinAnimatorImg1.AnimatorStart = false;
            this.skinAnimatorImg1.BackgroundImage = global::LorlaLix.Properties.Resources.synBg0;
            this.skinAnimatorImg1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinAnimatorImg1.FrameNumber = 8;
            this.skinAnimatorImg1.Image = global::LorlaLix.Properties.Resources.Syn;
            this.skinAnimatorImg1.Location = new System.Drawing.Point(114, 13);
            this.skinAnimatorImg1.Name = "skinAnimatorImg1";
            this.skinAnimatorImg1.OneFrame = 1;
            this.skinAnimatorImg1.Size = new System.Drawing.Size(76, 18);
            this.skinAnimatorImg1.StartTime = 16;
            this.skinAnimatorImg1.TabIndex = 9;
            this.skinAnimatorImg1.Click += new System.EventHandler(this.skinAnimatorImg1_Click);
            this.skinAnimatorImg1.MouseEnter += new System.EventHandler(this.skinAnimatorImg1_MouseEnter);
            this.skinAnimatorImg1.MouseLeave += new System.EventHandler(this.skinAnimatorImg1_MouseLeave);
            // 
            // c1piBookItemTreeList
            // 
            this.c1piBookItemTreeList.AutoFocus = true;
            this.c1piBookItemTreeList.BackColor = System.Drawing.Color.Transparent;
            this.c1piBookItemTreeList.Borders.BottomColor = System.Drawing.Color.Empty;
            this.c1piBookItemTreeList.Borders.BottomWidth = 1;
            this.c1piBookItemTreeList.Borders.LeftColor = System.Drawing.Color.Empty;
            this.c1piBookItemTreeList.Borders.LeftWidth = 1;
            this.c1piBookItemTreeList.Borders.RightColor = System.Drawing.Color.Empty;
            this.c1piBookItemTreeList.Borders.RightWidth = 1;
            this.c1piBookItemTreeList.Borders.TopColor = System.Drawing.Color.Empty;
            this.c1piBookItemTreeList.Borders.TopWidth = 1;
            this.c1piBookItemTreeList.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("c1piBookItemTreeList.Canvas")));
            this.c1piBookItemTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1piBookItemTreeList.EnabledMouseWheel = true;
            this.c1piBookItemTreeList.ItemSize = new System.Drawing.Size(100, 100);
            this.c1piBookItemTreeList.ListTop = 0;
            this.c1piBookItemTreeList.Location = new System.Drawing.Point(0, 40);
            this.c1piBookItemTreeList.Name = "c1piBookItemTreeList";
            this.c1piBookItemTreeList.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.c1piBookItemTreeList.RollSize = 20;
            this.c1piBookItemTreeList.ScrollBarBackColor = System.Drawing.Color.Transparent;
            this.c1piBookItemTreeList.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(227)))), ((int)(((byte)(243)))));
            this.c1piBookItemTreeList.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(215)))), ((int)(((byte)(235)))));
            this.c1piBookItemTreeList.ScrollBarWidth = 5;
            this.c1piBookItemTreeList.ShowScrollBar = true;
            this.c1piBookItemTreeList.Size = new System.Drawing.Size(240, 479);
            this.c1piBookItemTreeList.SmoothScroll = true;
            this.c1piBookItemTreeList.TabIndex = 7;
            this.c1piBookItemTreeList.Text = "c1pLW";
            this.c1piBookItemTreeList.Ulmul = false;
            this.c1piBookItemTreeList.Value = 0D;
            // 
            // BookListUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.c1piBookItemTreeList);
            this.Controls.Add(this.skinPanel1);
            this.Name = "BookListUC";
            this.Size = new System.Drawing.Size(240, 519);
            this.skinPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
