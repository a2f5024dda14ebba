namespace TALNENIX.Management
{
    public class CodeSmartSetting
    {
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public string Code { get; set; }
        public int Type { get; set; }
    }
}
