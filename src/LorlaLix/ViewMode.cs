namespace LorlaLix
{
    /// <summary>
    /// 主界面的页面：书架、搜索
    /// </summary>
    public enum ViewMode
    {
        None = 0,
        MainTab = 1,
        SearchTab = 2
    }

    public static class CommKeys
    {
        public const string StatusBar = "statusbar";
    }
}
