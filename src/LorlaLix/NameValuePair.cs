namespace NameValues
{
    /// <summary>
    /// 下拉框的显示名与值
    /// </summary>
    public class NameValuePair
    {
        public NameValuePair(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public int Value { get; private set; }
    }
}
