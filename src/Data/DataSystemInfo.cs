/*
 * Holds the general radio settings: passwords, power-on zone and channel, feature switches,
 * timers, VOX levels, start-up display texts and data-version stamps. Numeric fields mix int and
 * ushort; Savemode, Autooff, Ani and Tx_limit are ushort, so they cannot be negative and need a
 * cast when assigned from an int. Most fields start at 0 or an empty string, but Sql starts at 3
 * and Savemode at 1. Every property is a plain pass-through with no range check.
 */
namespace CPS.Data
{
    /// <summary>
    /// 系统参数（保存值为各选项的序号）
    /// </summary>
    public class DataSystemInfo
    {
        /// <summary>
        /// NewPassword and Wr_password are stored separately, and nothing in this class keeps them
        /// in step.
        /// </summary>
        private string newPassword = "";
        /// <summary>
        /// Nothing here checks that Startzone and Startchannel refer to a zone and channel that
        /// exist. They can become invalid if zones or channels are removed from the lists in
        /// DataApplication.
        /// </summary>
        private int startzone = 0;
        private int startchannel = 0;
        private int scan = 0;
        private int alarm = 0;
        private int radio = 0;
        private int keylock = 0;
        private int remote_kill = 0;
        /// <summary>
        /// Squelch starts at option index 3, not 0, so a new codeplug shows the fourth squelch
        /// choice.
        /// </summary>
        private int sql = 3;
        /// <summary>
        /// Savemode starts at index 1, the second choice, while every other power and timer field
        /// starts at 0.
        /// </summary>
        private ushort savemode = 1;
        private int savedelay = 0;
        private ushort autooff = 0;
        private int keylockTime = 0;
        private int menureset = 0;
        private int remote_monitoring = 0;
        private int burst = 0;
        private int backlight = 0;
        private int menulanguege = 0;
        private int startdisplay = 0;
        /// <summary>
        /// Like the other ushort fields, a value copied from an int must be cast. A negative int
        /// wraps in unchecked code, so (ushort)-1 becomes 65535.
        /// </summary>
        private ushort ani = 0;
        private int jump = 0;
        /// <summary>
        /// Tx_limit is the only ushort among the four transmit-limit values. Copying it into the
        /// int warn, reset or rebond fields is implicit, but copying the other way needs a cast.
        /// </summary>
        private ushort tx_limit = 0;
        private int tx_limit_warn = 0;
        private int tx_limit_reset = 0;
        private int tx_limit_rebond = 0;
        /// <summary>
        /// The VOX and iVOX levels are independent values, and no rule here links them to
        /// Voice_control_delay.
        /// </summary>
        private int voxlevel = 0;
        private int ivoxlevel = 0;
        private int voice_control_delay = 0;
        /// <summary>
        /// The two start-up display lines are free text, and this class applies no length limit to
        /// them.
        /// </summary>
        private string startdisplay1 = "";
        private string startdisplay2 = "";
        private string dataVersion = "";
        /// <summary>
        /// The programming date is kept as text, so this class imposes no date format or parsing.
        /// </summary>
        private string lastTime = "";
        private string wr_password = "";

        /// <summary>
        /// 读写频密码
        /// </summary>
        public string NewPassword { get { return newPassword; } set { newPassword = value; } }
        /// <summary>
        /// 开机区域号
        /// </summary>
        public int Startzone { get { return startzone; } set { startzone = value; } }
        /// <summary>
        /// 开机信道号
        /// </summary>
        public int Startchannel { get { return startchannel; } set { startchannel = value; } }
        /// <summary>
        /// 扫描
        /// </summary>
        public int Scan { get { return scan; } set { scan = value; } }
        /// <summary>
        /// 报警
        /// </summary>
        public int Alarm { get { return alarm; } set { alarm = value; } }
        /// <summary>
        /// 收音机
        /// </summary>
        public int Radio { get { return radio; } set { radio = value; } }
        /// <summary>
        /// 键锁定
        /// </summary>
        public int Keylock { get { return keylock; } set { keylock = value; } }
        /// <summary>
        /// 遥毙状态
        /// </summary>
        public int Remote_kill { get { return remote_kill; } set { remote_kill = value; } }
        /// <summary>
        /// 静噪等级
        /// </summary>
        public int Sql { get { return sql; } set { sql = value; } }
        /// <summary>
        /// 省电模式
        /// </summary>
        public ushort Savemode { get { return savemode; } set { savemode = value; } }
        /// <summary>
        /// 省电延迟时间
        /// </summary>
        public int Savedelay { get { return savedelay; } set { savedelay = value; } }
        /// <summary>
        /// 自动关机
        /// </summary>
        public ushort Autooff { get { return autooff; } set { autooff = value; } }
        /// <summary>
        /// 键盘自动锁定时间
        /// </summary>
        public int KeylockTime { get { return keylockTime; } set { keylockTime = value; } }
        /// <summary>
        /// 菜单复位时间
        /// </summary>
        public int Menureset { get { return menureset; } set { menureset = value; } }
        /// <summary>
        /// 远程监听时间
        /// </summary>
        public int Remote_monitoring { get { return remote_monitoring; } set { remote_monitoring = value; } }
        /// <summary>
        /// 尾音消除
        /// </summary>
        public int Burst { get { return burst; } set { burst = value; } }
        /// <summary>
        /// 背光灯模式
        /// </summary>
        public int Backlight { get { return backlight; } set { backlight = value; } }
        /// <summary>
        /// 菜单语言
        /// </summary>
        public int Menulanguege { get { return menulanguege; } set { menulanguege = value; } }
        /// <summary>
        /// 开机显示
        /// </summary>
        public int Startdisplay { get { return startdisplay; } set { startdisplay = value; } }
        /// <summary>
        /// ANI码显示
        /// </summary>
        public ushort Ani { get { return ani; } set { ani = value; } }
        /// <summary>
        /// 跳频
        /// </summary>
        public int Jump { get { return jump; } set { jump = value; } }
        /// <summary>
        /// 发射限时时间
        /// </summary>
        public ushort Tx_limit { get { return tx_limit; } set { tx_limit = value; } }
        /// <summary>
        /// 发射限时预警时间
        /// </summary>
        public int Tx_limit_warn { get { return tx_limit_warn; } set { tx_limit_warn = value; } }
        /// <summary>
        /// 发射限时复位时间
        /// </summary>
        public int Tx_limit_reset { get { return tx_limit_reset; } set { tx_limit_reset = value; } }
        /// <summary>
        /// 发射限时再键时间
        /// </summary>
        public int Tx_limit_rebond { get { return tx_limit_rebond; } set { tx_limit_rebond = value; } }
        /// <summary>
        /// VOX等级
        /// </summary>
        public int Voxlevel { get { return voxlevel; } set { voxlevel = value; } }
        /// <summary>
        /// iVOX等级
        /// </summary>
        public int Ivoxlevel { get { return ivoxlevel; } set { ivoxlevel = value; } }
        /// <summary>
        /// 声控延迟时间
        /// </summary>
        public int Voice_control_delay { get { return voice_control_delay; } set { voice_control_delay = value; } }
        /// <summary>
        /// 开机显示内容1
        /// </summary>
        public string Startdisplay1 { get { return startdisplay1; } set { startdisplay1 = value; } }
        /// <summary>
        /// 开机显示内容2
        /// </summary>
        public string Startdisplay2 { get { return startdisplay2; } set { startdisplay2 = value; } }
        /// <summary>
        /// 对讲机数据版本
        /// </summary>
        public string DataVersion { get { return dataVersion; } set { dataVersion = value; } }
        /// <summary>
        /// 最后编程日期
        /// </summary>
        public string LastTime { get { return lastTime; } set { lastTime = value; } }
        /// <summary>
        /// 编程密码（由FormPassword设置）
        /// </summary>
        public string Wr_password { get { return wr_password; } set { wr_password = value; } }
    }
}
