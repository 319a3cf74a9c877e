/*
 * Two plain holders let a work task carry a book, or a book and one of its chapters, together with
 * an integer order value as a single object. BookWorkObject starts with a null book and a zero
 * Count. ChapterWorkObject's constructor fills both references with new empty objects, so its
 * getters return null only if a caller assigns null.
 */
namespace LorlaLix
{
    /// <summary>
    /// 书籍详情任务处理对象
    /// </summary>
    public class BookWorkObject
    {
        private YouData.Book _book;
        /// <summary>
        /// 当前书籍
        /// </summary>
        public YouData.Book book
        {
            get { return _book; }
            set { _book = value; }
        }

        /// <summary>
        /// The order value is stored exactly as given: nothing here checks its range, so negatives
        /// and duplicates are kept.
        /// </summary>
        private int _count;
        /// <summary>
        /// 对象排序
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
    }

    /// <summary>
    /// 章节详情任务处理对象
    /// </summary>
    public class ChapterWorkObject
    {
        public ChapterWorkObject()
        {
            // Both objects are created up front, so callers can set members on book and chapter
            // without checking for null first.
            this.book = new YouData.Book();
            this.chapter = new YouData.Chapter();
            this.count = 0;
        }

        private YouData.Chapter _chapter;
        /// <summary>
        /// 当前章节
        /// </summary>
        public YouData.Chapter chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }

        private int _count;
        /// <summary>
        /// 排序
        /// </summary>
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        private YouData.Book _book;
        /// <summary>
        /// 当前书籍
        /// </summary>
        public YouData.Book book
        {
            get { return _book; }
            set { _book = value; }
        }
    }
}
