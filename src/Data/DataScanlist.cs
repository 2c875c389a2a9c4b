/*
 * Describes one scan list: its name, the channels it scans, a channel ID and a priority channel
 * ID, the scan mode, and three timing values. All members are plain fields or pass-through
 * properties, and setters are not checked against ChannelInScan.
 */
using System.Collections.Generic;
namespace CPS.Data
{
    /// <summary>
    /// 扫描列表
    /// </summary>
    public class DataScanlist
    {
        /// <summary>
        /// New scan lists start in scan mode 1.
        /// </summary>
        private int scan_mode = 1;      
        /// <summary>
        /// The three timings are doubles, so they can hold fractional values. They default to 5 for
        /// the stop wait, 3 for the flyback pause and 5 for the recovery wait.
        /// </summary>
        private double stop = 5;
        private double flyback = 3;
        private double recovery = 5;
        /// <summary>
        /// Both channel IDs start at 0. Setting them does not add the channel to ChannelInScan or
        /// check that it is already there.
        /// </summary>
        private int prior_channel = 0;
        private int channel = 0;
        /// <summary>
        /// Starts as an empty string rather than null, so code that reads ScanlistName on a new
        /// list gets a usable string.
        /// </summary>
        private string scanlistname = "";

        /// <summary>
        /// 扫描列表名称
        /// </summary>
        public string ScanlistName { get { return scanlistname; } set { scanlistname = value; } }
        /// <summary>
        /// 扫描列表中包含的所有节点
        /// </summary>
        public List<DataChannelInfo> ChannelInScan = new List<DataChannelInfo>();
        /// <summary>
        /// 扫描列表中的节点ID
        /// </summary>
        public int Channel { get { return channel; }set{ channel = value; } }
        /// <summary>
        /// 扫描列表中的优先节点ID
        /// </summary>
        public int Prior_Channel { get { return prior_channel; }set{ prior_channel = value; } }
        /// <summary>
        /// 扫描模式
        /// </summary>
        public int Scan_mode { get { return scan_mode; }set{ scan_mode = value; } }
        /// <summary>
        /// 扫描暂停等待时间
        /// </summary>
        public double Stop { get { return stop; }set{ stop = value; } }
        /// <summary>
        /// 扫描飞返暂停时间
        /// </summary>
        public double Flyback { get { return flyback; }set{ flyback = value; } }
        /// <summary>
        /// 恢复扫描时间   
        /// </summary>
        public double Recovery { get { return recovery; }set{ recovery = value; } }
    }
}
