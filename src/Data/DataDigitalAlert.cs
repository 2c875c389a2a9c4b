/*
 * Holds the digital emergency alarm settings as six integers, all starting at 0, with setters that
 * store any value unchecked.
 */
namespace CPS.Data
{
    /// <summary>
    /// 数字紧急报警
    /// </summary>
    public class DataDigitalAlert
    {
        private int alert_type = 0;
        private int mode = 0;
        /// <summary>
        /// This field counts only digital channels, while the analog alarm's jump field counts
        /// analog ones. So the same number n can select two different channels in the two classes.
        /// </summary>
        private int jumpchannel = 0;
        private int alert_times = 0;
        private int hot_mic = 0;
        private int rx = 0;

        /// <summary>
        /// 报警类型
        /// </summary>
        public int Alert_type { get { return alert_type; } set { alert_type = value; } }
        /// <summary>
        /// 报警模式
        /// </summary>
        public int Mode { get { return mode; } set { mode = value; } }
        /// <summary>
        /// 报警跳转信道：0当前信道，n为第n个数字信道
        /// </summary>
        public int Jumpchannel { get { return jumpchannel; } set { jumpchannel = value; } }
        /// <summary>
        /// 紧急报警次数
        /// </summary>
        public int Alert_times { get { return alert_times; } set { alert_times = value; } }
        /// <summary>
        /// 热麦持续时间
        /// </summary>
        public int Hot_mic { get { return hot_mic; } set { hot_mic = value; } }
        /// <summary>
        /// 接收持续时间
        /// </summary>
        public int Rx { get { return rx; } set { rx = value; } }
    }
}
