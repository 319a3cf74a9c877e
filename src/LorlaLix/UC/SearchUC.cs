using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin.DirectUI;
using YouData;
using BookDownloads;

namespace LorlaLix.UC
{
    /// <summary>
    /// 搜索页：按关键字搜索书站，结果逐页加入列表，可加入书架
    /// </summary>
    public class SearchUC : BasicUC
    {
        public static class Const
        {
            public const string formhelper = "setContent";
        }

        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinWaterTextBox txtKeyWords;
        private CCWin.SkinControl.SkinButton btnSearch;
        private LayeredSkin.Controls.LayeredListBox listResult;

        public SearchUC()
        {
            InitializeComponent();
        }
        public SearchUC(BasicFrm frm)
        {
            main = frm;
            InitializeComponent();
        }

        public override void refresh(string key, params object[] data)
        {
            if (string.IsNullOrEmpty(key) || main == null) { return; }
            //追加一页搜索结果
            if (key == BookListUC.Const.列表刷新 && data != null && data.Length > 0)
            {
                addList((List<Book>)data[0]);
            }
        }

        /// <summary>
        /// 开始搜索：清空列表，取消进行中的搜索，在线程池上搜索
        /// </summary>
        public void search(string keyWords)
        {
            if (string.IsNullOrEmpty(keyWords)) return;
            listResult.Items.Clear();
            listResult.RefreshList();
            BookDownloader.CancelSearch();
            BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(() => BookDownloader.StartSearch(keyWords)));
        }

        private void addList(List<Book> list)
        {
            DuiBaseControl[] items = new DuiBaseControl[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Book book = list[i];
                DuiBaseControl item = new DuiBaseControl();
                item.Size = listResult.ItemSize;
                item.Tag = book;
                DuiPictureBox item_pic = new DuiPictureBox();
                item_pic.SizeMode = PictureBoxSizeMode.StretchImage;
                item_pic.Image = book.LoadCorver();
                item_pic.Size = new Size(80, 100);
                item_pic.Location = new Point(10, 10);
                DuiLabel item_status = new DuiLabel();
                item_status.Size = new Size(24, 24);
                item_status.Location = new Point(64, 13);
                item_status.BackgroundImageLayout = ImageLayout.Center;
                if (book.Status == "连载中")
                {
                    item_status.BackgroundImage = Properties.Resources.Search_Lian;
                }
                else if (book.Status == "已完结")
                {
                    item_status.BackgroundImage = Properties.Resources.Search_End;
                }
                DuiButton item_btn_add = new DuiButton();
                item_btn_add.AdaptImage = false;
                item_btn_add.Location = new Point(100, 85);
                item_btn_add.Size = new Size(90, 25);
                item_btn_add.Tag = book;
                item_btn_add.Cursor = Cursors.Hand;
                item_btn_add.NormalImage = Properties.Resources.Btn_Blue_Normal;
                item_btn_add.HoverImage = Properties.Resources.Btn_Blue_Hover;
                item_btn_add.PressedImage = Properties.Resources.Btn_Blue_Press;
                DuiLabel item_btn_add_title = newLabel(LocalManage.getByMd(book.MD) == null ? "加入书架" : "在书架中", 0, 0, 90, 25, 10, Color.White);
                item_btn_add_title.TextAlign = ContentAlignment.MiddleCenter;
                item_btn_add.Controls.Add(item_btn_add_title);
                item_btn_add.MouseClick += Item_btn_add_MouseClick;

                item.Controls.Add(item_pic);
                item.Controls.Add(item_status);
                item.Controls.Add(newLabel(book.Title, 100, 10, 240, 24, 11, Color.FromArgb(176, 31, 46)));
                item.Controls.Add(newLabel(book.Author, 100, 35, 240, 20, 10, Color.FromArgb(30, 30, 30)));
                item.Controls.Add(newLabel("最新: " + book.ChapterTitle, 100, 58, 240, 20, 10, Color.FromArgb(75, 123, 156)));
                item.Controls.Add(item_btn_add);
                items[i] = item;
            }
            listResult.Items.AddRange(items);
            listResult.RefreshList();
        }

        private DuiLabel newLabel(string text, int x, int y, int width, int height, float size, Color color)
        {
            DuiLabel label = new DuiLabel();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            label.ForeColor = color;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Font = new Font(Utils.FontFamilyName, size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            return label;
        }

        /// <summary>
        /// 加入书架；已在书架上的书则在书架中显示
        /// </summary>
        private void Item_btn_add_MouseClick(object sender, MouseEventArgs e)
        {
            Book book = (Book)((DuiBaseControl)sender).Tag;
            if (LocalManage.getByMd(book.MD) != null)
            {
                main.Refresh(Const.formhelper, true, book.MD, true);
                return;
            }
            BookDownloader.threadPool.QueueWorkItem(new Amib.Threading.Action(() => BookDownloader.EnqueueBook(book.MD)));
            ((DuiLabel)((DuiButton)sender).Controls[0]).Text = "在书架中";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            search(txtKeyWords.Text.Trim());
        }

        private void txtKeyWords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) search(txtKeyWords.Text.Trim());
        }

        private void InitializeComponent()
        {
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.txtKeyWords = new CCWin.SkinControl.SkinWaterTextBox();
            this.btnSearch = new CCWin.SkinControl.SkinButton();
            this.listResult = new LayeredSkin.Controls.LayeredListBox();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.skinPanel1.Controls.Add(this.txtKeyWords);
            this.skinPanel1.Controls.Add(this.btnSearch);
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.Size = new System.Drawing.Size(577, 50);
            // 
            // txtKeyWords
            // 
            this.txtKeyWords.Font = new System.Drawing.Font(Utils.FontFamilyName, 11F);
            this.txtKeyWords.Location = new System.Drawing.Point(15, 12);
            this.txtKeyWords.Name = "txtKeyWords";
            this.txtKeyWords.Size = new System.Drawing.Size(360, 26);
            this.txtKeyWords.WaterColor = System.Drawing.Color.DarkGray;
            this.txtKeyWords.WaterText = "书名或作者";
            this.txtKeyWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyWords_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSearch.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSearch.NormlBack = global::LorlaLix.Properties.Resources.Btn_Blue_Normal;
            this.btnSearch.MouseBack = global::LorlaLix.Properties.Resources.Btn_Blue_Hover;
            this.btnSearch.DownBack = global::LorlaLix.Properties.Resources.Btn_Blue_Press;
            this.btnSearch.Font = new System.Drawing.Font(Utils.FontFamilyName, 10.5F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(385, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 28);
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listResult
            // 
            this.listResult.BackColor = System.Drawing.Color.White;
            this.listResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listResult.EnabledMouseWheel = true;
            this.listResult.ItemSize = new System.Drawing.Size(350, 120);
            this.listResult.Name = "listResult";
            this.listResult.ShowScrollBar = true;
            this.listResult.ScrollBarWidth = 5;
            this.listResult.ScrollBarColor = System.Drawing.Color.FromArgb(216, 227, 243);
            this.listResult.Ulmul = true;
            // 
            // SearchUC
            // 
            this.Controls.Add(this.listResult);
            this.Controls.Add(this.skinPanel1);
            this.Name = "SearchUC";
            this.skinPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
