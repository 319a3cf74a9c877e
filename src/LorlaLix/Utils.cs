/*
 * Static helpers used across the app: an administrator check on the current Windows identity,
 * string message keys passed between forms and controls, a few app-wide settings, and a small file
 * logger. Each Report method passes its own level name to WriteLog. WriteLog appends one
 * timestamped line to log.txt in LocalManage.Path_base while holding a shared lock, so concurrent
 * writers don't interleave lines. Any failure is swallowed, so logging never throws into the
 * caller.
 */
using System.Security.Principal;
using System.Windows.Forms;
using YouData;

namespace LorlaLix
{
    public class Utils
    {
        /// <summary>
        /// 判断是否是管理员权限启动程序
        /// </summary>
        /// <returns></returns>
        public static bool IsAdministrator()
        {
            // This checks the process token's role, so an administrator account running without
            // UAC elevation gets false.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        

        /// <summary>
        /// 消息键：打开一本书的章节列表 / 重新载入章节列表 / 阅读进度 / 切换到阅读
        /// </summary>
        public const string EventRefreshMainBody = "EventRefreshMainBody";
        /// <summary>
        /// Several key values differ from their constant names, so match on the value when tracing
        /// who sends or handles a message.
        /// </summary>
        public const string EventRefreshMainBodyChapter = "show_infolist_byMD";
        public const string EventDataRead = "EventDataRead";
        public const string EventDataRead_Change = "EventDataRead_Change";
        public const string EventFrmMainSwitch = "read";

        #region Book
        internal static string StoredText = "Lorlalix/2.0.1";
        internal static bool FeatureFlag = false;
        internal static string FontFamilyName = "Microsoft YaHei UI";
        #endregion

        #region Report
        /// <summary>
        /// The second argument becomes the message text of the log line. It is trimmed, and null
        /// becomes empty.
        /// </summary>
        internal static void ReportWarning(string table, string book_id)
        {
            WriteLog("Warning", table, book_id);
        }

        internal static void ReportError(string table, string book_id)
        {
            WriteLog("Error", table, book_id);
        }

        internal static void ReportInfo(string table, string book_id)
        {
            WriteLog("Info", table, book_id);
        }

        internal static void ReportDebug(string table, string book_id)
        {
            WriteLog("Debug", table, book_id);
        }

        internal static void ReportTrace(string table, string book_id)
        {
            WriteLog("Trace", table, book_id);
        }

        // Appends "time [level] table message" to log.txt under LocalManage.Path_base; never throws.
        private static void WriteLog(string level, string table, string message)
        {
            try
            {
                // For example, ReportError("books", " 42 ") appends "<timestamp> [Error] books 42"
                // followed by a newline.
                string line = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + table + " " + (message ?? "").Trim() + System.Environment.NewLine;
                lock (lockChpterObj)
                    System.IO.File.AppendAllText(System.IO.Path.Combine(LocalManage.Path_base, "log.txt"), line);
            }
            catch { }
        }
        #endregion

        #region Chapter

        /// <summary>
        /// Every WriteLog call locks this object. Locking anything per call instead would let two
        /// threads append to log.txt at the same time.
        /// </summary>
        static object lockChpterObj = new object();

        #endregion
    }
}
