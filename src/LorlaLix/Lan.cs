namespace LorlaLix
{
    /// <summary>
    /// 下载与搜索的提示文字
    /// </summary>
    public static class Lan
    {
        public const string _ = " ";
        public const string 的_ = "下载";
        public const string 的 = " 的 ";
        public const string 书架 = "书架";
        public const string 书架开始下载 = "书架开始下载";
        public const string 本书 = "本书";
        public const string 已经处理 = "已经处理第";
        public const string 来自 = "/";
        public const string 本书中的_ = "本书：";
        public const string 书架正在更新 = "书架正在更新第";
        public const string 书架正在抓取 = "书架正在抓取第";
        public const string 书架正在 = "书架已更新第";
        public const string 更新书籍时错误_ = "更新书籍时错误：";
        public const string 书名 = "书名：";
        public const string 获取完成 = " 获取完成 ";
        public const string 书架更新结束 = "书架更新结束";
        public const string 书架更新被取消了 = "书架更新被取消了";
        public const string 条 = "条";
        public const string 章目录_ = "章目录 ";
        public const string 章目录 = "章目录/";
        public const string 章 = "章";
        public const string 章节列表开始下载 = " 章节列表开始下载 ";
        public const string 章节 = "章节";
        public const string 章节更新 = "章节更新";
        public const string 下载完成 = " 下载完成";
        public const string 最后章节 = "，最后章节：";
        public const string 的内容 = " 的内容";
        public const string 章内容下载结束 = "章内容下载结束，";
        public const string 耗时 = "耗时 ";
        public const string 正在搜索 = "正在搜索 ";
        public const string 搜索_ = "搜索 ";
        public const string 获取到_ = "获取到 ";
        public const string 完全_ = "完成 ";
        public const string 共搜索到_ = "共搜索到 ";
        public const string 部分_ = "部分完成 ";
    }
}
