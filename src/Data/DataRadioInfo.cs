/*
 * Holds the radio's identification: model name, serial number, model code, software and hardware
 * version and embedded information as strings, plus a reserved 16-bit word. The strings start
 * empty and the word starts at 0, and every property is a plain pass-through. System is imported
 * for the UInt16 type.
 */
using System;

namespace CPS.Data
{
    /// <summary>
    /// 对讲机信息
    /// </summary>
    public class DataRadioInfo
    {
        private string modelName = "";
        private string serialNumber = "";
        private string modelWord = "";
        private string softwareVersion = "";
        private string hardwareVersion = "";
        private string embeddedinformation = "";
        /// <summary>
        /// UInt16 limits the reserved word to 0–65535. Assigning an int needs an explicit cast, and
        /// in unchecked code that cast wraps, so (UInt16)65536 becomes 0.
        /// </summary>
        private UInt16 reserveword = 0;

        /// <summary>
        /// 机型名称
        /// </summary>
        public string ModelName { get { return modelName; } set { modelName = value; } }
        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get { return serialNumber; } set { serialNumber = value; } }
        /// <summary>
        /// 机型码
        /// </summary>
        public string ModelWord { get { return modelWord; } set { modelWord = value; } }
        /// <summary>
        /// 软件版本号
        /// </summary>
        public string SoftwareVersion { get { return softwareVersion; } set { softwareVersion = value; } }
        /// <summary>
        /// 固件版本号
        /// </summary>
        public string HardwareVersion { get { return hardwareVersion; } set { hardwareVersion = value; } }
        /// <summary>
        /// 嵌入信息
        /// </summary>
        public string Embeddedinformation { get { return embeddedinformation; } set { embeddedinformation = value; } }
        /// <summary>
        /// 保留字
        /// </summary>
        public UInt16 Reserveword { get { return reserveword; } set { reserveword = value; } }
    }
}
