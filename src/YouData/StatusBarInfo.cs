// What the status bar shows: icon, message(s), progress and colours chosen by the kind of news.
using System;
using System.Drawing;
using LorlaLix.Properties;

namespace YouData
{
    /// <summary>
    /// bookshelf has no case of its own and takes the default colour and icon.
    /// </summary>
    public enum Status_type { bookshelf, search, update, del, clean, read }

    public class StatusBarInfo
    {
        public Image icon;
        public bool needProcess;
        public Color ProcessColor;
        public int ProcessValue;
        public string MainMsg;
        public string SubMsg = "";
        public Color ForceColor;

        public StatusBarInfo(Status_type type, string mainMsg)
        {
            // A null message is stored as an empty string.
            MainMsg = mainMsg ?? "";
            switch (type)
            {
                case Status_type.search: ForceColor = Color.RoyalBlue; icon = Img(() => Resources.Filter_Normal); break;
                case Status_type.update: ForceColor = Color.SeaGreen; icon = Img(() => Resources.Syn); break;
                case Status_type.del: ForceColor = Color.Firebrick; icon = Img(() => Resources.del_1); break;
                case Status_type.clean: ForceColor = Color.DarkOrange; icon = Img(() => Resources.clean1); break;
                case Status_type.read: ForceColor = Color.SaddleBrown; icon = Img(() => Resources.Book_Youdu); break;
                default: ForceColor = Color.DimGray; icon = Img(() => Resources.Book_Open); break;
            }
            // The progress bar uses the message colour unless the caller sets another.
            ProcessColor = ForceColor;
        }

        public StatusBarInfo(Status_type type, string mainMsg, int percent) : this(type, mainMsg)
        {
            needProcess = true;
            // The percentage is clamped to 0..100: 150 gives 100 and -5 gives 0.
            ProcessValue = Math.Max(0, Math.Min(100, percent));
        }

        public StatusBarInfo(Status_type type, string mainMsg, string subMsg) : this(type, mainMsg)
        {
            // A null sub-message is stored as an empty string, the same as the other constructors'
            // default.
            SubMsg = subMsg ?? "";
        }

        // A missing resource gives no icon rather than an exception.
        private static Image Img(Func<Image> get)
        {
            try { return get(); } catch { return null; }
        }
    }
}
