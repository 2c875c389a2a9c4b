/*
 * Holds one one-key-call entry as a plain settings object: every property is a direct get/set over
 * a private field, so assignments are stored as given with no range check or side effect. New
 * instances start with all numeric values at zero and the call list pointing at
 * DataApplication.contacterNone.
 */
namespace CPS.Data
{
    /// <summary>
    /// 单键呼叫
    /// </summary>
    public class Data1keycall
    {
        /// <summary>
        /// Defaults to 0; Number reads and writes this field directly.
        /// </summary>
        private int number = 0;
        /// <summary>
        /// 消息
        /// </summary>
        public int Message
        {
            get { return message; }
            set { message = value; }
        }
        /// <summary>
        /// 呼叫类型
        /// </summary>
        public int Calltype
        {
            get { return calltype; }
            set { calltype = value; }
        }
        /// <summary>
        /// 单键呼叫列表
        /// </summary>
        public DataContacter Calllist
        {
            get { return calllist; }
            set { calllist = value; }
        }
        /// <summary>
        /// 呼叫模式
        /// </summary>
        public int Callmode
        {
            get { return callmode; }
            set { callmode = value; }
        }
        /// <summary>
        /// 号码
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }
        /// <summary>
        /// The fields sit below the properties, but C# runs field initializers before any property
        /// is used, so the declaration order does not matter.
        /// </summary>
        private int callmode = 0;
        /// <summary>
        /// This is a reference to the DataContacter that DataApplication.contacterNone holds when
        /// the object is created, not a copy, so changing that contact through Calllist changes the
        /// shared object.
        /// </summary>
        private DataContacter calllist = DataApplication.contacterNone;
        private int calltype = 0;
        private int message = 0;

    }
}
