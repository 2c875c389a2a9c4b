/*
 * Describes one channel. Alias, receive and transmit frequencies and tone codes are strings, the
 * mode switches are integers, and there are references to a transmit contact, a group-call list
 * and a scan list. A new channel uses 400.125000 on both directions with tones Off, and its three
 * references point at the shared "none" objects in DataApplication rather than null. CompareTo
 * orders channels by Channel_Index alone, so sorting a list of channels puts them in index order.
 */
using System;

namespace CPS.Data
{
    /// <summary>
    /// 信道
    /// </summary>
    public class DataChannelInfo : IComparable
    {
        private string channelID = "";
        /// <summary>
        /// Frequencies are text with six decimals, so any comparison or arithmetic needs parsing
        /// first. Receive and transmit start equal, so a new channel uses one frequency both ways.
        /// </summary>
        private string rxFreq = "400.125000";
        private string txFreq = "400.125000";
        private string rxCtsDcs = "Off";
        private string txCtsDcs = "Off";
        private int channeltype = 0;
        private int mixmode = 0;
        private int txban = 0;
        private int powerMode = 0;
        private int compandor = 0;
        private int scramble = 0;
        private int reverse = 0;
        private int talkAround = 0;
        private int bandWide = 0;
        private int pttID = 0;
        private int busyLockana = 0;
        private int busyLockdig = 0;
        private int rxcolor = 0;
        private int txcolor = 0;
        private int digEncry = 0;
        /// <summary>
        /// Every new channel starts with index 0, so until indexes are assigned, CompareTo reports
        /// all new channels as equal and a sort leaves their relative order unspecified.
        /// </summary>
        private int channel_Index = 0;
        /// <summary>
        /// Defaulting to the static DataApplication.contacterNone (index 0xFFFF) instead of null
        /// lets callers read TxContacter.Contact_Index without a null check. Because that object is
        /// static, every channel left at the default shares the same instance, so changing its
        /// fields changes what all of those channels see.
        /// </summary>
        private DataContacter txContacter = DataApplication.contacterNone;
        private DataCallGroup callgrouplist = DataApplication.callGroupNone;
        private DataScanlist scanlist = DataApplication.scanListNone;

        /// <summary>
        /// 信道别名
        /// </summary>
        public string ChannelID { get { return channelID; } set { channelID = value; } }
        /// <summary>
        /// 接收频率（MHz，小数点格式）
        /// </summary>
        public string RxFreq { get { return rxFreq; } set { rxFreq = value; } }
        /// <summary>
        /// 发射频率（MHz，小数点格式）
        /// </summary>
        public string TxFreq { get { return txFreq; } set { txFreq = value; } }
        /// <summary>
        /// 接收哑音频：Off、CTCSS频率或D开头的DCS码
        /// </summary>
        public string RxCtsDcs { get { return rxCtsDcs; } set { rxCtsDcs = value; } }
        /// <summary>
        /// 发射哑音频
        /// </summary>
        public string TxCtsDcs { get { return txCtsDcs; } set { txCtsDcs = value; } }
        /// <summary>
        /// 信道类型：0模拟，其它数字
        /// </summary>
        public int Channeltype { get { return channeltype; } set { channeltype = value; } }
        /// <summary>
        /// 混合模式
        /// </summary>
        public int Mixmode { get { return mixmode; } set { mixmode = value; } }
        /// <summary>
        /// 发射禁止
        /// </summary>
        public int Txban { get { return txban; } set { txban = value; } }
        /// <summary>
        /// 发射功率
        /// </summary>
        public int PowerMode { get { return powerMode; } set { powerMode = value; } }
        /// <summary>
        /// 压扩
        /// </summary>
        public int Compandor { get { return compandor; } set { compandor = value; } }
        /// <summary>
        /// 扰频
        /// </summary>
        public int Scramble { get { return scramble; } set { scramble = value; } }
        /// <summary>
        /// 倒频
        /// </summary>
        public int Reverse { get { return reverse; } set { reverse = value; } }
        /// <summary>
        /// 脱网
        /// </summary>
        public int TalkAround { get { return talkAround; } set { talkAround = value; } }
        /// <summary>
        /// 带宽
        /// </summary>
        public int BandWide { get { return bandWide; } set { bandWide = value; } }
        /// <summary>
        /// PTT ID
        /// </summary>
        public int PttID { get { return pttID; } set { pttID = value; } }
        /// <summary>
        /// 繁忙锁定（模拟）
        /// </summary>
        public int BusyLockana { get { return busyLockana; } set { busyLockana = value; } }
        /// <summary>
        /// 繁忙锁定（数字）
        /// </summary>
        public int BusyLockdig { get { return busyLockdig; } set { busyLockdig = value; } }
        /// <summary>
        /// 接收色码
        /// </summary>
        public int Rxcolor { get { return rxcolor; } set { rxcolor = value; } }
        /// <summary>
        /// 发射色码
        /// </summary>
        public int Txcolor { get { return txcolor; } set { txcolor = value; } }
        /// <summary>
        /// 数字加密：0无，n为第n个密钥
        /// </summary>
        public int DigEncry { get { return digEncry; } set { digEncry = value; } }
        /// <summary>
        /// 发射联系人
        /// </summary>
        public DataContacter TxContacter { get { return txContacter; } set { txContacter = value; } }
        /// <summary>
        /// 组呼接收列表
        /// </summary>
        public DataCallGroup Callgrouplist { get { return callgrouplist; } set { callgrouplist = value; } }
        /// <summary>
        /// 扫描列表
        /// </summary>
        public DataScanlist Scanlist { get { return scanlist; } set { scanlist = value; } }
        /// <summary>
        /// 信道索引
        /// </summary>
        public int Channel_Index { get { return channel_Index; } set { channel_Index = value; } }
    
        /// <summary>
        /// 按信道索引比较两个对象的先后
        /// </summary>
        public int CompareTo(object obj)
        {
            // The as cast yields null for both a null argument and an object of another type, so
            // both cases reach the ArgumentException.
            DataChannelInfo c = obj as DataChannelInfo;
            if (c == null)
            {
                throw new ArgumentException("obj");
            }
            // Delegates to int.CompareTo. For example, indexes 3 and 7 give a negative result,
            // which places this channel before the other one.
            return this.channel_Index.CompareTo(c.channel_Index);
        }
    }
}
