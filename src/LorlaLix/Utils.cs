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
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        

        #region Book
        internal static string StoredText = "Lorlalix/2.0.1";
        internal static bool FeatureFlag = false;
        /// <summary>
        /// The designer code builds panel fonts from this name, so changing it changes the toolbar
        /// font.
        /// </summary>
        internal static string FontFamilyName = "Microsoft YaHei UI";
        #endregion

        #region Report
        internal static void ReportWarning(string table, string book_id)
        {
        }

        internal static void ReportError(string table, string book_id)
        {
        }

        internal static void ReportInfo(string table, string book_id)
        {
        }

        internal static void ReportDebug(string table, string book_id)
        {
        }

        internal static void ReportTrace(string table, string book_id)
        {
        }
        #endregion

        #region Chapter

        /// <summary>
        /// Private and static: one lock shared by every caller in this class.
        /// </summary>
        static object lockChpterObj = new object();

        #endregion
    }
}
