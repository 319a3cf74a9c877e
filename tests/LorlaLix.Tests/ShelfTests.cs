/*
 * Checks the shelf tree, the category view and the chapter list. Shelf() saves two books in two
 * categories and starts a main window on the reloaded data. Tests click rows through Click and
 * wait with Until where a list fills later. Tree rows are either category headers tagged with
 * TagGroupInfo or book rows tagged with the book's MD. The category view lists a category's books
 * with read and delete buttons, and deletion is checked again after a reload.
 */
using System.Linq;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using Xunit;
using YouData;
using static LorlaLix.Tests.TestApp;

namespace LorlaLix.Tests
{
    public class ShelfTests
    {
        const string Kept = "收藏";

        /// <summary>Book1 (read up to chapter 5) in the default category and Book2 in 收藏, shown
        /// by a main window started on that data.</summary>
        static MainFrm Shelf()
        {
            NewData();
            // Book1 is read up to offset 5 of its 12 chapters, which later gives 未读: 7 章.
            AddBook(Book1).lastReadOffSet = 5;
            AddBook(Book2).TypeName = Kept;
            // The new category must be in BookTypes for its header to appear after the reload.
            LocalManage.BookTypes.Add(Kept);
            LocalManage.SaveBooks();
            LocalManage.loadCfg();
            return NewMain();
        }

        static BooksTree Tree(MainFrm frm)
        {
            return Get<BooksTree>(Get<Control>(frm, "bookListUC1"), "c1piBookItemTreeList");
        }

        /// <summary>The first line of each row: "category (count)" or the book title.</summary>
        static string[] Rows(LayeredListBox list)
        {
            // Only visible labels count; the first visible one is the header text or the title.
            return list.Items.Select(i => i.Controls.OfType<DuiLabel>().First(l => l.Visible).Text).ToArray();
        }

        static DuiBaseControl Group(MainFrm frm, string type)
        {
            // Category headers are recognised by a TagGroupInfo tag, while book rows hold the MD
            // string, hence Book2.Equals(i.Tag) elsewhere.
            return Tree(frm).Items.First(i => i.Tag is TagGroupInfo && ((TagGroupInfo)i.Tag).Name == type);
        }

        static LayeredListBox TypeBooks(MainFrm frm)
        {
            return Get<LayeredListBox>(Get<Control>(frm, "typeBooksUC1"), "__LayeredControl_PanelLeft");
        }

        static DuiButton Button(DuiBaseControl row, string name)
        {
            return row.Controls.OfType<DuiButton>().First(b => b.Name == name);
        }

        /// <summary>Waits until the chapter list shows this book, and returns its rows.</summary>
        static Chapter[] OpenChapters(MainFrm frm, string md)
        {
            Control uc = Get<Control>(frm, "chapterListUC1");
            LayeredListBox rows = Get<LayeredListBox>(uc, "listBox1");
            // Each row's chapter must belong to the stored book's list, so rows left from a
            // previously opened book don't satisfy the wait.
            Until(() => Get<string>(uc, "BookMd") == md && rows.Items.Count > 0 && rows.Items.All(i => LocalManage.getByMd(md).ChapterList.Contains((Chapter)i.Tag)));
            Assert.True(uc.Visible);
            return rows.Items.Select(i => (Chapter)i.Tag).ToArray();
        }

        [Fact]
        public void ShelfListsBooksByCategoryAndOpensAClickedOne()
        {
            MainFrm frm = Shelf();
            Assert.True(Get<Control>(frm, "bookListUC1").Visible);
            Assert.False(Get<Control>(frm, "skinButton9").Visible);
            // Each header shows its book count in parentheses and is followed by its books.
            Assert.Equal(new[] { LocalManage.DefaultType + " (1)", "青石巷的灯", Kept + " (1)", "星海拾贝" }, Rows(Tree(frm)));

            Click(Tree(frm).Items.First(i => Book2.Equals(i.Tag)));
            Assert.Equal(LocalManage.getByMd(Book2).ChapterList, OpenChapters(frm, Book2));
        }

        [Fact]
        public void OrderButtonOnAShownListStacksItsRowsInTheNewOrder()
        {
            MainFrm frm = Shelf();
            Click(Tree(frm).Items.First(i => Book2.Equals(i.Tag)));
            Chapter[] shown = OpenChapters(frm, Book2);
            Control uc = Get<Control>(frm, "chapterListUC1");
            LayeredListBox rows = Get<LayeredListBox>(uc, "listBox1");
            // The order button toggles: the first press reverses the rows and the second restores
            // them.
            foreach (Chapter[] order in new[] { shown.Reverse().ToArray(), shown })
            {
                Call(uc, "orderBtn_Click", null, System.EventArgs.Empty);
                // After the first row matches, 200 ms of pumping lets the layout settle before
                // positions are checked.
                Until(() => rows.Items[0].Tag == order[0]);
                Pump(200);
                Assert.Equal(order, rows.Items.OrderBy(i => i.Location.Y).Select(i => (Chapter)i.Tag));
                // Rows sit 40 px apart from 0 in the new order; for example, 12 rows sit at Y = 0,
                // 40, …, 440.
                Assert.Equal(Enumerable.Range(0, order.Length).Select(i => 40 * i), rows.Items.Select(i => i.Location.Y));
            }
        }

        [Fact]
        public void ChapterListMenuFiltersAndMarksTheRowsReadUpToTheProgress()
        {
            MainFrm frm = Shelf();
            LocalManage.getByMd(Book1).ChapterList[4].ReadTicks = 1;
            Click(Tree(frm).Items.First(i => Book1.Equals(i.Tag)));
            Control uc = Get<Control>(frm, "chapterListUC1");
            LayeredListBox rows = Get<LayeredListBox>(uc, "listBox1");
            // 从最后一章开始 (the default), 全部, 按进度查看: rows from chapter 5 on, all 12, up to 5.
            foreach (var pick in new[] { new { Menu = "", First = 5, Last = 12 }, new { Menu = "allMenuItem_Click", First = 1, Last = 12 }, new { Menu = "progressMenuItem_Click", First = 1, Last = 5 } })
            {
                if (pick.Menu != "") Call(uc, pick.Menu, null, System.EventArgs.Empty);
                // The row count is Last − First + 1; for the default view that is 12 − 5 + 1 = 8
                // rows, starting at offset 5.
                Until(() => rows.Items.Count == pick.Last - pick.First + 1 && ((Chapter)rows.Items[0].Tag).Offset == pick.First);
                // In every view, rows up to the book's progress of 5 read 已阅读 and later ones read
                // 未阅读.
                Assert.Equal(rows.Items.Select(i => ((Chapter)i.Tag).Offset <= 5 ? "已阅读" : "未阅读"),
                    rows.Items.Select(i => i.Controls.OfType<DuiLabel>().First(l => l.Text.EndsWith("阅读")).Text));
            }
        }

        [Fact]
        public void ReadingMovesTheShelfRowsUnreadCount()
        {
            MainFrm frm = Shelf();
            Click(Tree(frm).Items.First(i => Book2.Equals(i.Tag)));
            Chapter[] shown = OpenChapters(frm, Book2);
            // The second label of a book row holds the unread count, "未读: N 章".
            System.Func<string> unread = () => Tree(frm).Items.First(i => Book2.Equals(i.Tag)).Controls.OfType<DuiLabel>().ElementAt(1).Text;
            // Opening the third chapter sets the progress to 3, so the count drops to length − 3.
            Click(Get<LayeredListBox>(Get<Control>(frm, "chapterListUC1"), "listBox1").Items.First(i => i.Tag == shown[2]));
            Until(() => unread() == "未读: " + (shown.Length - 3) + " 章");

            LocalManage.getByMd(Book2).lastReadOffSet = 5;
            // readChange updates the row at once, with no wait, to length − 5.
            frm.Refresh("readChange", Book2, "下一章");
            Assert.Equal("未读: " + (shown.Length - 5) + " 章", unread());
        }

        [Fact]
        public void CategoryNameShowsItsBooksAndReadOpensOne()
        {
            MainFrm frm = Shelf();
            Control view = Get<Control>(frm, "typeBooksUC1"), reader = Get<Control>(frm, "skinPanel1");
            Click(Tree(frm).Items.First(i => Book2.Equals(i.Tag)));
            OpenChapters(frm, Book2);

            Click(Group(frm, LocalManage.DefaultType));
            Assert.True(view.Visible);
            Assert.False(reader.Visible);
            // The category view replaces the reader panel, and the status bar shows the book
            // count.
            Assert.Equal("1本", Get<Label>(Get<Control>(frm, "statusBarUC1"), "label1").Text);
            DuiBaseControl row = TypeBooks(frm).Items.Single();
            Assert.Equal(Book1, ((Book)row.Tag).MD);
            Assert.Contains("未读: 7 章", row.Controls.OfType<DuiLabel>().Select(l => l.Text));

            // The button named "break" is labelled 阅读; it opens the book in the chapter list and
            // brings the reader panel back.
            DuiButton read = Button(row, "break");
            Assert.Equal("阅读", read.Controls.OfType<DuiLabel>().Single().Text);
            Click(read);
            OpenChapters(frm, Book1);
            Assert.False(view.Visible);
            Assert.True(reader.Visible);
        }

        [Fact]
        public void ClosedCategoryHidesItsRows()
        {
            MainFrm frm = Shelf();
            // The picture box on a header folds the category: its book row disappears, the other
            // categories stay, and the category view is not opened.
            DuiBaseControl toggle = Group(frm, LocalManage.DefaultType).Controls.OfType<DuiPictureBox>().Single();
            Click(toggle);
            Assert.Equal(new[] { LocalManage.DefaultType + " (1)", Kept + " (1)", "星海拾贝" }, Rows(Tree(frm)));
            Assert.False(Get<Control>(frm, "typeBooksUC1").Visible);

            // A second click unfolds the category again.
            Click(Group(frm, LocalManage.DefaultType).Controls.OfType<DuiPictureBox>().Single());
            Assert.Equal(new[] { LocalManage.DefaultType + " (1)", "青石巷的灯", Kept + " (1)", "星海拾贝" }, Rows(Tree(frm)));
        }

        [Fact]
        public void DeletedBookLeavesTheShelfForGood()
        {
            MainFrm frm = Shelf();
            Click(Group(frm, Kept));
            // Deleting the only book in 收藏 leaves its header showing (0) and empties the category
            // view.
            Click(Button(TypeBooks(frm).Items.Single(), "del"));
            string[] left = { LocalManage.DefaultType + " (1)", "青石巷的灯", Kept + " (0)" };
            Assert.Equal(left, Rows(Tree(frm)));
            Assert.Empty(TypeBooks(frm).Items);

            LocalManage.loadCfg();
            // The same rows after a reload show that the deletion was stored.
            frm = NewMain();
            Assert.Equal(left, Rows(Tree(frm)));

            Click(Group(frm, LocalManage.DefaultType));
            Click(Button(TypeBooks(frm).Items.Single(), "del"));
            // With the last book gone, the empty-shelf button returns and the tree is hidden.
            Assert.True(Get<Control>(frm, "skinButton9").Visible);
            Assert.False(Get<Control>(frm, "bookListUC1").Visible);
        }
    }
}
