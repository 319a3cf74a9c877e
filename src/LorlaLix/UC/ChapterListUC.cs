/*
 * Shows a book's chapters as a scrollable list of 40-pixel rows, filtered by reading progress and
 * sorted forward or reversed, and records which chapter the reader opens. A rebuild starts in
 * setList, which queues work on the download thread pool; that work marshals dLoadList onto the
 * list box's UI thread, where getList filters the chapters and rows are reused or created. The
 * keys field holds each row's chapter CMD in listBox1.Items order, so it must always be replaced
 * together with the items. Clicking a row goes through Select and setSelectedEx to setTs, which
 * stamps the read time, saves progress in the background, notifies the owning form and may start
 * another rebuild.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LayeredSkin.Controls;
using LayeredSkin.DirectUI;
using CCWin;
using System.ComponentModel;
using BookDownloads;

namespace LorlaLix.UC
{
    /// <summary>
    /// The owning form drives this control through refresh with event keys; clicks and menu choices
    /// drive it from inside.
    /// </summary>
    public class ChapterListUC : BasicUC
    {
        public static class Const
        {
            /// <summary>
            /// Same value as the key that refresh routes to reloadList.
            /// </summary>
            public const string 刷新 = Utils.EventRefreshMainBodyChapter;
        }

        public ChapterListUC()
        {
            InitializeComponent();
        }
        public ChapterListUC(BasicFrm frm)
        {
            InitializeComponent();
            // main is needed by refresh and setTs; the parameterless constructor leaves it unset,
            // so refresh ignores every key on such an instance.
            main = frm;
        }

        /// <summary>
        /// Key of the book on show; init compares against it to skip redundant loads, and "" means
        /// none is loaded.
        /// </summary>
        public string BookMd = "";
        /// <summary>
        /// Chapter CMD of each list row, in the same order as listBox1.Items, so an index found
        /// here addresses the matching row.
        /// </summary>
        private List<string> keys = new List<string>();
        /// <summary>
        /// CMD of the currently selected row; "" lets dLoadList fall back to the first row.
        /// </summary>
        private string lastCMD = "";
        /// <summary>
        /// Progress offset used both to filter chapters in getList and to style rows as read when a
        /// chapter's Offset is at or below it.
        /// </summary>
        private int offset = 0;
        private YouData.Book md_Obj;
        /// <summary>
        /// 0 keeps chapter order, 1 reverses it.
        /// </summary>
        private int index = 0;//正反序
        /// <summary>
        /// Filter mode: 0 up to the progress offset, 1 from it onward, 2 all chapters.
        /// </summary>
        private int selectIndex = 1;//按进度查看
        /// <summary>
        /// Pending UI-thread call from setListForThread, kept so the next rebuild can wait for it
        /// to finish.
        /// </summary>
        private IAsyncResult nowDelegate;
        // Shared by every row, so a rebuild makes no new fonts.
        private static readonly Font readTitleFont = new Font("宋体", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private static readonly Font unreadTitleFont = new Font("宋体", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private static readonly Font labelFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

        /// <summary>
        /// Ignores a null or empty key and does nothing when main is unset; data[0] is taken as the
        /// book key in both handled cases.
        /// </summary>
        public override void refresh(string key, params object[] data)
        {
            if (!string.IsNullOrEmpty(key) && main != null)
            {
                switch (key)
                {
                    case Utils.EventRefreshMainBody:
                        if (data != null && data.Length > 0)
                        {
                            init(data[0].ToString(), true, true);
                        }
                        break;
                    case Utils.EventRefreshMainBodyChapter:
                        if (data != null && data.Length > 0)
                        {
                            reloadList(data[0].ToString());
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 设置书本md值；
        /// </summary>
        /// <param name="_md"></param>
        /// <param name="isClearPrev">是否清除上一本信息；</param>
        /// <param name="isAction">是否用于点击阅读，如果是就进行阅读进度重定向</param>
        public void init(string _md, bool isClearPrev, bool isAction)
        {
            // A repeated call for the same book does nothing, even with different flags;
            // reloadList gets round this by blanking BookMd first.
            if (BookMd != _md)
            {
                md_Obj = YouData.LocalManage.getByMd(_md);
                lastCMD = "";
                // Reapplies the current filter and order so the menu checkmark and order button
                // match the state getList will use.
                setSelectMenu(selectIndex);//设置菜单按钮显示
                setOrder(index);
                if (isClearPrev)
                {
                    // Without clearing, dLoadList can reuse rows of the previous book whose CMD
                    // happens to match.
                    keys.Clear();
                }
                if (md_Obj != null)
                {
                    // BookMd is only recorded when the book is found, so a later init with the
                    // same key will try again.
                    BookMd = _md;
                    setList(isAction);
                }
                else
                {
                    listBox1.Items.Clear();
                }
            }
        }

        /// <summary>
        /// 刷新指定书本
        /// </summary>
        /// <param name="_md"></param>
        public void reloadList(string _md)
        {
            // Only acts on the book currently shown; blanking BookMd forces init past its
            // same-book guard, and isAction false keeps the read time from being stamped.
            if (_md == this.BookMd)
            {
                _md = this.BookMd;
                this.BookMd = "";
                init(_md, true, false);
            }
        }

        /// <summary>
        /// 事件加载前获取加载数据；
        /// </summary>
        /// <param name="_b"></param>
        /// <returns></returns>
        private List<YouData.Chapter> getList(out List<string> _b)
        {
            // Returns the chapters to show plus their CMDs in a parallel list of equal length and
            // order, and as a side effect sets offset and lastCMD from the most recently read
            // chapter.
            List<YouData.Chapter> _c = md_Obj.ChapterList;
            int _i, count = _c.Count;

            // The filter below uses the book's saved progress; offset is then replaced by the most
            // recently read chapter's Offset once the loop has run.
            offset = md_Obj.lastReadOffSet;

            List<YouData.Chapter> _l = new List<YouData.Chapter>();
            List<string> _bl = new List<string>();

            YouData.Chapter _lastObj = new YouData.Chapter();

            if (count > 0)
            {
                long _ticks = 0;
                for (_i = 0; _i < count; _i++)
                {
                    YouData.Chapter _t = _c[_i];
                    if (!_t.IsDel)
                    {
                        // Strictly greater keeps the first chapter among equal ReadTicks and never
                        // picks a chapter whose ReadTicks is 0; deleted chapters are skipped
                        // altogether.
                        if (_ticks < _t.ReadTicks)
                        {
                            _ticks = _t.ReadTicks;
                            _lastObj = _t;
                        }
                        // Case 2 shows every non-deleted chapter. Case 1 shows chapters at or
                        // after the progress offset. Case 0 shows chapters at or before it.
                        switch (selectIndex)
                        {
                            // Example: with non-deleted Offsets 0 to 4 and lastReadOffSet 2, case
                            // 1 keeps 2, 3 and 4, case 0 keeps 0, 1 and 2, and case 2 keeps all
                            // five; an out-of-range selectIndex keeps none.
                            case 2:
                                _bl.Add(_t.CMD);
                                _l.Add(_t);//只有能确定这个居然有效，才加入；
                                break;
                            case 1:
                                if (_t.Offset >= offset)
                                {
                                    _bl.Add(_t.CMD);
                                    _l.Add(_t);//只有能确定这个居然有效，才加入；
                                }
                                break;
                            case 0:
                                if (_t.Offset <= offset)
                                {
                                    _bl.Add(_t.CMD);
                                    _l.Add(_t);//只有能确定这个居然有效，才加入；
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                //没有找到预设的offset，即最后阅读章节被删除了
                if (_lastObj.ReadTicks > 0)
                {
                    lastCMD = _lastObj.CMD;
                    offset = _lastObj.Offset;
                }
                else
                {
                    lastCMD = "";
                    offset = 0;
                }
            }

            // Both lists are reversed together so index i still pairs a chapter with its CMD.
            if (index == 1)
            {
                _l.Reverse();
                _bl.Reverse();
            }

            _b = _bl;//返回key索引；
            return _l;
        }

        /// <summary>
        /// Maps a chapter CMD to its row through keys, returning null when the CMD has no row.
        /// </summary>
        private DuiBaseControl getChapter(string b)
        {
            int _i = getcheckKeyIndex(b);
            if (_i >= 0)
            {
                return listBox1.Items[_i];
            }
            else
            {
                return null;
            }
        }

        private int getcheckKeyIndex(string b)
        {
            int _i = -1;
            _i = keys.IndexOf(b);
            return _i;
        }
        /// <summary>
        /// 设置章节列表；
        /// </summary>
        public void setList(bool isAction)
        {
            // Runs setListWorker on the download pool so the caller does not wait for the rebuild.
            BookDownloader.threadPool.QueueWorkItem<bool>(new Action<bool>(setListWorker), isAction);
        }
        public delegate void loadList(bool isAction);
        /// <summary>
        /// 设置章节列表,线程方式；
        /// </summary>
        public void setListForThread(object obj)
        {
            // Runs on a pool thread; EndInvoke blocks until the earlier queued dLoadList has
            // finished, so rebuilds run one after another.
            bool isAction = (bool)obj;
            //保证前一个完成；
            if (nowDelegate != null && !nowDelegate.IsCompleted)
            {
                listBox1.EndInvoke(nowDelegate);
            }
            nowDelegate = listBox1.BeginInvoke(new loadList(dLoadList), new object[] { isAction });
        }
        /// <summary>
        /// 设置章节列表内容,线程方式；
        /// </summary>
        public void dLoadList(bool isAction)
        {
            List<string> _b;
            // Runs on the list box's UI thread; getList also resets offset and lastCMD here,
            // before any row is styled.
            List<YouData.Chapter> _c = getList(out _b);
            Size _d = new Size(this.listBox1.Size.Width, 40);

            if (_c.Count > 0)
            {
                DuiBaseControl[] _arr = new DuiBaseControl[_c.Count];
                DuiBaseControl[] _tgs = new DuiBaseControl[listBox1.Items.Count];
                // Old rows are kept in _tgs, still in the order of the old keys, so they can be
                // looked up by CMD below; keys is only replaced after the loop.
                listBox1.Items.CopyTo(_tgs, 0);
                listBox1.Items.Clear();

                int _counts = _c.Count, _countKeys = keys.Count, _resetC = 0;
                try
                {
                    bool _dhw = Utils.FeatureFlag;
                    Image _nr = LorlaLix.Properties.Resources.ReadStaues_No, _yd = LorlaLix.Properties.Resources.ReadStaues_Yes;
                    for (int i = 0; i < _counts; i++)
                    {

                        YouData.Chapter _t = _c[i];
                        DuiBaseControl _cur = null;
                        DuiLabel _labTitle = null, _labRead = null;
                        DuiPictureBox _piceStatus = null;
                        DuiLabel _labDown = null;
                        if (_countKeys > 0)
                        {
                            // A row is reused when its chapter CMD was in the previous list, which
                            // keeps its event handlers and children instead of building new ones.
                            int _findIndex = getcheckKeyIndex(_t.CMD);
                            _cur = (_findIndex < 0 ? null : _tgs[_findIndex]);
                        }
                        if (_cur == null)
                        {
                            _resetC++;
                            _cur = new DuiBaseControl();
                            _labTitle = new DuiLabel();
                            _labTitle.Size = new Size(_d.Width - 30, 18);
                            _labTitle.Text = _t.Title;
                            _labTitle.Location = (_dhw ? new Point(3, 2) : new Point(3, 6));
                            _labTitle.TextAlign = ContentAlignment.MiddleLeft;
                            _labTitle.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            // Title Tag false marks the row as not selected; the hover handlers
                            // and setSelectedEx read and write this flag.
                            _labTitle.Tag = false;

                            _labDown = new DuiLabel();
                            _labDown.Size = new Size(_d.Width - 37, 16);
                            // DownTicks of 0 or less shows the "not downloaded" text, otherwise
                            // the download date as year/month/day.
                            String _cDP = "未下载";
                            if (_t.DownTicks > 0)
                            {
                                DateTime _tdp = new DateTime(_t.DownTicks);
                                _cDP = string.Format("{0:yyyy/MM/dd}", _tdp);
                            }
                            _labDown.Text = _cDP;
                            _labDown.Location = new Point(3, 25);
                            _labDown.ForeColor = Color.FromArgb(180, 180, 180);
                            _labDown.Font = labelFont;
                            _labDown.TextAlign = ContentAlignment.MiddleRight;
                            _labDown.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAlias;

                            _labRead = new DuiLabel();
                            _labRead.Size = new Size(40, 16);
                            if (Utils.FeatureFlag)
                            {
                                _labRead.Location = new Point(18, 25);
                            }
                            else
                            {
                                _labRead.Location = new Point(18, 23);
                            }
                            _labRead.ForeColor = Color.FromArgb(120, 120, 120);
                            _labRead.TextAlign = ContentAlignment.MiddleLeft;
                            _labRead.TextRenderMode = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                            _piceStatus = new DuiPictureBox();
                            _piceStatus.Size = new Size(11, 12);
                            _piceStatus.Location = new Point(5, 26);

                            // Children are added as title, download label, read label, picture;
                            // the reuse branch and setSelectedEx read them back by these indexes.
                            _cur.Controls.Add(_labTitle);
                            _cur.Controls.Add(_labDown);
                            _cur.Controls.Add(_labRead);
                            _cur.Controls.Add(_piceStatus);

                            _cur.Size = new Size(_d.Width - 30, 40);
                            // Rows are stacked 40 pixels apart, matching the 40-pixel step used
                            // for scrolling below.
                            _cur.Location = new Point(15, i * _d.Height);
                            _cur.Tag = _t;

                            _cur.MouseEnter += chapterItem_MouseEnter;
                            _cur.MouseLeave += chapterItem_MouseLeave;
                            _cur.MouseClick += chapterItem_MouseClick;

                        }
                        else
                        {
                            // A reused row may still carry the selected background; it is reset
                            // here and the selection is reapplied after the loop. Its title Tag is
                            // left as it was.
                            _cur.BackColor = Color.White;
                            DuiControlCollection _cs = _cur.Controls;
                            _labTitle = (DuiLabel)_cs[0];
                            _labDown = (DuiLabel)_cs[1];
                            _labRead = (DuiLabel)_cs[2];
                            _piceStatus = (DuiPictureBox)_cs[3];
                            String _cDP = "未下载";
                            if (_t.DownTicks > 0)
                            {
                                DateTime _tdp = new DateTime(_t.DownTicks);
                                _cDP = string.Format("{0:yyyy/MM/dd}", _tdp);
                            }
                            _labDown.Text = _cDP;
                        }
                        // Every row but the first gets a one-pixel top border as a separator.
                        if (i > 0)
                        {
                            _cur.Borders.TopColor = Color.FromArgb(225, 230, 233);
                            _cur.Borders.TopWidth = 1;
                        }
                        // A row is styled as read when its Offset is at or before the current offset.
                        if (_t.Offset <= offset)
                        {
                            _labTitle.ForeColor = Color.FromArgb(68, 108, 203);
                            _labTitle.Font = readTitleFont;
                            _labRead.Font = labelFont;
                            _labRead.ForeColor = Color.FromArgb(100, 100, 100);
                            _labRead.Text = "已阅读";
                            _piceStatus.BackgroundImage = _yd;
                        }
                        else
                        {
                            _labTitle.ForeColor = Color.FromArgb(180, 180, 180);
                            _labTitle.Font = unreadTitleFont;
                            _labRead.Font = labelFont;
                            _labRead.ForeColor = Color.FromArgb(150, 150, 150);
                            _labRead.Text = "未阅读";
                            _piceStatus.BackgroundImage = _nr;
                        }
                        _arr[i] = _cur;
                    }
                }
                catch (Exception ex)
                {
                    // A failure part-way leaves the rest of _arr unfilled; the error is reported
                    // and the rebuild carries on.
                    Utils.ReportWarning("ChapterListUC.dLoadList下载状态加载错误：", YouData.LocalManage.ErrorMessage(ex));
                }
                listBox1.Items.AddRange(_arr);
                _tgs = null;
                // From here on keys matches the new rows, so CMD lookups resolve to indexes in
                // listBox1.Items.
                keys = _b;

                // With no recently read chapter, the first shown row becomes the selection.
                if (string.IsNullOrEmpty(lastCMD) && listBox1.Items.Count > 0)
                {
                    lastCMD = _c[0].CMD;
                }

                if (!string.IsNullOrEmpty(lastCMD))
                {
                    int _bt = getcheckKeyIndex(lastCMD);
                    // The selected chapter has no row under the current filter, so the first row
                    // is selected instead and the book is saved in the background.
                    if (_bt < 0)
                    {
                        _bt = 0;
                        BookDownloader.threadPool.QueueWorkItem<YouData.Book>(new Action<YouData.Book>(saveBook), md_Obj);
                    }
                    if (_bt >= 0 && keys.Count > _bt)
                    {
                        // Timestamps are only stamped when isAction is set, and the reload flag is
                        // false, so this selection never starts another rebuild.
                        setSelectedEx(_bt, true, isAction, false);
                    }
                    if (_bt < 0)
                    {
                        _bt = 0;
                    }
                    //阅读章节在可视范围外则进行可视范围重定向
                    int _top = listBox1.ListTop;
                    if (_bt > 0)
                    {
                        float _h = (float)(this.listBox1.Height / 40f);
                        int _maxVSPos = (int)Math.Floor(_h);
                        if (_bt >= keys.Count)
                        {
                            _bt = keys.Count - 1;
                        }
                        int _it = _bt - _maxVSPos;
                        int _downT = -40 * _bt;
                        int _topT = -40 * _it;
                        if (_top > _topT || _top < _downT)
                        {
                            if (_top > _topT)
                            {
                                _top = -40 * (_bt - 1);
                            }
                            if (_top < _downT)
                            {
                                _top = -40 * (_it + 1);
                            }
                            // Clamped so the list never scrolls above its start or further down
                            // than the last two rows.
                            if (_top > 0)
                            {
                                _top = 0;
                            }
                            if (_top < (keys.Count - 2) * -40)
                            {
                                _top = (keys.Count - 2) * -40;
                            }
                        }
                    }
                    else
                    {
                        _top = 0;
                    }
                    listBox1.ListTop = _top;

                }
            }
            else
            {
                // No chapter passes the filter: rows and keys are emptied together.
                keys = _b;
                listBox1.Items.Clear();
            }
            listBox1.RefreshList();
        }


        /// <summary>
        /// 章节底色变；
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void chapterItem_MouseEnter(Object b, EventArgs c)
        {
            //列表颜色变化；
            DuiBaseControl _t = (DuiBaseControl)b;
            // Skips controls without children; child 0 is the title label that carries the
            // selected flag.
            if (_t.Controls.Count < 1)
            {
                return;
            }
            DuiLabel _lab = (DuiLabel)_t.Controls[0];
            // Selected rows keep their highlight; only unselected rows change colour on hover.
            if (!(bool)_lab.Tag)
            {
                _t.BackColor = Color.FromArgb(236, 236, 236);
            }
        }
        /// <summary>
        /// 章节底色复原；
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void chapterItem_MouseLeave(Object b, EventArgs c)
        {
            //列表颜色复原；
            DuiBaseControl _t = (DuiBaseControl)b;
            if (_t.Controls.Count < 1)
            {
                return;
            }
            DuiLabel _lab = (DuiLabel)_t.Controls[0];
            // Restores white only for unselected rows so the selection highlight survives the
            // pointer leaving.
            if (!(bool)_lab.Tag)//只有没被选中；
            {
                _t.BackColor = Color.White;
            }
        }
        /// <summary>
        /// 章节选中方法；
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void chapterItem_MouseClick(Object b, System.Windows.Forms.MouseEventArgs c)
        {
            DuiBaseControl _bc = (DuiBaseControl)b;
            // Tag holds the chapter set when the row was built.
            YouData.Chapter _cms = (YouData.Chapter)_bc.Tag;
            //改变offset；
            offset = _cms.Offset;

            if (_cms.CMD != lastCMD)
            {
                Select(_cms.CMD, true);
            }
        }
        /// <summary>
        /// 书本章节被选择；
        /// </summary>
        /// <param name="_cmd">章节标记；</param>
        /// <param name="isreloadList">是否刷新按进度查看</param>
        public void Select(string _cmd, bool isreloadList)
        {
            // The old selection is cleared first, then the new one applied; setSelectedEx also
            // sets lastCMD, which is written again at the end.
            int _ik = -1;
            if (!string.IsNullOrEmpty(lastCMD))
            {
                _ik = getcheckKeyIndex(lastCMD);
                if (_ik >= 0 && listBox1.Items.Count > _ik)
                {
                    setSelectedEx(_ik, false, true, isreloadList);
                }
            }
            _ik = getcheckKeyIndex(_cmd);
            if (_ik >= 0 && listBox1.Items.Count > _ik)
            {
                // Stamps the read time; with isreloadList true, setTs also queues a rebuild of the
                // list.
                setSelectedEx(_ik, true, true, isreloadList);
            }
            lastCMD = _cmd;
        }
        /// <summary>
        /// 根据选择状态，设置listBox1所选的索引值（0开始）；
        ///     状态切换方和时间戳发送方；
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void setSelectedEx(int b, bool c, bool e, bool i)
        {
            // b is a row index and must address an existing row; c selects or clears, e stamps the
            // read time, i is passed to setTs to request a rebuild.
            DuiBaseControl _arr = listBox1.Items[b];
            if (_arr.Controls.Count < 4)
            {
                return;
            }

            DuiLabel _labTitle = (DuiLabel)_arr.Controls[0];
            if (c)
            {
                _arr.BackColor = Color.FromArgb(200, 228, 220, 255);
                YouData.Chapter _tag = (YouData.Chapter)_arr.Tag;
                if (e)//时间戳更新
                {
                    setTs(_tag, BookMd, i);//章节格式为YouData.Chapter；
                }
                _labTitle.ForeColor = Color.FromArgb(60, 72, 167);
                // A new bold font is created on every selection instead of using the shared fonts.
                _labTitle.Font = new Font("宋体", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                _labTitle.Tag = true;
                lastCMD = _tag.CMD;
            }
            else
            {
                // Clearing only resets the background and the selected flag; title colour and font
                // stay until the next rebuild restyles them.
                _arr.BackColor = Color.White;
                _labTitle.Tag = false;
            }
        }
        /// <summary>
        /// 阅读时间戳设置
        /// </summary>
        /// <param name="_cms">章节信息；</param>
        /// <param name="_md">书本标识；</param>
        /// <param name="_isOpt">是否操作；</param>
        private void setTs(YouData.Chapter _cms, String _md, bool _isOpt)
        {
            // The same timestamp goes to the chapter and the book, so getList will pick this
            // chapter as the most recently read one.
            _cms.ReadTicks = md_Obj.lastReadTicks = DateTime.Now.Ticks;
            // Progress is saved and the main body notified only when the chapter's Offset differs
            // from the stored one.
            if(md_Obj.lastReadOffSet != _cms.Offset)
            {
                md_Obj.lastReadOffSet = _cms.Offset;
                main.Refresh(Utils.EventRefreshMainBody, _md, Utils.EventDataRead, Utils.EventDataRead_Change);
                BookDownloader.threadPool.QueueWorkItem<YouData.Book>(new Action<YouData.Book>(saveBookProgress), md_Obj);
            }
            if (_isOpt)
            {
                // A rebuild started here runs dLoadList with isAction false, which selects without
                // calling setTs, so the two do not call each other without end.
                setList(false);
            }
            // Always tells the owning form which chapter to switch to, even when progress did not
            // change.
            main.Refresh(Utils.EventFrmMainSwitch, _md, _cms.CMD, false);
        }

        /// <summary>
        /// 阅读进度按钮设置；
        /// </summary>
        /// <param name="index"></param>
        public void setSelectMenu(int index)
        {
            // All checkmarks are cleared first so only the chosen item shows one; an index outside
            // 0 to 2 leaves none, blanks the button text and still stores the index.
            this.progressMenuItem.Image = null;
            this.fromLastMenuItem.Image = null;
            this.allMenuItem.Image = null;

            String _ts = "";
            switch (index)
            {
                case 0:
                    _ts = progressMenuItem.Text;
                    this.progressMenuItem.Image = LorlaLix.Properties.Resources.Popoup_1;
                    break;
                case 1:
                    _ts = fromLastMenuItem.Text;
                    this.fromLastMenuItem.Image = LorlaLix.Properties.Resources.Popoup_1;
                    break;
                case 2:
                    _ts = allMenuItem.Text;
                    this.allMenuItem.Image = LorlaLix.Properties.Resources.Popoup_1;
                    break;
            }
            // getList reads this value, so setList must be called afterwards for the list to
            // follow.
            selectIndex = index;
            this.selectBtn.Text = _ts;
        }

        /// <summary>
        /// 阅读进度处理
        /// </summary>
        private void selectBtn_Click(Object b, EventArgs c)
        {
            chapterSelect.Show(selectBtn, new Point(-5, selectBtn.Size.Height));
        }
        //按进度查看选择
        private void progressMenuItem_Click(object sender, EventArgs e)
        {
            setSelectMenu(0);
            setList(false);
        }
        //从最后一章开始
        private void fromLastMenuItem_Click(object sender, EventArgs e)
        {
            setSelectMenu(1);
            setList(false);
        }
        //全部
        private void allMenuItem_Click(object sender, EventArgs e)
        {
            setSelectMenu(2);
            setList(false);
        }
        /// <summary>
        /// 章节排序设置；
        /// </summary>
        /// <param name="index">排序索引；</param>
        public void setOrder(int index)
        {
            // An index other than 0 or 1 leaves this.index unchanged but blanks the button text.
            String _ss = "";
            switch (index)
            {
                case 0:
                    _ss = "正序排列";
                    this.index = index;
                    orderBtn.NormlBack = LorlaLix.Properties.Resources.ZaBannerTwo;
                    orderBtn.MouseBack = LorlaLix.Properties.Resources.ZaBannerOne;
                    orderBtn.DownBack = LorlaLix.Properties.Resources.ZaBannerOne;
                    break;
                case 1:
                    _ss = "逆序排列";
                    this.index = index;
                    orderBtn.NormlBack = LorlaLix.Properties.Resources.AzBannerTwo;
                    orderBtn.MouseBack = LorlaLix.Properties.Resources.AzBannerOne;
                    orderBtn.DownBack = LorlaLix.Properties.Resources.AzBannerOne;
                    break;
            }
            this.orderBtn.Text = _ss;
        }

        //阅读排序按钮处理
        private void orderBtn_Click(object b, EventArgs c)
        {
            // Toggles between the two orders and rebuilds the list.
            switch (index)
            {
                case 0:
                    setOrder(1);
                    break;
                case 1:
                    setOrder(0);
                    break;
                default:
                    break;
            }
            setList(false);
        }
        /// <summary>
        /// 阅读进度信息复原；
        /// </summary>
        private void ChapterListUC_Load(Object b, EventArgs c)
        {
            // Reapplies the stored filter and order to the menu and button when the control loads.
            setSelectMenu(selectIndex);
            setOrder(index);
        }

        /// <summary>
        /// Builds the child controls: a 40-pixel header with the filter and order buttons above a
        /// list that fills the rest, plus the filter menu with its three items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChapterListUC));
            this.listBox1 = new LayeredSkin.Controls.LayeredListBox();
            this.titleLayPanel = new LayeredSkin.Controls.LayeredPanel();
            this.orderBtn = new CCWin.SkinControl.SkinButton();
            this.selectBtn = new CCWin.SkinControl.SkinButton();
            this.chapterSelect = new CCWin.SkinControl.SkinContextMenuStrip();
            this.progressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromLastMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layerRight = new LayeredSkin.Controls.LayeredBaseControl();
            this.titleLayPanel.SuspendLayout();
            this.chapterSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.AutoFocus = true;
            this.listBox1.BackColor = System.Drawing.Color.Transparent;
            this.listBox1.Borders.BottomColor = System.Drawing.Color.Silver;
            this.listBox1.Borders.BottomWidth = 0;
            this.listBox1.Borders.LeftColor = System.Drawing.Color.Silver;
            this.listBox1.Borders.LeftWidth = 0;
            this.listBox1.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.listBox1.Borders.RightWidth = 1;
            this.listBox1.Borders.TopColor = System.Drawing.Color.Silver;
            this.listBox1.Borders.TopWidth = 0;
            this.listBox1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("listBox1.Canvas")));
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.EnabledMouseWheel = true;
            this.listBox1.ItemSize = new System.Drawing.Size(290, 180);
            this.listBox1.ListTop = 0;
            this.listBox1.Location = new System.Drawing.Point(0, 40);
            this.listBox1.Name = "listBox1";
            this.listBox1.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.listBox1.RollSize = 80;
            this.listBox1.ScrollBarBackColor = System.Drawing.Color.Transparent;
            this.listBox1.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(248)))));
            this.listBox1.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(215)))), ((int)(((byte)(235)))));
            this.listBox1.ScrollBarWidth = 10;
            this.listBox1.ShowScrollBar = true;
            this.listBox1.Size = new System.Drawing.Size(300, 384);
            this.listBox1.SmoothScroll = true;
            this.listBox1.TabIndex = 16;
            this.listBox1.Ulmul = false;
            this.listBox1.Value = 0;
            // 
            // titleLayPanel
            // 
            this.titleLayPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.titleLayPanel.Borders.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.titleLayPanel.Borders.BottomWidth = 1;
            this.titleLayPanel.Borders.LeftColor = System.Drawing.Color.White;
            this.titleLayPanel.Borders.LeftWidth = 15;
            this.titleLayPanel.Borders.RightColor = System.Drawing.Color.White;
            this.titleLayPanel.Borders.RightWidth = 15;
            this.titleLayPanel.Borders.TopColor = System.Drawing.Color.Empty;
            this.titleLayPanel.Borders.TopWidth = 1;
            this.titleLayPanel.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("titleLayPanel.Canvas")));
            this.titleLayPanel.Controls.Add(this.layerRight);
            this.titleLayPanel.Controls.Add(this.orderBtn);
            this.titleLayPanel.Controls.Add(this.selectBtn);
            this.titleLayPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLayPanel.Location = new System.Drawing.Point(0, 0);
            this.titleLayPanel.Name = "titleLayPanel";
            this.titleLayPanel.Size = new System.Drawing.Size(300, 40);
            this.titleLayPanel.TabIndex = 15;
            // 
            // orderBtn
            // 
            this.orderBtn.BackColor = System.Drawing.Color.Transparent;
            this.orderBtn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.orderBtn.DownBack = null;
            this.orderBtn.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.orderBtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.orderBtn.IsEnabledDraw = false;
            this.orderBtn.Location = new System.Drawing.Point(198, 7);
            this.orderBtn.MouseBack = null;
            this.orderBtn.Name = "orderBtn";
            this.orderBtn.NormlBack = null;
            this.orderBtn.Size = new System.Drawing.Size(68, 30);
            this.orderBtn.TabIndex = 1;
            this.orderBtn.UseVisualStyleBackColor = false;
            this.orderBtn.Click += new System.EventHandler(this.orderBtn_Click);
            // 
            // selectBtn
            // 
            this.selectBtn.BackColor = System.Drawing.Color.Transparent;
            this.selectBtn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.selectBtn.DownBack = global::LorlaLix.Properties.Resources.Filter_Press;
            this.selectBtn.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.selectBtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selectBtn.IsEnabledDraw = false;
            this.selectBtn.Location = new System.Drawing.Point(15, 7);
            this.selectBtn.MouseBack = global::LorlaLix.Properties.Resources.Filter_Hover;
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.NormlBack = global::LorlaLix.Properties.Resources.Filter_Normal;
            this.selectBtn.Size = new System.Drawing.Size(100, 30);
            this.selectBtn.TabIndex = 0;
            this.selectBtn.UseVisualStyleBackColor = false;
            this.selectBtn.Click += new System.EventHandler(this.selectBtn_Click);
            // 
            // chapterSelect
            // 
            this.chapterSelect.AllowMerge = false;
            this.chapterSelect.Arrow = System.Drawing.Color.Black;
            this.chapterSelect.Back = System.Drawing.Color.White;
            this.chapterSelect.BackColor = System.Drawing.SystemColors.Control;
            this.chapterSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.chapterSelect.BackRadius = 4;
            this.chapterSelect.Base = System.Drawing.Color.White;
            this.chapterSelect.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.chapterSelect.Font = new System.Drawing.Font("宋体", 9F);
            this.chapterSelect.Fore = System.Drawing.Color.Black;
            this.chapterSelect.HoverFore = System.Drawing.Color.Black;
            this.chapterSelect.ItemAnamorphosis = false;
            this.chapterSelect.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.chapterSelect.ItemBorderShow = false;
            this.chapterSelect.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.chapterSelect.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.chapterSelect.ItemRadius = 4;
            this.chapterSelect.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.chapterSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressMenuItem,
            this.fromLastMenuItem,
            this.allMenuItem});
            this.chapterSelect.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.chapterSelect.Name = "chapterSelect";
            this.chapterSelect.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.chapterSelect.Size = new System.Drawing.Size(124, 70);
            this.chapterSelect.SkinAllColor = true;
            this.chapterSelect.TitleAnamorphosis = true;
            this.chapterSelect.TitleColor = System.Drawing.Color.White;
            this.chapterSelect.TitleRadius = 4;
            this.chapterSelect.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // progressMenuItem
            // 
            this.progressMenuItem.Font = new System.Drawing.Font("宋体", 9F);
            this.progressMenuItem.Name = "progressMenuItem";
            this.progressMenuItem.Size = new System.Drawing.Size(123, 22);
            this.progressMenuItem.Text = "按进度查看";
            this.progressMenuItem.Click += new System.EventHandler(this.progressMenuItem_Click);
            // 
            // fromLastMenuItem
            // 
            this.fromLastMenuItem.Font = new System.Drawing.Font("宋体", 9F);
            this.fromLastMenuItem.Name = "fromLastMenuItem";
            this.fromLastMenuItem.Size = new System.Drawing.Size(123, 22);
            this.fromLastMenuItem.Text = "从最后一章开始";
            this.fromLastMenuItem.Click += new System.EventHandler(this.fromLastMenuItem_Click);
            // 
            // allMenuItem
            // 
            this.allMenuItem.Font = new System.Drawing.Font("宋体", 9F);
            this.allMenuItem.Name = "allMenuItem";
            this.allMenuItem.Size = new System.Drawing.Size(123, 22);
            this.allMenuItem.Text = "全部";
            this.allMenuItem.Click += new System.EventHandler(this.allMenuItem_Click);
            // 
            // layerRight
            // 
            this.layerRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layerRight.Borders.BottomColor = System.Drawing.Color.Empty;
            this.layerRight.Borders.BottomWidth = 1;
            this.layerRight.Borders.LeftColor = System.Drawing.Color.Empty;
            this.layerRight.Borders.LeftWidth = 1;
            this.layerRight.Borders.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.layerRight.Borders.RightWidth = 1;
            this.layerRight.Borders.TopColor = System.Drawing.Color.Empty;
            this.layerRight.Borders.TopWidth = 1;
            this.layerRight.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layerRight.Canvas")));
            this.layerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.layerRight.Location = new System.Drawing.Point(299, 0);
            this.layerRight.Name = "layerRight";
            this.layerRight.Size = new System.Drawing.Size(1, 40);
            this.layerRight.TabIndex = 3;
            // 
            // ChapterListUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.titleLayPanel);
            this.Name = "ChapterListUC";
            this.Size = new System.Drawing.Size(300, 424);
            this.Load += new System.EventHandler(this.ChapterListUC_Load);
            this.titleLayPanel.ResumeLayout(false);
            this.chapterSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Pool-thread entry point; the bool is boxed into setListForThread's object parameter.
        /// </summary>
        private void setListWorker(bool isAction)
        {
            setListForThread(isAction);
        }
        /// <summary>
        /// Runs on the download pool; writes the chapter list and then the book list.
        /// </summary>
        private static void saveBook(YouData.Book _b)
        {
            _b.SaveChapterList();
            YouData.LocalManage.SaveBooks();
        }
        /// <summary>
        /// Same work as saveBook, queued from setTs when reading progress changes.
        /// </summary>
        private static void saveBookProgress(YouData.Book _b)
        {
            _b.SaveChapterList();
            YouData.LocalManage.SaveBooks();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinButton orderBtn;
        private CCWin.SkinControl.SkinButton selectBtn;
        private LayeredSkin.Controls.LayeredListBox listBox1;
        private LayeredSkin.Controls.LayeredPanel titleLayPanel;
        private CCWin.SkinControl.SkinContextMenuStrip chapterSelect;
        private System.Windows.Forms.ToolStripMenuItem progressMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromLastMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allMenuItem;
        private LayeredSkin.Controls.LayeredBaseControl layerRight;
    }
}
