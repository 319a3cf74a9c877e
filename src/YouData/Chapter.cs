// A chapter of a book on the shelf; its text is kept in Books/<MD>/<CMD>.txt.
using System.IO;
using System.Text;

namespace YouData
{
    public class Chapter : ChapterBasic
    {
        /// <summary>1-based position in Book.ChapterList.</summary>
        public int Offset { get; set; }
        /// <summary>Ticks when the text was saved; 0 = not downloaded.</summary>
        public long DownTicks { get; set; }
        /// <summary>Ticks of the last reading; 0 = never.</summary>
        public long ReadTicks { get; set; }
        public bool IsDel { get; set; }

        public void SaveFile(string md, string content)
        {
            LocalManage.WriteFile(LocalManage.ChapterFile(md, CMD), content, new UTF8Encoding(false));
        }

        public string LoadContent(string md)
        {
            try
            {
                string path = LocalManage.ChapterFile(md, CMD);
                return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
            }
            catch
            {
                return "";
            }
        }
    }
}
