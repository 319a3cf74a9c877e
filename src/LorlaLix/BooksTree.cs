using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin.DirectUI;
using YouData;

namespace LorlaLix
{
    /// <summary>
    /// 书架列表：按类别分组，每组下列出该类别的书籍
    /// </summary>
    public class BooksTree : LayeredSkin.Controls.LayeredListBox
    {
        private List<TagGroupInfo> groups = new List<TagGroupInfo>();
        private Dictionary<string, TagItemInfo> books = new Dictionary<string, TagItemInfo>();
        private string selectMd = "";

        public BasicFrm MainForm { get; set; }

        /// <summary>
        /// 添加类别分组，已有的不重复添加
        /// </summary>
        public void AddGroup(string typeName)
        {
            if (!groups.Exists(g => g.Name == typeName))
            {
                groups.Add(new TagGroupInfo { Name = typeName, OpenCloseStyle = "open" });
            }
        }

        /// <summary>
        /// 去掉已不存在的类别和书籍的状态
        /// </summary>
        public void initSelectStatu()
        {
            groups.RemoveAll(g => !LocalManage.BookTypes.Contains(g.Name));
            if (LocalManage.getByMd(selectMd) == null) selectMd = "";
        }

        /// <summary>
        /// 刷新书架项签名
        /// </summary>
        public void RefreshTree(string md, string version, string bookCover)
        {
            getItem(md).Label = version;
            RefreshList();
        }

        public void setItemIsDowning(string md, bool downing)
        {
            getItem(md).downing = downing;
            RefreshList();
        }

        /// <summary>
        /// 选中并打开一本书；选中项不变时不再打开
        /// </summary>
        public void selectBook(string md)
        {
            if (md == selectMd || LocalManage.getByMd(md) == null) return;
            selectMd = md;
            RefreshList();
            if (MainForm != null)
            {
                MainForm.Refresh(UC.SearchUC.Const.formhelper, true, md, false);
                MainForm.Refresh(Utils.EventRefreshMainBody, md);
            }
        }

        /// <summary>
        /// 按类别和书籍重建列表
        /// </summary>
        public override void RefreshList()
        {
            Items.Clear();
            int width = Width - ScrollBarWidth - 2, top = 0;
            foreach (TagGroupInfo g in groups)
            {
                List<Book> list = LocalManage.getByType(g.Name);
                bool open = g.OpenCloseStyle == "open";
                DuiBaseControl group = newRow(g, width, 30, top);
                DuiPictureBox icon = new DuiPictureBox();
                icon.Image = open ? Properties.Resources.TreeOpenNormal : Properties.Resources.TreeCloseNormal;
                icon.SizeMode = PictureBoxSizeMode.CenterImage;
                icon.Size = new Size(20, 30);
                icon.Location = new Point(4, 0);
                icon.Tag = g;
                icon.MouseClick += Group_Toggle;
                group.Controls.Add(icon);
                group.Controls.Add(newLabel(g.Name + " (" + list.Count + ")", 24, 0, width - 24, 30, 10.5F, Color.FromArgb(50, 50, 50)));
                group.MouseClick += Group_Click;
                Items.Add(group);
                top += 30;
                if (!open) continue;
                foreach (Book book in list)
                {
                    TagItemInfo info = getItem(book.MD);
                    int unread = book.ChapterNum - book.lastReadOffSet;
                    string sub = !string.IsNullOrEmpty(info.Label) ? info.Label : unread > 0 ? "未读: " + unread + " 章" : "最新: " + book.ChapterTitle;
                    DuiBaseControl row = newRow(book.MD, width, 44, top);
                    row.BackColor = book.MD == selectMd ? Color.FromArgb(216, 227, 243) : Color.Transparent;
                    row.Controls.Add(newLabel(book.Title, 24, 2, width - 48, 22, 10.5F, Color.FromArgb(30, 30, 30)));
                    row.Controls.Add(newLabel(sub, 24, 22, width - 48, 20, 9F, Color.FromArgb(75, 123, 156)));
                    DuiPictureBox down = new DuiPictureBox();
                    down.Image = Properties.Resources.Book_Down;
                    down.SizeMode = PictureBoxSizeMode.CenterImage;
                    down.Size = new Size(20, 44);
                    down.Location = new Point(width - 22, 0);
                    down.Visible = info.downing;
                    row.Controls.Add(down);
                    row.MouseClick += Book_Click;
                    Items.Add(row);
                    top += 44;
                }
            }
            base.RefreshList();
        }

        private TagItemInfo getItem(string md)
        {
            TagItemInfo info;
            if (!books.TryGetValue(md, out info))
            {
                books[md] = info = new TagItemInfo();
            }
            return info;
        }

        private DuiBaseControl newRow(object tag, int width, int height, int top)
        {
            DuiBaseControl row = new DuiBaseControl();
            row.Size = new Size(width, height);
            row.Location = new Point(0, top);
            row.Cursor = Cursors.Hand;
            row.Tag = tag;
            return row;
        }

        private DuiLabel newLabel(string text, int x, int y, int width, int height, float size, Color color)
        {
            DuiLabel label = new DuiLabel();
            label.Text = text;
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            label.Font = new Font(Utils.FontFamilyName, size);
            label.ForeColor = color;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }

        private void Group_Toggle(object sender, MouseEventArgs e)
        {
            TagGroupInfo g = (TagGroupInfo)((DuiBaseControl)sender).Tag;
            g.OpenCloseStyle = g.OpenCloseStyle == "open" ? "close" : "open";
            RefreshList();
        }

        private void Group_Click(object sender, MouseEventArgs e)
        {
            TagGroupInfo g = (TagGroupInfo)((DuiBaseControl)sender).Tag;
            if (MainForm == null) return;
            MainForm.Refresh(UC.SearchUC.Const.formhelper, false, g.Name, false);
            MainForm.Refresh("typebooksUC.InitType", g.Name);
        }

        private void Book_Click(object sender, MouseEventArgs e)
        {
            selectBook((string)((DuiBaseControl)sender).Tag);
        }
    }
}
