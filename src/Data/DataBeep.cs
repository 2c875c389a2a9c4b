/*
 * Holds eleven tone and prompt settings as integers. Every property is a plain getter and setter
 * over its field, with no range check, so any integer can be stored.
 */
namespace CPS.Data
{
    /// <summary>
    /// 提示音设置
    /// </summary>
    public class DataBeep
    {
        /// <summary>
        /// Every field starts at 1 instead of the int default 0. A newly built DataApplication
        /// therefore carries 1 for each of these settings until a loaded or edited value replaces
        /// it.
        /// </summary>
        private int key = 1;
        private int lowV = 1;
        private int startup = 1;
        /// <summary>
        /// Voice_prompt is kept in the same integer form as the tone switches, although it names
        /// spoken announcements rather than a tone.
        /// </summary>
        private int voice_prompt = 1;
        private int beep = 1;
        private int callout = 1;
        private int callsingle = 1;
        private int callgroup = 1;
        private int calloutend = 1;
        private int callend = 1;
        private int message = 1;

        /// <summary>
        /// 按键音
        /// </summary>
        public int Key { get { return key; } set { key = value; } }
        /// <summary>
        /// 低电压提示音
        /// </summary>
        public int LowV { get { return lowV; } set { lowV = value; } }
        /// <summary>
        /// 开机提示音
        /// </summary>
        public int Startup { get { return startup; } set { startup = value; } }
        /// <summary>
        /// 语音播报
        /// </summary>
        public int Voice_prompt { get { return voice_prompt; } set { voice_prompt = value; } }
        /// <summary>
        /// 提示音
        /// </summary>
        public int Beep { get { return beep; } set { beep = value; } }
        /// <summary>
        /// 呼出提示音
        /// </summary>
        public int Callout { get { return callout; } set { callout = value; } }
        /// <summary>
        /// 个呼提示音
        /// </summary>
        public int Callsingle { get { return callsingle; } set { callsingle = value; } }
        /// <summary>
        /// 组呼提示音
        /// </summary>
        public int Callgroup { get { return callgroup; } set { callgroup = value; } }
        /// <summary>
        /// 呼叫结束提示音
        /// </summary>
        public int Calloutend { get { return calloutend; } set { calloutend = value; } }
        /// <summary>
        /// 通话结束提示音
        /// </summary>
        public int Callend { get { return callend; } set { callend = value; } }
        /// <summary>
        /// 短信息提示音
        /// </summary>
        public int Message { get { return message; } set { message = value; } }
    }
}
