namespace CPS.Data
{
    /// <summary>
    /// 快捷文本
    /// </summary>
    public class DataQuickTXT
    {
        private string quicktxt = "";
        /// <summary>
        /// 快捷信息
        /// </summary>
        public string QuickTxt { get { return quicktxt; }set { quicktxt = value; } }
    }
}
