/*
 * Gathers a whole codeplug into one object: lists of channels, contacts, group-call lists, scan
 * lists, zones, quick texts and encryption keys, six one-key-call slots, and one object for each
 * other settings page. The static "none" contact, group list and scan list are shared objects. New
 * channels refer to them instead of null.
 */
using System.Collections.Generic;

namespace CPS.Data
{
    /// <summary>
    /// 整个写频数据（信道、区域、扫描列表、联系人、组呼列表及各项设置）
    /// </summary>
    public class DataApplication
    {
        /// <summary>
        /// 写频软件版本号
        /// </summary>
        public static string CPSVersion = "1.0.0";
        /// <summary>
        /// “无”联系人：索引在所有列表之外
        /// </summary>
        public static DataContacter contacterNone = new DataContacter() { Contact_Index = 0xFFFF };
        /// <summary>
        /// “无”组呼接收列表
        /// </summary>
        public static DataCallGroup callGroupNone = new DataCallGroup();
        /// <summary>
        /// “无”扫描列表
        /// </summary>
        public static DataScanlist scanListNone = new DataScanlist();

        public List<DataChannelInfo> listChannel = new List<DataChannelInfo>();
        public List<DataContacter> listContacter = new List<DataContacter>();
        public List<DataCallGroup> listCallGroup = new List<DataCallGroup>();
        public List<DataScanlist> listScan = new List<DataScanlist>();
        public List<DataZone> listZone = new List<DataZone>();
        /// <summary>
        /// The array is fixed at six slots. The constructor fills every slot, so no element is left
        /// null.
        /// </summary>
        public Data1keycall[] data1keycall = new Data1keycall[6];
        public DataSystemInfo dataSysInfor = new DataSystemInfo();
        public DataBeep dataBeep = new DataBeep();
        public DataKey dataKey = new DataKey();
        public DataDTMF dataDtmf = new DataDTMF();
        public DataDPMR dataDpmr = new DataDPMR();
        public DatAnaAlert dataAnalert = new DatAnaAlert();
        public DataDigitalAlert dataDigitalalert = new DataDigitalAlert();
        public DataRadioInfo dataRadioInfo = new DataRadioInfo();
        public List<DatDigitalEncryption> dataDigitalEncryption = new List<DatDigitalEncryption>();
        public List<DataQuickTXT> dataQuickTXT = new List<DataQuickTXT>();
        /// <summary>
        /// 机型
        /// </summary>
        public string model = "";

        /// <summary>
        /// 新的写频数据各列表均带一项默认值
        /// </summary>
        public DataApplication()
        {
            // Each list starts with exactly one default entry, so a new codeplug has one channel,
            // contact, group list, scan list, zone, quick text and key rather than empty lists.
            listChannel.Add(new DataChannelInfo());
            listContacter.Add(new DataContacter());
            listCallGroup.Add(new DataCallGroup());
            listScan.Add(new DataScanlist());
            listZone.Add(new DataZone());
            dataQuickTXT.Add(new DataQuickTXT());
            dataDigitalEncryption.Add(new DatDigitalEncryption());
            // Each slot's Number equals its array index, running 0 to 5.
            for (int i = 0; i < data1keycall.Length; i++)
            {
                data1keycall[i] = new Data1keycall();
                data1keycall[i].Number = i;
            }
        }
    }
}
