/*
 * Holds the analog emergency alarm settings as three integers, each starting at 0. The setters
 * store any value without a range check, so a new object jumps to the current channel.
 */
namespace CPS.Data
{
    /// <summary>
    /// 模拟紧急报警
    /// </summary>
    public class DatAnaAlert
    {
        private int alerttype = 0;
        private int jumpchannel = 0;
        private int alerthold = 0;

        /// <summary>
        /// 报警类型
        /// </summary>
        public int Alerttype { get { return alerttype; } set { alerttype = value; } }
        /// <summary>
        /// 报警跳转信道：0当前信道，n为第n个模拟信道
        /// </summary>
        public int Jumpchannel { get { return jumpchannel; } set { jumpchannel = value; } }
        /// <summary>
        /// 报警持续时间
        /// </summary>
        public int Alerthold { get { return alerthold; } set { alerthold = value; } }
    }
}
