using System.Collections.Generic;
namespace CPS.Data
{
    /// <summary>
    /// 呼叫组
    /// </summary>
    public class DataCallGroup
    {
        private string callgroupname = "";
        /// <summary>
        /// 呼叫组名称
        /// </summary>
        public string CallGroupName { get { return callgroupname; }set{ callgroupname = value; } }
        /// <summary>
        /// 呼叫组中包含的成员
        /// </summary>
        public List<DataContacter> contactInCG = new List<DataContacter>();
    }
}
