/*
 * Holds the DTMF settings: nine timing and mode options as integers, four signalling codes as
 * strings, and sixteen auto-dial memories, Storage1 to Storage16. All integers start at 0 and all
 * strings start empty. The properties pass values through unchanged, so no length, digit-set or
 * range rule is enforced in this class.
 */
namespace CPS.Data
{
    /// <summary>
    /// DTMF参数
    /// </summary>
    public class DataDTMF
    {
        /// <summary>
        /// The integer fields carry no unit and no mapping here. This class does not decide what a
        /// stored number like 0 means for a rate or a time.
        /// </summary>
        private int speedSendDtmf = 0;
        private int dtmfPreloadTime = 0;
        private int firstWordDelayTime = 0;
        /// <summary>
        /// CallGroupWord and Sapcing_code are stored as single integers, unlike IDWord and the
        /// other codes, which are strings of any content.
        /// </summary>
        private int callGroupWord = 0;
        private int sapcing_code = 0;
        private int autoResetTime = 0;
        private int autoResponse = 0;
        /// <summary>
        /// RemoteKillType is stored apart from RemoteKillWord. Nothing here ties the type to
        /// whether a kill code has been entered.
        /// </summary>
        private int remoteKillType = 0;
        private int sideTone = 0;
        /// <summary>
        /// The four code strings start empty rather than null, so callers can read their Length on
        /// a new object. The setters also accept null, which would undo that.
        /// </summary>
        private string iDWord = "";
        private string remoteKillWord = "";
        private string onLineWord = "";
        private string offLineWord = "";
        /// <summary>
        /// The sixteen memories are separate fields rather than an array. Code that walks them must
        /// name each property in turn or find them by reflection, and adding another memory means
        /// adding a new field and property pair.
        /// </summary>
        private string storage1 = "";
        private string storage2 = "";
        private string storage3 = "";
        private string storage4 = "";
        private string storage5 = "";
        private string storage6 = "";
        private string storage7 = "";
        private string storage8 = "";
        private string storage9 = "";
        private string storage10 = "";
        private string storage11 = "";
        private string storage12 = "";
        private string storage13 = "";
        private string storage14 = "";
        private string storage15 = "";
        /// <summary>
        /// The count of sixteen memories is set only by these declarations. Nothing else in the
        /// class records it, so a loop over the memories has to hard-code the number.
        /// </summary>
        private string storage16 = "";

        /// <summary>
        /// DTMF速率
        /// </summary>
        public int SpeedSendDtmf { get { return speedSendDtmf; } set { speedSendDtmf = value; } }
        /// <summary>
        /// DTMF预载波时间
        /// </summary>
        public int DtmfPreloadTime { get { return dtmfPreloadTime; } set { dtmfPreloadTime = value; } }
        /// <summary>
        /// 首位数码时间
        /// </summary>
        public int FirstWordDelayTime { get { return firstWordDelayTime; } set { firstWordDelayTime = value; } }
        /// <summary>
        /// 组呼码
        /// </summary>
        public int CallGroupWord { get { return callGroupWord; } set { callGroupWord = value; } }
        /// <summary>
        /// 间隔码
        /// </summary>
        public int Sapcing_code { get { return sapcing_code; } set { sapcing_code = value; } }
        /// <summary>
        /// 自动复位时间
        /// </summary>
        public int AutoResetTime { get { return autoResetTime; } set { autoResetTime = value; } }
        /// <summary>
        /// 自动应答
        /// </summary>
        public int AutoResponse { get { return autoResponse; } set { autoResponse = value; } }
        /// <summary>
        /// 遥毙类型
        /// </summary>
        public int RemoteKillType { get { return remoteKillType; } set { remoteKillType = value; } }
        /// <summary>
        /// 侧音
        /// </summary>
        public int SideTone { get { return sideTone; } set { sideTone = value; } }
        /// <summary>
        /// 本机码
        /// </summary>
        public string IDWord { get { return iDWord; } set { iDWord = value; } }
        /// <summary>
        /// 遥毙码
        /// </summary>
        public string RemoteKillWord { get { return remoteKillWord; } set { remoteKillWord = value; } }
        /// <summary>
        /// 上线码
        /// </summary>
        public string OnLineWord { get { return onLineWord; } set { onLineWord = value; } }
        /// <summary>
        /// 下线码
        /// </summary>
        public string OffLineWord { get { return offLineWord; } set { offLineWord = value; } }
        /// <summary>
        /// 自动拨号存储1
        /// </summary>
        public string Storage1 { get { return storage1; } set { storage1 = value; } }
        /// <summary>
        /// 自动拨号存储2
        /// </summary>
        public string Storage2 { get { return storage2; } set { storage2 = value; } }
        /// <summary>
        /// 自动拨号存储3
        /// </summary>
        public string Storage3 { get { return storage3; } set { storage3 = value; } }
        /// <summary>
        /// 自动拨号存储4
        /// </summary>
        public string Storage4 { get { return storage4; } set { storage4 = value; } }
        /// <summary>
        /// 自动拨号存储5
        /// </summary>
        public string Storage5 { get { return storage5; } set { storage5 = value; } }
        /// <summary>
        /// 自动拨号存储6
        /// </summary>
        public string Storage6 { get { return storage6; } set { storage6 = value; } }
        /// <summary>
        /// 自动拨号存储7
        /// </summary>
        public string Storage7 { get { return storage7; } set { storage7 = value; } }
        /// <summary>
        /// 自动拨号存储8
        /// </summary>
        public string Storage8 { get { return storage8; } set { storage8 = value; } }
        /// <summary>
        /// 自动拨号存储9
        /// </summary>
        public string Storage9 { get { return storage9; } set { storage9 = value; } }
        /// <summary>
        /// 自动拨号存储10
        /// </summary>
        public string Storage10 { get { return storage10; } set { storage10 = value; } }
        /// <summary>
        /// 自动拨号存储11
        /// </summary>
        public string Storage11 { get { return storage11; } set { storage11 = value; } }
        /// <summary>
        /// 自动拨号存储12
        /// </summary>
        public string Storage12 { get { return storage12; } set { storage12 = value; } }
        /// <summary>
        /// 自动拨号存储13
        /// </summary>
        public string Storage13 { get { return storage13; } set { storage13 = value; } }
        /// <summary>
        /// 自动拨号存储14
        /// </summary>
        public string Storage14 { get { return storage14; } set { storage14 = value; } }
        /// <summary>
        /// 自动拨号存储15
        /// </summary>
        public string Storage15 { get { return storage15; } set { storage15 = value; } }
        /// <summary>
        /// 自动拨号存储16
        /// </summary>
        public string Storage16 { get { return storage16; } set { storage16 = value; } }
    }
}
