// Small data types of the book site and the download jobs.
using System.Collections.Generic;

namespace YouData
{
    public static class ConstObj
    {
        /// <summary>Separator between chapter texts in HtmlJson.html.</summary>
        public const string ReadLine = "<!--ReadLine-->";
    }

    public enum Enum_Direction { none, prev, next }

    /// <summary>A chapter as the site lists it.</summary>
    public class ChapterBasic
    {
        public string CMD { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
    }

    /// <summary>A list of chapters: HtmlJson.list and ChapterDownObject.Info_List.</summary>
    public class ChapterListInfo
    {
        public List<ChapterBasic> ChapterList { get; set; } = new List<ChapterBasic>();
    }

    /// <summary>Chapter texts joined by ConstObj.ReadLine, one entry in list per text.</summary>
    public class HtmlJson
    {
        public string html { get; set; }
        public ChapterListInfo list { get; set; } = new ChapterListInfo();
    }

    /// <summary>One download job: a run of chapters of one book.</summary>
    public class ChapterDownObject
    {
        public Book book { get; set; }
        public string MD { get; set; }
        public List<Chapter> ChapterList { get; set; } = new List<Chapter>();
        public Enum_Direction Direction { get; set; }
        public ChapterListInfo Info_List { get; set; } = new ChapterListInfo();
    }

    /// <summary>One page of search hits.</summary>
    public class searchResult
    {
        public int PageCount { get; set; }
        public List<Book> ResultList { get; set; } = new List<Book>();
    }
}
