/*
 * Stores the function code assigned to the short press and the long press of each of eight keys:
 * the side keys sb1 to sb4 and the programmable keys p1 to p4. Each of the sixteen properties
 * reads and writes one private field directly. Codes are stored exactly as given, and no range
 * check or link between keys is made here. A new instance gives the side keys non-zero default
 * codes and gives every programmable key code 0 for both press types.
 */
namespace CPS.Data
{
    /// <summary>
    /// 按键（按钮）
    /// </summary>
    public class DataKey
    {
        /// <summary>
        /// sb1 starts with codes 10 (short) and 11 (long), the same pair as sb4 below. Two keys can
        /// therefore hold the same function, and nothing here prevents that.
        /// </summary>
        private int sb1_s = 10;
        private int sb1_l = 11;
        /// <summary>
        /// sb2 starts with short code 12 and long code 1, and sb3 starts with 2 and 3. Together
        /// with sb1 and sb4, the side keys cover the default codes 1, 2, 3, 10, 11 and 12.
        /// </summary>
        private int sb2_s = 12;
        private int sb2_l = 1;
        private int sb3_s = 2;
        private int sb3_l = 3;
        /// <summary>
        /// sb4 repeats sb1's default pair of 10 and 11.
        /// </summary>
        private int sb4_s = 10;
        private int sb4_l = 11;
        /// <summary>
        /// All eight programmable-key fields, p1 to p4 in both short and long form, start at 0.
        /// That value marks the initial assignment for every programmable key.
        /// </summary>
        private int p1_s = 0;
        private int p1_l = 0;
        private int p2_s = 0;
        private int p2_l = 0;
        private int p3_s = 0;
        private int p3_l = 0;
        private int p4_s = 0;
        private int p4_l = 0;
        /// <summary>
        /// sb1_短按功能
        /// </summary>
        public int Sb1_s
        {
            // Each getter returns the stored field and each setter overwrites it, so a value
            // written through a property is exactly what is read back later.
            get { return sb1_s; }
            set { sb1_s = value; }
        }
        /// <summary>
        /// sb1_长按功能
        /// </summary>
        public int Sb1_l
        {
            get { return sb1_l; }
            set { sb1_l = value; }
        }
        /// <summary>
        /// sb2_短按功能
        /// </summary>
        public int Sb2_s
        {
            get { return sb2_s; }
            set { sb2_s = value; }
        }
        /// <summary>
        /// sb2_长按功能
        /// </summary>
        public int Sb2_l
        {
            get { return sb2_l; }
            set { sb2_l = value; }
        }
        /// <summary>
        /// sb3_短按功能
        /// </summary>
        public int Sb3_s
        {
            get { return sb3_s; }
            set { sb3_s = value; }
        }
        /// <summary>
        /// sb3_长按功能
        /// </summary>
        public int Sb3_l
        {
            get { return sb3_l; }
            set { sb3_l = value; }
        }
        /// <summary>
        /// sb4_短按功能
        /// </summary>
        public int Sb4_s
        {
            get { return sb4_s; }
            set { sb4_s = value; }
        }
        /// <summary>
        /// sb4_长按功能
        /// </summary>
        public int Sb4_l
        {
            get { return sb4_l; }
            set { sb4_l = value; }
        }
        /// <summary>
        /// p1_短按功能
        /// </summary>
        public int P1_s
        {
            // The p1 to p4 properties follow the same short/long pairing as the side keys. The _s
            // property holds the short press and the _l property holds the long press.
            get { return p1_s; }
            set { p1_s = value; }
        }
        /// <summary>
        /// p1_长按功能
        /// </summary>
        public int P1_l
        {
            get { return p1_l; }
            set { p1_l = value; }
        }
        /// <summary>
        /// p2_短按功能
        /// </summary>
        public int P2_s
        {
            get { return p2_s; }
            set { p2_s = value; }
        }
        /// <summary>
        /// p2_长按功能
        /// </summary>
        public int P2_l
        {
            get { return p2_l; }
            set { p2_l = value; }
        }
        /// <summary>
        /// p3_短按功能
        /// </summary>
        public int P3_s
        {
            get { return p3_s; }
            set { p3_s = value; }
        }
        /// <summary>
        /// p3_长按功能
        /// </summary>
        public int P3_l
        {
            get { return p3_l; }
            set { p3_l = value; }
        }
        /// <summary>
        /// p4_短按功能
        /// </summary>
        public int P4_s
        {
            get { return p4_s; }
            set { p4_s = value; }
        }
        /// <summary>
        /// p4_长按功能
        /// </summary>
        public int P4_l
        {
            get { return p4_l; }
            set { p4_l = value; }
        }
    }
}
