/*
 * Shows the books of one type as a scrollable list of cards, with a drop-down filter for all
 * books, books that still have unread chapters, or books read to the end. The host form sends keys
 * through refresh: setting a type, or re-applying the current one, runs setSelectMenu, which has
 * filterBooks load and filter the type's books into mlist and then has setList rebuild every card
 * from mlist. A single card can be updated in place through setItem. The event handlers find a
 * card's labels by their position among its children, so they depend on the exact order in which
 * setList adds them. Actions on a card are passed back to the host form as keyed Refresh calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using YouData;

namespace LorlaLix.UC
{
    public partial class TypeBooksUC : BasicUC
    {
        /// <summary>
        /// The type whose books are listed; it starts empty, and while it is empty the
        /// cleanTypeData key does nothing.
        /// </summary>
        public string typeName;
        /// <summary>
        /// list holds every book of the current type as loaded by filterBooks and is null until the
        /// first filter runs; mlist holds the filtered subset that setList draws, and it starts
        /// empty so that setList can run before any filter.
        /// </summary>
        private List<Book> list, mlist = new List<Book>();
        /// <summary>
        /// The active filter, 0, 1 or 2, matching the three menu items; it persists across type
        /// changes, so a new type opens with the same filter.
        /// </summary>
        private int selectMenuIndex = 0;
        /// <summary>
        /// Leaves main unset, so refresh ignores every key until main is assigned.
        /// </summary>
        public TypeBooksUC()
        {
            typeName = "";
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the host form in main, which refresh requires and which the card handlers call
        /// back into.
        /// </summary>
        public TypeBooksUC(BasicFrm frm)
        {
            typeName = "";
            main = frm;
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing when key is null or empty, when main is null, or when key matches none of
        /// the three known values.
        /// </summary>
        public override void refresh(string key, params object[] data)
        {
            if (!string.IsNullOrEmpty(key) && main != null)
            {
                if (key == "setType")
                {
                    // data[0] must be present here, because this branch does not check data the
                    // way setBookItem does.
                    setTypeName(data[0].ToString());
                }
                else if (key == "cleanTypeData")
                {
                    // Re-applying the current type name re-queries and rebuilds the list, because
                    // setTypeName filters again even when the name has not changed.
                    if (!string.IsNullOrEmpty(typeName))
                    {
                        setTypeName(typeName);
                    }
                }
                else if (key == "setBookItem")
                {
                    if (data != null && data.Length > 0)
                    {
                        setItem(data[0].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Ignores null or empty names; the header label is only rewritten on a change, but the
        /// filter and the rebuild always run.
        /// </summary>
        private void setTypeName(string b)
        {
            if (!string.IsNullOrEmpty(b))
            {
                if (typeName != b)
                {
                    skinLabel1.Text = typeName = b;
                }
                setSelectMenu(selectMenuIndex);
            }
        }

        /// <summary>
        /// Rebuilds every card from mlist; the old cards are cleared first, so calling it twice
        /// does not duplicate entries.
        /// </summary>
        public void setList()
        {
            __LayeredControl_PanelLeft.Items.Clear();
            // This size replaces the designer's item size and is also given to each card, so the
            // list and its cards stay the same size.
            Size size = new Size(350, 120);
            __LayeredControl_PanelLeft.ItemSize = size;
            // With an empty mlist no cards are made, and the RefreshList call at the end still
            // repaints the cleared list.
            if (mlist.Count > 0)
            {
                LayeredSkin.DirectUI.DuiBaseControl[] items = new LayeredSkin.DirectUI.DuiBaseControl[mlist.Count]; ;
                // One image is shared by the read button of every card.
                System.Drawing.Image delBtnImage =  Properties.Resources.Book_Youdu;
                for (int i = 0; i < mlist.Count; i++)
                {
                    Book book = mlist[i];
                    #region item1
                    LayeredSkin.DirectUI.DuiBaseControl item = new LayeredSkin.DirectUI.DuiBaseControl();
                    LayeredSkin.DirectUI.DuiPictureBox item_pic = new LayeredSkin.DirectUI.DuiPictureBox();
                    item_pic.SizeMode = PictureBoxSizeMode.StretchImage;
                    // The cover goes in the card's first child; Item_MouseEnter and
                    // Item_MouseLeave cast Controls[0] to a picture box, so it must stay first.
                    item_pic.Image = book.LoadCorver();
                    item_pic.MultiImageAnimation = false;
                    item_pic.Size = new System.Drawing.Size(80, 100);
                    // Tag holds the Book so that a click on the cover can open it.
                    item_pic.Tag = book;
                    item_pic.Location = new System.Drawing.Point(10, 10);
                    item_pic.Cursor = Cursors.Hand;
                    item_pic.MouseClick += Item_pic_MouseClick;
                    LayeredSkin.DirectUI.DuiLabel item_label_author = new LayeredSkin.DirectUI.DuiLabel();
                    item_label_author.Size = new System.Drawing.Size(80, 21);
                    item_label_author.Text = book.Author;
                    // At y 89 with a height of 21 the author strip covers the bottom of the
                    // 100-pixel-high cover, which spans y 10 to 110.
                    item_label_author.Location = new System.Drawing.Point(10, 89);
                    item_label_author.ForeColor = System.Drawing.Color.Yellow;
                    item_label_author.BackColor = System.Drawing.Color.FromArgb(200, 100, 100, 100);
                    item_label_author.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    item_label_author.Font = new System.Drawing.Font(Utils.FontFamilyName, 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_label_author.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    LayeredSkin.DirectUI.DuiLabel item_label_type = new LayeredSkin.DirectUI.DuiLabel();
                    item_label_type.Size = new System.Drawing.Size(40, 24);
                    item_label_type.Text = "[" + book.TypeName + "]";
                    item_label_type.Location = new System.Drawing.Point(100, 10);
                    item_label_type.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
                    item_label_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    item_label_type.Font = new System.Drawing.Font(Utils.FontFamilyName, 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_label_type.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    LayeredSkin.DirectUI.DuiLabel item_label_title = new LayeredSkin.DirectUI.DuiLabel();
                    item_label_title.Size = new System.Drawing.Size(180, 24);
                    item_label_title.Text = book.Title;
                    item_label_title.Location = new System.Drawing.Point(140, 10);
                    item_label_title.ForeColor = System.Drawing.Color.FromArgb(176, 31, 46);
                    item_label_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    item_label_title.Font = new System.Drawing.Font(Utils.FontFamilyName, 11, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_label_title.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    LayeredSkin.DirectUI.DuiLabel item_label_status = new LayeredSkin.DirectUI.DuiLabel();
                    item_label_status.Size = new System.Drawing.Size(24, 24);
                    // The status badge sits over the cover's top-right corner at x 64 to 88.
                    item_label_status.Location = new System.Drawing.Point(64, 13);
                    item_label_status.BackgroundImageLayout = ImageLayout.Center;
                    // Only these two status values get a badge image; any other value leaves the
                    // badge without an image.
                    if (book.Status == "连载中")
                    {
                        item_label_status.BackgroundImage = Properties.Resources.连;
                    }
                    else if (book.Status == "已完结")
                    {
                        item_label_status.BackgroundImage = Properties.Resources.完;
                    }
                    LayeredSkin.DirectUI.DuiLabel item_label_lastcpt = new LayeredSkin.DirectUI.DuiLabel();
                    item_label_lastcpt.Size = new System.Drawing.Size(220, 18);
                    item_label_lastcpt.Text = "最新: " + book.ChapterTitle;
                    item_label_lastcpt.Location = new System.Drawing.Point(100, 35);
                    item_label_lastcpt.ForeColor = System.Drawing.Color.FromArgb(75, 123, 156);
                    item_label_lastcpt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    item_label_lastcpt.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_label_lastcpt.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    LayeredSkin.DirectUI.DuiLabel item_label_unread = new LayeredSkin.DirectUI.DuiLabel();
                    item_label_unread.Size = new System.Drawing.Size(240, 21);
                    item_label_unread.Location = new System.Drawing.Point(100, 58);
                    item_label_unread.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    item_label_unread.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    // For example, 120 chapters with an offset of 100 gives 20 and the text shows
                    // 20 unread chapters; an offset equal to or above the chapter count gives 0 or
                    // less and shows the finished text in grey.
                    int unreadCount = book.ChapterNum - book.lastReadOffSet;
                    if (unreadCount > 0)
                    {
                        item_label_unread.Text = "未读: " + unreadCount.ToString() + " 章";
                        item_label_unread.ForeColor = System.Drawing.Color.FromArgb(255, 46, 26);
                        item_label_unread.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        item_label_unread.Text = "已阅读完毕";
                        item_label_unread.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
                        item_label_unread.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                    // Clicking the read button opens the book through the same handler as clicking
                    // the cover, since both carry the Book in Tag.
                    LayeredSkin.DirectUI.DuiButton item_btn_read = new LayeredSkin.DirectUI.DuiButton();
                    item_btn_read.Name = "break";
                    item_btn_read.AdaptImage = false;
                    item_btn_read.Location = new System.Drawing.Point(100, 85);
                    item_btn_read.Size = new System.Drawing.Size(72, 25);
                    item_btn_read.Tag = book;
                    item_btn_read.Cursor = Cursors.Hand;
                    LayeredSkin.DirectUI.DuiPictureBox item_btn_read_pic = new LayeredSkin.DirectUI.DuiPictureBox();
                    item_btn_read_pic.Name = "break";
                    item_btn_read_pic.SizeMode = PictureBoxSizeMode.StretchImage;
                    item_btn_read_pic.MultiImageAnimation = false;
                    item_btn_read_pic.Location = new System.Drawing.Point(7, 3);
                    item_btn_read_pic.Cursor = Cursors.Hand;
                    LayeredSkin.DirectUI.DuiLabel item_btn_read_title = new LayeredSkin.DirectUI.DuiLabel();
                    item_btn_read_title.Name = "break";
                    item_btn_read_title.Size = new System.Drawing.Size(45, 25);
                    item_btn_read_title.Location = new System.Drawing.Point(26, 1);
                    item_btn_read_title.ForeColor = System.Drawing.Color.White;
                    item_btn_read_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    item_btn_read_title.Font = new System.Drawing.Font(Utils.FontFamilyName, 11, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_btn_read_title.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item_btn_read_title.Cursor = Cursors.Hand;
                    item_btn_read_title.Text = "阅读";
                    // This replaces the location set a few lines earlier, so the icon ends up at
                    // (7, 5).
                    item_btn_read_pic.Location = new System.Drawing.Point(7, 5);
                    item_btn_read_pic.Size = new System.Drawing.Size(16, 16);
                    item_btn_read_pic.Image = delBtnImage;
                    item_btn_read.Controls.Add(item_btn_read_pic);
                    item_btn_read.Controls.Add(item_btn_read_title);
                    item_btn_read.NormalImage = Properties.Resources.Btn_Green_Normal;
                    item_btn_read.HoverImage = Properties.Resources.Btn_Green_Hove;
                    item_btn_read.PressedImage = Properties.Resources.Btn_Green_Press;
                    item_btn_read.MouseClick += Item_pic_MouseClick;

                    // The delete and clean buttons share one click handler and one pair of hover
                    // handlers, which tell them apart by Name, so the two Name values must stay
                    // distinct.
                    LayeredSkin.DirectUI.DuiButton item_btn_del = new LayeredSkin.DirectUI.DuiButton();
                    item_btn_del.Name = "del";
                    item_btn_del.AdaptImage = false;
                    item_btn_del.Location = new System.Drawing.Point(310, 12);
                    item_btn_del.Size = new System.Drawing.Size(16, 16);
                    item_btn_del.Tag = book;
                    item_btn_del.Cursor = Cursors.Hand;
                    item_btn_del.BackColor = Color.FromArgb(255, 255, 255);
                    item_btn_del.NormalImage = Properties.Resources.del_1;
                    item_btn_del.HoverImage = Properties.Resources.del_2;
                    item_btn_del.PressedImage = Properties.Resources.del_2;
                    item_btn_del.MouseClick += Item_del_MouseClick;
                    item_btn_del.MouseEnter += Item_del_MouseEnter;
                    item_btn_del.MouseLeave += Item_del_MouseLeave;
                    // The hint label starts hidden and is shown only while the pointer is over the
                    // delete button; it is found by position, at Controls[8].
                    LayeredSkin.DirectUI.DuiLabel item_btn_del_label = new LayeredSkin.DirectUI.DuiLabel();
                    item_btn_del_label.Size = new System.Drawing.Size(220, 18);
                    item_btn_del_label.Text = "删除这本书吧！";
                    item_btn_del_label.Location = new System.Drawing.Point(100, 12);
                    item_btn_del_label.ForeColor = System.Drawing.Color.FromArgb(238, 93, 93);
                    item_btn_del_label.BackColor = Color.White;
                    item_btn_del_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    item_btn_del_label.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_btn_del_label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item_btn_del_label.Name = "del";
                    item_btn_del_label.Visible = false;

                    LayeredSkin.DirectUI.DuiButton item_btn_clean = new LayeredSkin.DirectUI.DuiButton();
                    item_btn_clean.Name = "clean";
                    item_btn_clean.AdaptImage = false;
                    item_btn_clean.Location = new System.Drawing.Point(310, 36);
                    item_btn_clean.Size = new System.Drawing.Size(16, 16);
                    item_btn_clean.Tag = book;
                    item_btn_clean.BackColor = Color.FromArgb(255, 255, 255);
                    item_btn_clean.Cursor = Cursors.Hand;
                    item_btn_clean.NormalImage = Properties.Resources.clean1;
                    item_btn_clean.HoverImage = Properties.Resources.clean2;
                    item_btn_clean.PressedImage = Properties.Resources.clean2;
                    item_btn_clean.MouseClick += Item_del_MouseClick;
                    item_btn_clean.MouseEnter += Item_del_MouseEnter;
                    item_btn_clean.MouseLeave += Item_del_MouseLeave;
                    // The clean hint label, found at Controls[10], is shown only while the pointer
                    // is over the clean button.
                    LayeredSkin.DirectUI.DuiLabel item_btn_clean_label = new LayeredSkin.DirectUI.DuiLabel();
                    item_btn_clean_label.Size = new System.Drawing.Size(220, 18);
                    item_btn_clean_label.Text = "全部章节下载就免注册啦!";
                    item_btn_clean_label.Location = new System.Drawing.Point(100, 35);
                    item_btn_clean_label.ForeColor = System.Drawing.Color.FromArgb(238, 93, 93);
                    item_btn_clean_label.BackColor = Color.FromArgb(255, 255, 255);
                    item_btn_clean_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    item_btn_clean_label.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_btn_clean_label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item_btn_clean_label.Name = "clean";
                    item_btn_clean_label.Visible = false;


                    LayeredSkin.DirectUI.DuiButton item_btn_export = new LayeredSkin.DirectUI.DuiButton();
                    item_btn_export.Name = "export";
                    item_btn_export.AdaptImage = false;
                    item_btn_export.Location = new System.Drawing.Point(310, 90);
                    item_btn_export.Size = new System.Drawing.Size(16, 16);
                    item_btn_export.Tag = book;
                    item_btn_export.BackColor = Color.FromArgb(255, 255, 255);
                    item_btn_export.Cursor = Cursors.Hand;
                    item_btn_export.NormalImage = Properties.Resources.export_1;
                    // The hover and pressed images are the same as the normal one, so this button
                    // does not change look on hover or press.
                    item_btn_export.HoverImage = Properties.Resources.export_1;
                    item_btn_export.PressedImage = Properties.Resources.export_1;
                    item_btn_export.MouseClick += Item_btn_export_MouseClick;
                    item_btn_export.MouseEnter += Item_btn_export_MouseEnter;
                    item_btn_export.MouseLeave += Item_btn_export_MouseLeave;
                    // The export hint label, found at Controls[12], is shown only while the
                    // pointer is over the export button.
                    LayeredSkin.DirectUI.DuiLabel item_btn_export_label = new LayeredSkin.DirectUI.DuiLabel();
                    item_btn_export_label.Size = new System.Drawing.Size(140, 18);
                    item_btn_export_label.Text = "导出亲，请让他人也看到吧!";
                    item_btn_export_label.Location = new System.Drawing.Point(180, 89);
                    item_btn_export_label.ForeColor = System.Drawing.Color.FromArgb(238, 93, 93);
                    item_btn_export_label.BackColor = Color.FromArgb(255, 255, 255);
                    item_btn_export_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    item_btn_export_label.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item_btn_export_label.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    item_btn_export_label.Name = "export";
                    item_btn_export_label.Visible = false;

                    // The order of these additions fixes the child indices that other methods
                    // read: 0 cover, 4 latest chapter, 5 status badge, 6 unread count, 8 delete
                    // hint, 9 delete button, 10 clean hint, 11 clean button, 12 export hint, 13
                    // export button.
                    item.Controls.Add(item_pic);
                    item.Controls.Add(item_label_type);
                    item.Controls.Add(item_label_title);
                    item.Controls.Add(item_label_author);
                    item.Controls.Add(item_label_lastcpt);
                    item.Controls.Add(item_label_status);
                    item.Controls.Add(item_label_unread);
                    item.Controls.Add(item_btn_read);
                    item.Controls.Add(item_btn_del_label);
                    item.Controls.Add(item_btn_del);
                    item.Controls.Add(item_btn_clean_label);
                    item.Controls.Add(item_btn_clean);
                    item.Controls.Add(item_btn_export_label);
                    item.Controls.Add(item_btn_export);

                    item.Size = size;
                    // getItemInList finds a card by the Book in its Tag, so every card must carry
                    // one.
                    item.Tag = book;
                    item.MouseEnter += Item_MouseEnter;
                    item.MouseLeave += Item_MouseLeave;
                    #endregion item2
                    items[i] = item;
                }
                __LayeredControl_PanelLeft.Items.AddRange(items);
            }
            // Runs on every call so that the list repaints even when it has been emptied.
            __LayeredControl_PanelLeft.RefreshList();
        }

        /// <summary>
        /// Updates the card of the book with this key in place when both the book and its card can
        /// be found; otherwise it falls back to a full rebuild, including when the book is not in
        /// the current filtered list.
        /// </summary>
        public void setItem(string md)
        {
            LayeredSkin.DirectUI.DuiBaseControl item = null;
            Book bm = isInBooks(md);
            if (bm != null)
            {
                // A book in mlist should have a card, because setList makes one card for each
                // book, but a null result still drops to the rebuild branch.
                item = getItemInList(bm.MD);
            }
            if (item != null)
            {
                // The guard makes sure that Controls[6] exists before the labels are read by
                // position.
                if (item.Controls.Count > 6)
                {
                    // Indices 4, 5 and 6 are the latest-chapter label, the status badge and the
                    // unread label, in the order setList adds them.
                    LayeredSkin.DirectUI.DuiLabel lab4 = (LayeredSkin.DirectUI.DuiLabel)item.Controls[4];
                    LayeredSkin.DirectUI.DuiLabel lab5 = (LayeredSkin.DirectUI.DuiLabel)item.Controls[5];
                    LayeredSkin.DirectUI.DuiLabel lab6 = (LayeredSkin.DirectUI.DuiLabel)item.Controls[6];
                    lab4.Text = "最新: " + bm.ChapterTitle;
                    // The values come from the Book object already held in mlist, so the card
                    // shows whatever that object holds at this moment.
                    int unreadCount = bm.ChapterNum - bm.lastReadOffSet;
                    if (unreadCount > 0)
                    {
                        lab6.Text = "未读: " + unreadCount.ToString() + " 章";
                        lab6.ForeColor = System.Drawing.Color.FromArgb(255, 46, 26);
                        lab6.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        lab6.Text = "已阅读完毕";
                        lab6.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
                        lab6.Font = new System.Drawing.Font(Utils.FontFamilyName, 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                    // As in setList, a status matching neither value leaves the badge image as it
                    // was before.
                    if (bm.Status == "连载中")
                    {
                        lab5.BackgroundImage = Properties.Resources.连;
                    }
                    else if (bm.Status == "已完结")
                    {
                        lab5.BackgroundImage = Properties.Resources.完;
                    }
                }
                __LayeredControl_PanelLeft.RefreshList();
            }
            else
            {
                setList();
            }
        }

        /// <summary>
        /// Returns the first book in the filtered list whose MD equals md, or null when there is
        /// none.
        /// </summary>
        public Book isInBooks(string md)
        {
            return mlist.Find(b => b.MD == md);
        }

        /// <summary>
        /// A linear scan over the cards that returns the first one whose Book has the given MD, or
        /// null; cards with a null Tag are skipped.
        /// </summary>
        public LayeredSkin.DirectUI.DuiBaseControl getItemInList(string md)
        {
            LayeredSkin.DirectUI.DuiBaseControl item = null;
            for (int i = 0; i < __LayeredControl_PanelLeft.Items.Count; i++)
            {
                LayeredSkin.DirectUI.DuiBaseControl item_ = __LayeredControl_PanelLeft.Items[i];
                if (item_.Tag != null)
                {
                    Book b = (Book)item_.Tag;
                    if (b.MD == md)
                    {
                        item = item_;
                        break;
                    }
                }
            }
            return item;
        }

        #region 事件
        /// <summary>
        /// Shared by the cover and the read button; it asks the host to show the book's content,
        /// passing its MD between two true flags.
        /// </summary>
        private void Item_pic_MouseClick(object sender, MouseEventArgs e)
        {
            LayeredSkin.DirectUI.DuiBaseControl ct = (LayeredSkin.DirectUI.DuiBaseControl)sender;
            if (ct.Tag != null)
            {
                YouData.Book book = (YouData.Book)ct.Tag;
                main.Refresh("setContent",true, book.MD,true);
            }
        }
        /// <summary>
        /// For a delete, the pending download is dropped before the book's data is deleted, then
        /// the host updates the status bar and the navigation panel; this handler does not rebuild
        /// the list itself.
        /// </summary>
        private void Item_del_MouseClick(object sender, MouseEventArgs e)
        {
            LayeredSkin.DirectUI.DuiBaseControl ct = (LayeredSkin.DirectUI.DuiBaseControl)sender;
            if (ct.Name == "del")
            {
                if (ct.Tag != null)
                {
                    // The hand cursor is cleared so it does not linger on a button whose book is
                    // being deleted; Item_del_MouseEnter sets it back to a hand.
                    ct.Cursor = Cursors.Default;
                    YouData.Book book = (YouData.Book)ct.Tag;
                    BookDownloads.BookDownloader.RemovePendingBook(book.MD);
                    main.Refresh("setBookContentBy", "加载 " + book.Title + " 的数据中...");
                    book.DelBook();
                    main.Refresh("setStatusBarInfo", new YouData.StatusBarInfo(YouData.Status_type.del, "成功删除 " + book.Title + " 这本书"));
                    main.Refresh("setSkinNavPanel", book.MD, "delBookButton", typeName);
                }
            }
            else if (ct.Name == "clean")
            {
                if (ct.Tag != null)
                {
                    YouData.Book book = (YouData.Book)ct.Tag;
                    main.Refresh("setBookContentBy", "删除 " + book.Title + " 的数据中...");
                    // Clearing only removes downloaded chapters; the card stays, and the host is
                    // told to update the navigation panel for this book.
                    book.CleanChapterList();
                    main.Refresh("setSkinNavPanel", book.MD, "setAlertButtonView", "isCleanDownload");
                    main.Refresh("setStatusBarInfo", new YouData.StatusBarInfo(YouData.Status_type.clean, "全部清理 " + book.Title + " 下载章节成功啦"));
                    return;
                }
            }
        }
        /// <summary>
        /// Hides the delete or clean hint by its fixed index; the count checks make sure that index
        /// exists.
        /// </summary>
        private void Item_del_MouseLeave(object sender, EventArgs e)
        {
            LayeredSkin.DirectUI.DuiButton ct = (LayeredSkin.DirectUI.DuiButton)sender;
            LayeredSkin.DirectUI.DuiBaseControl parent = (LayeredSkin.DirectUI.DuiBaseControl)ct.Parent;
            if (ct.Name == "del")
            {
                // A count of at least 9 means index 8 exists.
                if (parent.Controls.Count >= 9)
                {
                    LayeredSkin.DirectUI.DuiLabel label = (LayeredSkin.DirectUI.DuiLabel)parent.Controls[8];
                    label.Visible = false;
                }
            }
            else if (ct.Name == "clean")
            {
                // A count of at least 11 means index 10 exists.
                if (parent.Controls.Count >= 11)
                {
                    LayeredSkin.DirectUI.DuiLabel label = (LayeredSkin.DirectUI.DuiLabel)parent.Controls[10];
                    label.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows the hint label that matches the hovered button, using the same indices as
        /// Item_del_MouseLeave.
        /// </summary>
        private void Item_del_MouseEnter(object sender, EventArgs e)
        {
            LayeredSkin.DirectUI.DuiButton ct = (LayeredSkin.DirectUI.DuiButton)sender;
            LayeredSkin.DirectUI.DuiBaseControl parent = (LayeredSkin.DirectUI.DuiBaseControl)ct.Parent;
            if (ct.Name == "del")
            {
                ct.Cursor = Cursors.Hand;
                if (parent.Controls.Count >= 9)
                {
                    LayeredSkin.DirectUI.DuiLabel label = (LayeredSkin.DirectUI.DuiLabel)parent.Controls[8];
                    label.Visible = true;
                }
            }
            else if (ct.Name == "clean")
            {
                if (parent.Controls.Count >= 11)
                {
                    LayeredSkin.DirectUI.DuiLabel label = (LayeredSkin.DirectUI.DuiLabel)parent.Controls[10];
                    label.Visible = true;
                }
            }
        }

        /// <summary>
        /// Opens the export dialog modally for the book on the card, so the list is blocked until
        /// it closes.
        /// </summary>
        private void Item_btn_export_MouseClick(object sender, MouseEventArgs e)
        {
            LayeredSkin.DirectUI.DuiBaseControl ct = (LayeredSkin.DirectUI.DuiBaseControl)sender;
            if (ct.Tag != null)
            {
                YouData.Book book = (YouData.Book)ct.Tag;
                ExportFile fe = new ExportFile();
                fe.book = book;
                fe.ShowDialog();
            }
        }

        private void Item_btn_export_MouseLeave(object sender, EventArgs e)
        {
            LayeredSkin.DirectUI.DuiButton ct = (LayeredSkin.DirectUI.DuiButton)sender;
            LayeredSkin.DirectUI.DuiBaseControl parent = (LayeredSkin.DirectUI.DuiBaseControl)ct.Parent;
            // A count of at least 13 means Controls[12], the export hint, exists.
            if (parent.Controls.Count >= 13)
            {
                LayeredSkin.DirectUI.DuiLabel label = (LayeredSkin.DirectUI.DuiLabel)parent.Controls[12];
                label.Visible = false;
            }
        }

        private void Item_btn_export_MouseEnter(object sender, EventArgs e)
        {
            LayeredSkin.DirectUI.DuiButton ct = (LayeredSkin.DirectUI.DuiButton)sender;
            LayeredSkin.DirectUI.DuiBaseControl parent = (LayeredSkin.DirectUI.DuiBaseControl)ct.Parent;
            if (parent.Controls.Count >= 13)
            {
                LayeredSkin.DirectUI.DuiLabel label = (LayeredSkin.DirectUI.DuiLabel)parent.Controls[12];
                label.Visible = true;
            }
        }

        /// <summary>
        /// Puts the cover back to 80 by 100 at (10, 10), undoing the hover growth, and sets all
        /// four border widths to zero.
        /// </summary>
        private void Item_MouseLeave(object sender, EventArgs e)
        {
            LayeredSkin.DirectUI.DuiBaseControl ct = (LayeredSkin.DirectUI.DuiBaseControl)sender;
            if (ct.Controls.Count > 0)
            {
                LayeredSkin.DirectUI.DuiPictureBox pic = (LayeredSkin.DirectUI.DuiPictureBox)ct.Controls[0];
                pic.Size = new System.Drawing.Size(80, 100);
                pic.Location = new System.Drawing.Point(10, 10);
                pic.Borders.LeftWidth = pic.Borders.RightWidth=pic.Borders.TopWidth=pic.Borders.BottomWidth=0;
            }
        }

        /// <summary>
        /// Grows the cover by one pixel and moves it up and left by one pixel, from 80 by 100 at
        /// (10, 10) to 81 by 101 at (9, 9), as a hover cue.
        /// </summary>
        private void Item_MouseEnter(object sender, EventArgs e)
        {
            LayeredSkin.DirectUI.DuiBaseControl ct = (LayeredSkin.DirectUI.DuiBaseControl)sender;
            if (ct.Controls.Count > 0)
            {
                LayeredSkin.DirectUI.DuiPictureBox pic = (LayeredSkin.DirectUI.DuiPictureBox)ct.Controls[0];
                pic.Size = new System.Drawing.Size(81,101);
                pic.Location = new System.Drawing.Point(9, 9);
            }
        }

        #endregion
        #region 过滤
        /// <summary>
        /// Stores the filter before filtering so that later type changes reuse it, then filters and
        /// rebuilds the list; filterBooks must run before setList, because setList only reads
        /// mlist.
        /// </summary>
        public void setSelectMenu(int index)
        {
            selectMenuIndex = index;
            filterBooks();
            setList();
        }

        /// <summary>
        /// Reloads the books of typeName on every call, then sets mlist to a new list filtered by
        /// selectMenuIndex and marks the chosen menu item with an image.
        /// </summary>
        private void filterBooks()
        {
            string title = "";
            // All three marks are cleared first so that only the chosen item shows one.
            tsmi_all.Image = null;
            tsmi_read.Image = null;
            tsmi_unread.Image = null;
            list = LocalManage.getByType(typeName);
            // An index other than 0, 1 or 2 leaves mlist as it was and sets the button text to an
            // empty string.
            switch (selectMenuIndex)
            {
                case 0:
                    title = tsmi_all.Text;
                    tsmi_all.Image = Properties.Resources.Popoup_1;
                    // Always true, so mlist becomes a new copy of the whole list rather than the
                    // same list object.
                    mlist = list.FindAll(c => true);
                    break;
                case 1:
                    title = tsmi_read.Text;
                    tsmi_read.Image = Properties.Resources.Popoup_1;
                    // Keeps books with unread chapters; for example 50 chapters with an offset of
                    // 48 passes, while 50 with 50 does not.
                    mlist = list.FindAll(c => c.ChapterNum > c.lastReadOffSet);
                    break;
                case 2:
                    title = tsmi_unread.Text;
                    tsmi_unread.Image = Properties.Resources.Popoup_1;
                    // The exact complement of case 1, so every book falls into one of the two; 50
                    // with 50 lands here.
                    mlist = list.FindAll(c => c.ChapterNum <= c.lastReadOffSet);
                    break;
            }
            // The filter button shows the text of the menu item that was chosen.
            openMenu.Text = title;
        }

        private void navMenusMouseClick(object b, EventArgs c)
        {
            // Opens the filter menu just below the button, 5 pixels to the left of its left edge.
            skinContextMenuStrip1.Show(openMenu, new System.Drawing.Point(-5, openMenu.Size.Height));
        }

        private void tsmi_all_Click(object b, EventArgs c)
        {
            setSelectMenu(0);
        }

        private void tsmi_read_Click(object b, EventArgs c)
        {
            setSelectMenu(1);
        }

        private void tsmi_unread_Click(object b, EventArgs c)
        {
            setSelectMenu(2);
        }

        /// <summary>
        /// The list is redrawn on every resize so that its cards lay out again for the new size.
        /// </summary>
        private void BookUC_Resize(object b, EventArgs c)
        {
            __LayeredControl_PanelLeft.RefreshList();
        }
        #endregion
    }
}
