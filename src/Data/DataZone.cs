using System.Collections.Generic;
namespace CPS.Data
{
    /// <summary>
    /// 区域
    /// </summary>
    public class DataZone
    {
        private string zone_name = "";
        /// <summary>
        /// 区域名称
        /// </summary>
        public string Zone_name { get { return zone_name; }set{ zone_name = value; } }
        /// <summary>
        /// 区域中包含的节点
        /// </summary>
        public List<DataChannelInfo> ChannelInZone = new List<DataChannelInfo>();
    }
}
