/*
 * Represents one contact: a name, an ID string, a call type, a link value and a sort index. The
 * constructor replaces the default name with an English or a Chinese one, depending on the
 * language FormMain reports. CLone copies every value from another contact into this instance, and
 * CompareTo orders contacts by Contact_Index alone, so sorting a list of contacts puts them in
 * index order.
 */
using System;
using System.Windows.Forms;
namespace CPS.Data
{
    /// <summary>
    /// 联系人
    /// </summary>
    public class DataContacter : IComparable
    {
        /// <summary>
        /// This initializer always runs, but the constructor then overwrites it in both branches.
        /// </summary>
        private string linker_name = "联系人1";
        private string linker_ID = "0000001";
        private int call_type = 1;
        private int linker_about = 0;
        private int contact_index = 0;

        public DataContacter()
        {
            // Only the exact string "English" selects the English default name; any other language
            // value, null included, gives the Chinese one.
            if (FormMain.GetLang() == "English")
            {
                linker_name = "Contact1";
            }
            else
            {
                linker_name = "联系人1";
            }
        }
        /// <summary>
        /// 联系人索引
        /// </summary>
        public int Contact_Index
        {
            get { return contact_index; }
            set { contact_index = value; }
        }
        /// <summary>
        /// 克隆操作
        /// </summary>
        /// <param name="link"></param>
        public void CLone(DataContacter link)
        {
            // All five values are copied through their properties, so this object keeps its own
            // identity. A null link throws NullReferenceException on this line before anything is
            // copied.
            Contact_Index = link.Contact_Index;
            Linker_about = link.linker_about;
            Linker_ID = link.linker_ID;
            Linker_name = link.linker_name;
            Call_type = link.Call_type;
        }
        /// <summary>
        /// 按联系人索引比较两个对象的先后
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // The as cast gives null both for a null argument and for an object of another type,
            // so both cases reach the throw below.
            DataContacter c = obj as DataContacter;
            if (c==null)
            {
                throw new ArgumentException("obj");
            }
            // int.CompareTo returns a negative number, zero or a positive number. For example,
            // indices 2 and 5 give a negative result, so the contact with index 2 sorts first. Two
            // contacts with the same index compare as 0, so their relative order after List.Sort
            // is not fixed.
            return this.contact_index.CompareTo(c.contact_index);
        }
        /// <summary>
        /// 联系人名
        /// </summary>
        public string Linker_name
        {
            get { return linker_name; }
            set { linker_name = value; }
        }
        /// <summary>
        /// 联系人ID
        /// </summary>
        public string Linker_ID
        {
            get { return linker_ID; }
            set { linker_ID = value; }
        }
        /// <summary>
        /// 呼叫类型：0个呼，1组呼，2全呼
        /// </summary>
        public int Call_type
        {
            // The default of 1 is group call under the code list in the summary above.
            get { return call_type; }
            set { call_type = value; }
        }
        /// <summary>
        /// 通知关联
        /// </summary>
        public int Linker_about
        {
            get { return linker_about; }
            set { linker_about = value; }
        }
    }
}
