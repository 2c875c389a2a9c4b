/*
 * Holds the DPMR settings as a plain property bag. Each property reads and writes one private
 * field with no validation. The timing values are whole counts in the units named on each
 * property, so the device-side time equals the stored value times that unit.
 */
namespace CPS.Data
{
    /// <summary>
    /// DPMR功能
    /// </summary>
    public class DataDPMR
    {
        private string modelname = "";
        private int modelid = 1;
        /// <summary>
        /// A default of 5 in 100 ms units gives 500 ms of forced DPMR baseband before transmitting.
        /// </summary>
        private int tx_pre_carrier = 5;
        /// <summary>
        /// The default of 0 means no speech delay; each step adds 10 ms.
        /// </summary>
        private int speachdelay = 0;
        /// <summary>
        /// Both call-hold defaults are 5 in 100 ms units, which gives 500 ms for group calls and
        /// 500 ms for individual calls.
        /// </summary>
        private int callgrouphold = 5;
        private int callsinglehold = 5;
        /// <summary>
        /// The automatic reset is counted in whole seconds, so the default of 6 means 6 s.
        /// </summary>
        private int reset = 6;
        private int awakenhead = 0;
        /// <summary>
        /// A default of 3 in 10 ms units gives a 30 ms wait for two-way data, and cfailtimes
        /// repeats the exchange up to 3 times by default.
        /// </summary>
        private int ccwait = 3;
        private int cfailtimes = 3;
        /// <summary>
        /// The minimum reply delay defaults to 1 unit of 10 ms, which is 10 ms. Txdelay below also
        /// defaults to 1, but in 100 ms units, so it is 100 ms.
        /// </summary>
        private int replydelay = 1;
        private int txdelay = 1;
        private int relaymode = 1;
        /// <summary>
        /// The default of 0 selects timeout as the way to release the stun, according to the
        /// Stuntype summary. A value of 1 selects the hand-mic PTT.
        /// </summary>
        private int stuntype = 0;
        private int stuncode = 0;
        private int oacsu = 0;
        /// <summary>
        /// The default of 1 leaves the message-receive tone off according to the Messagedata
        /// summary, and 2 turns it on. The values are 1-based here, unlike the 0/1 fields above.
        /// </summary>
        private int messagedata = 1;
        /// <summary>
        /// 型号代码名称
        /// </summary>
        public string Modelname
        { get { return modelname; } set { modelname = value; } }
        /// <summary>
        /// 型号ID
        /// </summary>
        public int Modelid
        { get { return modelid; } set { modelid = value; } }
        /// <summary>
        /// 延时发送灯光长压值，单位100ms
        /// </summary>
        public int Txdelay
        { get { return txdelay; } set { txdelay = value; } }
        /// <summary>
        /// 强制发射DPMR红色基带信号，单位100ms
        /// </summary>
        public int Tx_pre_carrier
        { get { return tx_pre_carrier; } set { tx_pre_carrier = value; } }
        /// <summary>
        /// 延时发送通话，单位10ms
        /// </summary>
        public int Speachdelay
        { get { return speachdelay; } set { speachdelay = value; } }
        /// <summary>
        /// 群呼保持，单位100ms
        /// </summary>
        public int Callgrouphold
        { get { return callgrouphold; } set { callgrouphold = value; } }
        /// <summary>
        /// 个呼保持，单位100ms
        /// </summary>
        public int Callsinglehold
        { get { return callsinglehold; } set { callsinglehold = value; } }
        /// <summary>
        /// 自动复位，单位1s
        /// </summary>
        public int Reset
        { get { return reset; } set { reset = value; } }
        /// <summary>
        /// 唤醒头发射
        /// </summary>
        public int Awakenhead
        { get { return awakenhead; } set { awakenhead = value; } }
        /// <summary>
        /// 双向数据等待时间，单位10ms
        /// </summary>
        public int Ccwait
        { get { return ccwait; } set { ccwait = value; } }
        /// <summary>
        /// 双向数据重复次数
        /// </summary>
        public int Cfailtimes
        { get { return cfailtimes; } set { cfailtimes = value; } }
        /// <summary>
        /// 回复最短延时，单位10ms
        /// </summary>
        public int Replydelay
        { get { return replydelay; } set { replydelay = value; } }
        /// <summary>
        /// 数据接力
        /// </summary>
        public int Relaymode
        { get { return relaymode; } set { relaymode = value; } }
        /// <summary>
        /// 电台眩晕禁用，0超时，1手麦PTT
        /// </summary>
        public int Stuntype
        { get { return stuntype; } set { stuntype = value; } }
        /// <summary>
        /// 电台眩晕解除码
        /// </summary>
        public int Stuncode
        { get { return stuncode; } set { stuncode = value; } }
        /// <summary>
        /// OACSU核心网模式。核心网未开启时，自身激活数据
        /// </summary>
        public int Oacsu
        { get { return oacsu; } set { oacsu = value; } }
        /// <summary>
        /// 消息接收提示音，1关闭，2开启
        /// </summary>
        public int Messagedata
        { get { return messagedata; } set { messagedata = value; } }
    }
}
