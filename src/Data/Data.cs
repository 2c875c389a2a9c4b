/*
 * Runs a read or write session with the radio over a serial port, and supplies the prompt strings
 * shown to the user. WriFreq drives a polling loop (readInfo or writeInfo) that sends fixed
 * command frames ending in an XOR checksum. It feeds each reply byte to CommPackage, which
 * rebuilds whole frames in stram_buffer. A 2-second timer started by the constructor runs
 * Timer_Elapsed on another thread; it shares state, flagRetry, timesForRetry and flagTransmitting
 * with the loop and ends the session when a step goes unanswered. Callers pass an already open
 * port and then call DoIt once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.Linq;
using System.Reflection;
using System.Globalization;

namespace CPS.Data
{
    /// <summary>
    /// Serial port subclass that adds a single-byte write on top of the standard SerialPort API.
    /// </summary>
    class MySerialPort:SerialPort
    {
        /// <summary>
        /// Wraps the byte in a one-element array so it can go through the array overload of Write;
        /// exceptions from Write, such as on a closed port, reach the caller unchanged.
        /// </summary>
        public void WriteByte(byte dat)
        {
            byte[] ByteForWrite = new byte[1];
            ByteForWrite[0] = dat;
            Write(ByteForWrite, 0, 1);
        }
    }
    /// <summary>
    /// Holds one set of user prompts, chosen once at construction by the current UI language; the
    /// Chinese and English arrays are index-aligned, so prompt[k] means the same message in either
    /// language.
    /// </summary>
    class Promptlist
    {
        private string lang = null;
        private string[] chinesePrompt = { "已达最大数量", "已存在", "请输入正确的频率!", "呼叫别名已存在", "呼叫ID不能重复", "只能有一个全呼", "不能选择该项", "名称已存在" };
        private string[] englishPrompt = { "Maximum quantity reached", "Already exist", "Please enter the correct frequency!", "Call alias already exists", "Call ID cannot be duplicate", "Only one all call", "This item cannot be selected", "Name already exists" };
        public string[] prompt = new string[0];
        /// <summary>
        /// Only the exact string "English" selects the English prompts; any other value, including
        /// null, selects Chinese.
        /// </summary>
        public Promptlist()
        {
            lang = FormMain.GetLang();
            if (lang == "English")
            {
                prompt = englishPrompt;
            }
            else
            {
                prompt = chinesePrompt;
            }
        }
    }
    class WriFreq
    {
        private MySerialPort sP;//串口
        private System.Timers.Timer timer;
        private UInt16 stream_index;
        private UInt16 stream_length;

    
        /// <summary>
        /// The timer auto-resets every 2000 ms and is enabled at once, so retry ticks start
        /// counting from construction, before DoIt runs. Each tick calls Timer_Elapsed on a
        /// thread-pool thread because no SynchronizingObject is set.
        /// </summary>
        private void TimerInit()
        {

            timer = new System.Timers.Timer();
            timer.Interval = 2000;
            timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            timer.AutoReset = true;
            timer.Enabled = true;

        }


        public int progressV = 96;
        /// <summary>
        /// 数据流读写指令
        /// </summary>
        private byte[] read_cmd = { 0x24, 0x05, 0x01, 0x52, 0x00, 0x00, 0x08 };
        private byte[] read_cmd2 = { 0x24, 0x05, 0x01, 0x52, 0x03, 0xe8, 0x08 };
        private byte[] buf1 = new byte[8];
        
        /// <summary>
        /// 读写指令
        /// </summary>
        private List<byte> read_atestart = new List<byte>() { 0x24, 0x00, 0x05, 0x52, 0xff , 0x00, 0x00, 0x00 };
        private List<byte> read_checkkey = new List<byte>() { 0x24, 0x00, 0x14, 0x52, 0xff , 0x03, 0x01, 0x58, 0x59, 0x40, 0x44, 0x50, 0x4D, 0x52, 0x00, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };//末8字节：编程密码
        /// <summary>
        /// Only its first six bytes are used, as a pattern: a handshake reply starting with them
        /// selects SoD 1. Its header gives a payload length of 0x0011.
        /// </summary>
        private byte[] read_model= { 0x24, 0x00, 0x11, 0x52, 0xff , 0x04 };
        /// <summary>
        /// Command frames share one layout: byte 0 is the 0x24 sync, bytes 1-2 a big-endian payload
        /// length L, byte 3 a type byte, then L payload bytes whose last one is the XOR checksum,
        /// filled in by the send step. Here L is 3, so the list grows to 7 bytes when the checksum
        /// is appended.
        /// </summary>
        private List<byte> read_radio = new List<byte>() { 0x24, 0x00, 0x03, 0x52, 0x8f, 0x00 };
        private List<byte> read_end = new List<byte>() { 0x24, 0x00, 0x05, 0x52, 0xff , 0x00, 0x00, 0x01 };
        /// <summary>
        /// The write-side frames differ from the read-side ones in the type byte at index 3 and,
        /// for the start and end frames, in byte 6.
        /// </summary>
        private List<byte> write_atestart = new List<byte>() { 0x24, 0x00, 0x05, 0x57, 0xff , 0x00, 0x01, 0x00 };
        private List<byte> write_checkkey = new List<byte>() { 0x24, 0x00, 0x14, 0x57, 0xff , 0x03, 0x01, 0x58, 0x59, 0x40, 0x44, 0x50, 0x4D, 0x52, 0x00, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
        private byte[] write_model ={ 0x24, 0x00, 0x11, 0x57, 0xff , 0x04 };
        private List<byte> write_radio = new List<byte>() { 0x24, 0x00, 0x03, 0x57, 0x8f, 0x00 };
        private List<byte> write_end = new List<byte>() { 0x24, 0x00, 0x05, 0x57, 0xff , 0x00, 0x01, 0x01 };

        /// <summary>
        /// Set by the handshake reply: 0 when the radio echoed the start frame, 1 when it answered
        /// with a model-header frame. With 0, every later step ignores its first reply frame and
        /// checks the second; with 1, it checks the first.
        /// </summary>
        private int SoD = 0;//model的数量
        /// <summary>
        /// Counts reply frames already skipped in the current step under SoD 0. It goes back to 0
        /// once a step's checked frame passes.
        /// </summary>
        private int times = 0;
        
        /// <summary>
        /// 模拟收发
        /// </summary>
        private byte[] dat1 = { 0x24, 0x0D, 0x01, 0x57, 0x00, 0x00, 0x08, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };       //写握手1
        
        private byte[] dat2 = { 0x24, 0x0D, 0x01, 0x57, 0x00, 0x00, 0x08, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };  //写握手2
        
        /// <summary>
        /// 模拟发送区
        /// </summary>
        /// 
        private byte[] TabelHandShake1 = { 0x50, 0x52, 0x4f, 0x47, 0x52, 0x41, 0x4D, 0x23 };  //握手帧1     
        private byte[] TabelHandShake2 = { 0x49, 0x4E, 0x46, 0x4F, 0x52, 0x41, 0x4D, 0x23 };  //握手帧2   
        private byte[] TabelHandShake3 = { 0x52, 0x02, 0xF0, 0x06 };                        //握手帧3

        private byte[] TabelEndCommucation = { 0x45, 0x4E, 0x44, 0x23 }; //通讯结束帧


        /// <summary>
        /// Only element 0 is used, as the one-byte target of each Read call.
        /// </summary>
        private byte[] bufForReceiveData = new byte[206];
        /// <summary>
        /// Destination of the parsed radio identity. For reads it is a fresh object, so the
        /// caller's data is untouched until the caller copies from it; for writes it is the
        /// caller's object.
        /// </summary>
        public DataApplication bufForData = null;
        private DataApplication appData = null;
        public UInt16 eepAddr = 0;
        public UInt16 eepAddr1 = 0x3E8;
        /// <summary>
        /// Port used for every read and write. Timer_Elapsed may close it and reopen it under
        /// another name.
        /// </summary>
        public MySerialPort sp = null;
        public WRIFREQ_DIR opDir = WRIFREQ_DIR.DIR_READ;
        /// <summary>
        /// Current step of the session. The loop thread and Timer_Elapsed both read and write it
        /// with no locking.
        /// </summary>
        public STATE state = STATE.STATE_SEND_R_START;
        /// <summary>
        /// The polling loop runs while this is true. Timer_Elapsed clears it when retries run out,
        /// which makes readInfo or writeInfo return false.
        /// </summary>
        public bool flagTransmitting = false;
        /// <summary>
        /// Set by Timer_Elapsed on a tick and cleared by the polling loop, which then skips one
        /// pass of its switch. While it stays set, further ticks do nothing.
        /// </summary>
        private bool flagRetry = false;
        /// <summary>
        /// Timer ticks left for the current step. Each send step resets it to 5, so a step gets
        /// roughly 8-10 seconds to see its answer.
        /// </summary>
        private int timesForRetry = 5;
        public int totel1 = 100;
        public int totel2 = 96;
        public int totel = 0;
        /// <summary>
        /// Parser position for CommPackage. It is kept between calls, so a frame may arrive over
        /// many loop passes, and a partial frame carries over from one state to the next.
        /// </summary>
        public COMM_PACK_STEP stream_step = COMM_PACK_STEP.PACK_STEP_SYNC;
        /// <summary>
        /// Frame assembly buffer: [0] sync byte, [1..2] length, [3] type, [4..] payload with the
        /// checksum as its last byte. After CommPackage returns true it holds the whole frame the
        /// state machine inspects.
        /// </summary>
        private byte[] stram_buffer = new byte[512];
        /// <summary>
        /// Longest payload length accepted. The largest frame (4 + 259 = 263 bytes) then still fits
        /// in the 512-byte stram_buffer.
        /// </summary>
        private UInt16 max_package_len = 259;
        /// <summary>
        /// Index into the system port-name list for the next port Timer_Elapsed will try. It is
        /// static, so all WriFreq instances share it, and each run resets it to 0.
        /// </summary>
        static int pIdx = 0;

        /// <summary>
        /// Parser steps in the order the bytes arrive: sync, two length bytes, type byte, then the
        /// payload, whose last byte is the checksum.
        /// </summary>
        public enum COMM_PACK_STEP { PACK_STEP_SYNC = 0, PACK_STEP_LENGTH, PACK_STEP_TYPE, PACK_STEP_PACKAGE, PACK_STEP_CHECKSUM }
        /// <summary>
        /// For DIR_READ, parsed data goes into a new DataApplication while appData keeps the caller's
        /// object. Otherwise both fields point at the caller's data, which is the source for
        /// writing. The timer starts here in both cases.
        /// </summary>
        public WriFreq(MySerialPort sP, DataApplication data, WRIFREQ_DIR dir, FrequencyRange freqrange)
        {

            sp = sP;
            if (dir == WRIFREQ_DIR.DIR_READ)
            {
               

                appData = data;
                bufForData = new DataApplication();
                opDir = WRIFREQ_DIR.DIR_READ;
            }
            else
            {
                bufForData = data;
                appData = data;
                opDir = WRIFREQ_DIR.DIR_WRITE;
            }
            TimerInit();

        }
        /// <summary>
        /// XORs buf[offset] through buf[len] inclusive; len is an absolute end index, not a count.
        /// For example, offset 2 and len 4 give buf[2]^buf[3]^buf[4].
        /// </summary>
        private byte xorChecksum(byte[] buf, int offset, int len)//校验码计算
        {
            byte sum = buf[offset];

            for (int i = offset + 1; i < len + 1; i++)
            {
                sum ^= buf[i];
            }
            return sum;
        }
        /// <summary>
        /// Each byte becomes exactly two uppercase hex digits, so the result is twice the input
        /// length. A null or empty array yields string.Empty.
        /// </summary>
        private static string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        
             
 
           



        /// <summary>
        /// Single entry point for a session: it marks the transfer active, picks the first send
        /// state for the direction and runs the matching loop. Any exception, such as writing to a
        /// closed port or an index past a buffer, is turned into ILLEGAL_DATA instead of
        /// propagating.
        /// </summary>
        public RESULT_STATE DoIt()
        {
            this.flagTransmitting = true;
            try
            {
                if (this.opDir == WRIFREQ_DIR.DIR_READ)
                {
                    this.state = STATE.STATE_SEND_R_START;
                    if (readInfo() == true)
                        return RESULT_STATE.SUCCESS;
                    else
                        return failResult;
                }
                else
                {
                    this.state = STATE.STATE_SEND_W_START;
                    if (writeInfo() == true)
                        return RESULT_STATE.SUCCESS;
                    else
                        return failResult;
                }
            }
            catch
            {
                return RESULT_STATE.ILLEGAL_DATA;
            }
            finally
            {
                timer.Stop();
            }
        }

       
        /// <summary>
        /// Read sequence: send the start frame and match the handshake reply, send the password
        /// frame and await an 0xfa acknowledgement, then request radio info and parse it with
        /// explainradio. Every receive state reads at most one byte per pass, so the loop spins
        /// until a whole frame is assembled or the timer clears flagTransmitting.
        /// </summary>
        private bool readInfo() // 读取对讲机上的信息
        {
            this.eepAddr = 0;
            secData = secCode.Select(c => new List<byte>()).ToArray();
            sec = blk = blocksDone = totel1 = 0;
            timesForRetry = 5;
            // Port scanning in Timer_Elapsed starts again from the first system port name on each
            // run.
            pIdx = 0;
            int i = 0;
            
            while (flagTransmitting)
            {
                // A pending timer tick costs one pass: the switch is skipped and the flag cleared,
                // letting the timer count the next tick.
                if (flagRetry == false)
                {
                    switch (state)
                    {
                        //STATE_READ_START
                        //STATE_SEND_R_START
                        #region
                        case STATE.STATE_SEND_R_START:
                            {

                                // The first send appends the checksum, making 9 bytes. Later sends
                                // overwrite that last byte, which the checksum range (indices 1-7)
                                // excludes. Example: 00^05^52^FF^00^00^00 = 0xA8.
                                if (read_atestart.Count < 9)
                                {
                                    read_atestart.Add(CommPackageChecksum(read_atestart.ToArray()));  //ushort
                                }
                                else
                                {
                                    read_atestart[read_atestart.Count - 1] = CommPackageChecksum(read_atestart.ToArray());
                                }
                                this.sp.Write(read_atestart.ToArray(), 0, read_atestart.Count);  
                                // The state moves to waiting before any reply is read. If no valid
                                // frame arrives within the retry ticks, Timer_Elapsed ends the
                                // session.
                                this.state = STATE.STATE_READ_SP;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(200);
                                break;
                            }
                        #endregion 
                        #region
                        case STATE.STATE_READ_SP:
                            {

                                // Polls without blocking: one byte is moved into the frame parser
                                // only when the driver reports something waiting.
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {

                                        // The reply must equal the sent start frame byte for byte,
                                        // checksum included. That echo case sets SoD 0, meaning
                                        // each later step skips one extra reply frame.
                                        if (stram_buffer[0] == read_atestart[0] && stram_buffer[1] == read_atestart[1] && stram_buffer[2] == read_atestart[2] && stram_buffer[3] == read_atestart[3] && stram_buffer[4] == read_atestart[4] && stram_buffer[5] == read_atestart[5] && stram_buffer[6] == read_atestart[6] && stram_buffer[7] == read_atestart[7] && stram_buffer[8] == read_atestart[8])
                                        {
                                            i = this.stream_length + 4;
                                            SoD = 0;
                                            this.state = STATE.STATE_SEND_R_CHECKKEY;
                                            
                                        }
                                        else if (stram_buffer[0] == read_model[0] && stram_buffer[1] == read_model[1] && stram_buffer[2] == read_model[2] && stram_buffer[3] == read_model[3] && stram_buffer[4] == read_model[4] && stram_buffer[5] == read_model[5])
                                        {
                                            // A reply starting with the read_model header sets SoD
                                            // 1, so each later step checks its first reply frame
                                            // directly.
                                            i = 0;
                                            SoD = 1;
                                            this.state = STATE.STATE_SEND_R_CHECKKEY;
                                        }
                                        else
                                        {
                                            // A mismatch shows a handshake-failure box but leaves
                                            // the state unchanged, so the loop keeps waiting for
                                            // another frame until the timer gives up.
                                            MessageBox.Show("握手失败");
                                        }

                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_READ_CHECKKEY
                        //STATE_SEND_R_CHECKKEY
                        #region
                        case STATE.STATE_SEND_R_CHECKKEY:
                            {
                                System.Threading.Thread.Sleep(100);
                                SetPwd(read_checkkey);
                                if (read_checkkey.Count < 24)
                                {
                                    read_checkkey.Add(CommPackageChecksum(read_checkkey.ToArray()));
                                }
                                else
                                {
                                    read_checkkey[read_checkkey.Count - 1] = CommPackageChecksum(read_checkkey.ToArray());
                                }
                                // The frame is sent in whatever form the list has after the
                                // checksum step.
                                this.sp.Write(read_checkkey.ToArray(), 0, read_checkkey.Count);
                                this.state = STATE.STATE_READ_CHECKKEY;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(100);
                                break;

                            }
                        #endregion
                        #region
                        case STATE.STATE_READ_CHECKKEY:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        // Under SoD 0 the first complete frame after the command
                                        // is only counted; the frame after it is the one checked.
                                        if (times == 0)//判断对讲机型号数
                                        {
                                            if (SoD == 0)
                                            {
                                                times = times + 1;
                                                
                                            }
                                            else if (SoD == 1)
                                            {
                                                // Acceptance means the first two payload bytes are
                                                // 0xfa then 0x00. On success the state advances to
                                                // requesting radio info.
                                                if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                                {
                                                    this.state = STATE.STATE_SEND_R_RADIO;
                                                }
                                                else
                                                {
                                                    // A wrong answer means the radio refused the
                                                    // password: the session ends with ILLEAGE_PWD.
                                                    failResult = RESULT_STATE.ILLEAGE_PWD; return false;
                                                }
                                            }
                                        }
                                        else if (times != 0)
                                        {
                                            if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                            {
                                                this.state = STATE.STATE_SEND_R_RADIO;
                                                times = 0;
                                            }
                                            else
                                            {
                                                failResult = RESULT_STATE.ILLEAGE_PWD; return false;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_READ_RADIO
                        //STATE_SEND_R_RADIO
                        #region
                        case STATE.STATE_SEND_R_RADIO:
                            {
                                if (read_radio.Count < 7)
                                {
                                    // Checksum over indices 1-5: 00^03^52^8F^00 = 0xDE, making the
                                    // 7-byte frame 24 00 03 52 8F 00 DE.
                                    read_radio.Add(CommPackageChecksum(read_radio.ToArray()));
                                }
                                else
                                {
                                    read_radio[read_radio.Count - 1] = CommPackageChecksum(read_radio.ToArray());
                                }
                                this.sp.Write(read_radio.ToArray(), 0, read_radio.Count);
                                this.state = STATE.STATE_READ_RADIO;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(10);
                                // TimerInit already enabled the timer; Start sets Enabled to true
                                // again.
                                timer.Start();
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_READ_RADIO:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        if (times == 0)//判断对讲机型号数
                                        {
                                            if (SoD == 0)
                                            {
                                                times = times + 1;
                                            }
                                            else if (SoD == 1)
                                            {
                                                // A valid info reply repeats the 0x8f code sent in
                                                // read_radio[4], followed by 0x00. Only then are its
                                                // fields parsed into bufForData.
                                                if(stram_buffer[5] == 0x00 && stram_buffer[4] == 0x8f)
                                                {
                                                    explainradio(stram_buffer);
                                                    this.state = STATE.STATE_SEND_R_ZONE;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("对讲机信息数据错误");
                                                }
                                            }
                                        }
                                        else if (times != 0)
                                        {
                                            if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0x8f)
                                            {
                                                explainradio(stram_buffer);
                                                this.state = STATE.STATE_SEND_R_ZONE;
                                                // The break leaves the switch here, so the outer
                                                // break is not reached on this path.
                                                times = 0; break;
                                            }
                                            else
                                            {
                                                MessageBox.Show("对讲机信息数据错误");
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_READ_ReadFinish
                        //STATE_SEND_R_ReadFinish
                        #region
                        case STATE.STATE_SEND_R_ReadFinish:
                            {
                                // The end frame has the same layout as read_atestart with a
                                // different last payload byte, so its checksum is appended on the
                                // first send and refreshed afterwards.
                                if (read_end.Count<9)
                                {
                                    read_end.Add(CommPackageChecksum(read_end.ToArray()));
                                }
                                else
                                {
                                    read_end[read_end.Count - 1] = CommPackageChecksum(read_end.ToArray());
                                }

                                this.sp.Write(read_end.ToArray(), 0, read_end.Count);
                                this.state = STATE.STATE_READ_ReadFinish;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(40);
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_READ_ReadFinish:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        if (times == 0)//判断对讲机型号数
                                        {
                                            if (SoD == 0)
                                            {
                                                times = times + 1;
                                            }
                                            else if (SoD == 1)
                                            {
                                                // This step returns from readInfo directly, so
                                                // unlike earlier steps a bad acknowledgement ends
                                                // the session at once with false.
                                                if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                                {
                                                    return true;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("发送结束读频指令失败");
                                                    return false;
                                                }
                                            }
                                        }
                                        else if (times != 0)
                                        {
                                            if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                            {
                                                times = 0;
                                                return true;
                                            }
                                            else
                                            {
                                                MessageBox.Show("发送结束读频指令失败");
                                                return false;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_SEND_R_ZONE ... STATE_SEND_R_LINKERM：各分区按块请求
                        #region
                        case STATE.STATE_SEND_R_ZONE: case STATE.STATE_SEND_R_SYSTEM: case STATE.STATE_SEND_R_SCANLIST:
                        case STATE.STATE_SEND_R_ALERT: case STATE.STATE_SEND_R_DTMF: case STATE.STATE_SEND_R_DPMR:
                        case STATE.STATE_SEND_R_RXGROUP: case STATE.STATE_SEND_R_DIGEN: case STATE.STATE_SEND_R_QUICKTEXT:
                        case STATE.STATE_SEND_R_CHANNELX: case STATE.STATE_SEND_R_CHANNELM:
                        case STATE.STATE_SEND_R_LINKERX: case STATE.STATE_SEND_R_LINKERM:
                            {
                                SendBlock(0x52, null);
                                this.state = rWait[sec];
                                timesForRetry = 5;
                                flagRetry = false;
                                break;
                            }
                        #endregion
                        //STATE_READ_ZONE ... STATE_READ_LINKERM：回帧带回分区代码、块号及数据，不足一块即该分区读完
                        #region
                        case STATE.STATE_READ_ZONE: case STATE.STATE_READ_SYSTEM: case STATE.STATE_READ_SCANLIST:
                        case STATE.STATE_READ_ALERT: case STATE.STATE_READ_DTMF: case STATE.STATE_READ_DPMR:
                        case STATE.STATE_READ_RXGROUP: case STATE.STATE_READ_DIGEN: case STATE.STATE_READ_QUICKTEXT:
                        case STATE.STATE_READ_CHANNELX: case STATE.STATE_READ_CHANNELM:
                        case STATE.STATE_READ_LINKERX: case STATE.STATE_READ_LINKERM:
                            {
                                if (Answer())
                                {
                                    if (stram_buffer[4] == secCode[sec] && stram_buffer[5] == (byte)(blk >> 8) && stram_buffer[6] == (byte)blk)
                                    {
                                        for (i = 7; i < stream_length + 3; i++)
                                        {
                                            secData[sec].Add(stram_buffer[i]);
                                        }
                                        STATE next = NextBlock(stream_length - 4 == CHUNK, rSend, STATE.STATE_SEND_R_ReadFinish);
                                        totel1 = sec * 100 / secCode.Length;
                                        if (next == STATE.STATE_SEND_R_ReadFinish)
                                        {
                                            Decode(bufForData);
                                        }
                                        this.state = next;
                                    }
                                    else
                                    {
                                        failResult = RESULT_STATE.ILLEGAL_DATA; return false;
                                    }
                                }
                                break;
                            }
                        #endregion
                    }
                }
                else
                {
                    flagRetry = false;
                }
            }
            // Reached only when Timer_Elapsed clears flagTransmitting, meaning retries ran out
            // before a finishing acknowledgement.
            return false;
        }



        //写频
        private bool writeInfo()
        {
            this.eepAddr = 0;
            secData = Encode(appData);
            blocksAll = secData.Sum(d => d.Count / CHUNK + 1);
            sec = blk = blocksDone = totel2 = 0;
            timesForRetry = 5;
            pIdx = 0;
            int i = 0;
           
            while (flagTransmitting)
            {
                if (flagRetry == false)
                {
                    switch (state)
                    {
                        #region
                        case STATE.STATE_SEND_W_START:
                            {

                                // Checksum over indices 1-7: 00^05^57^FF^00^01^00 = 0xAC, appended
                                // as the ninth byte.
                                if (write_atestart.Count < 9)
                                {
                                    write_atestart.Add(CommPackageChecksum(write_atestart.ToArray()));
                                }
                                else
                                {
                                    write_atestart[write_atestart.Count - 1] = CommPackageChecksum(write_atestart.ToArray());
                                }
                                this.sp.Write(write_atestart.ToArray(), 0, write_atestart.Count);
                                this.state = STATE.STATE_WRITE_SP;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(20);
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_WRITE_SP:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        // As on the read side, an exact 9-byte echo of the sent
                                        // frame (checksum included) selects SoD 0.
                                        if (stram_buffer[0] == write_atestart[0] && stram_buffer[1] == write_atestart[1] && stram_buffer[2] == write_atestart[2] && stram_buffer[3] == write_atestart[3] && stram_buffer[4] == write_atestart[4] && stram_buffer[5] == write_atestart[5] && stram_buffer[6] == write_atestart[6]  && stram_buffer[7] == write_atestart[7] && stram_buffer[8] == write_atestart[8] )
                                        {
                                            i = this.stream_length + 4;
                                            SoD = 0;
                                            this.state = STATE.STATE_SEND_W_CHECKKEY;
                                        }
                                        else if (stram_buffer[0] == write_model[0] && stram_buffer[1] == write_model[1] && stram_buffer[2] == write_model[2] && stram_buffer[3] == write_model[3] && stram_buffer[4] == write_model[4] && stram_buffer[5] == write_model[5])
                                        {
                                            // A reply starting with the write_model header selects
                                            // SoD 1.
                                            i = 0;
                                            SoD = 1;
                                            this.state = STATE.STATE_SEND_W_CHECKKEY;
                                        }
                                        else
                                        {
                                            MessageBox.Show("握手失败");
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_SEND_W_CHECKKEY:
                            {
                                System.Threading.Thread.Sleep(10);
                                // The list starts with 23 bytes (the last 8 the password) and a
                                // header length of 0x14, so one checksum byte is appended to reach
                                // the full 24-byte frame (4 + 20). Later sends overwrite that byte.
                                SetPwd(write_checkkey);
                                if (write_checkkey.Count < 24)
                                {
                                    write_checkkey.Add(CommPackageChecksum(write_checkkey.ToArray()));
                                }
                                else
                                {
                                    write_checkkey[write_checkkey.Count - 1] = CommPackageChecksum(write_checkkey.ToArray());
                                }
                                this.sp.Write(write_checkkey.ToArray(), 0, write_checkkey.Count);
                                this.state = STATE.STATE_WRITE_CHECKKEY;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(10);
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_WRITE_CHECKKEY:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        if (times == 0)//判断对讲机型号数
                                        {
                                            if (SoD == 0)
                                            {
                                                times = times + 1;
                                                // Reassigning the same state has no effect; the step
                                                // keeps waiting for the second frame.
                                                this.state = STATE.STATE_WRITE_CHECKKEY;
                                            }
                                            else if (SoD == 1)
                                            {
                                                if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                                {
                                                    this.state = STATE.STATE_SEND_W_ZONE;
                                                }
                                                else
                                                {
                                                    failResult = RESULT_STATE.ILLEAGE_PWD; return false;
                                                }
                                            }
                                        }
                                        else if (times != 0)
                                        {
                                            if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                            {
                                                // Passing the password check moves the session to
                                                // STATE_SEND_W_ZONE and clears the skip counter for
                                                // the next step.
                                                this.state = STATE.STATE_SEND_W_ZONE;
                                                times = 0;
                                            }
                                            else
                                            {
                                                failResult = RESULT_STATE.ILLEAGE_PWD; return false;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_WRITE_SYSTEM
                        //STATE_SEND_W_SYSTEM
                        #region
                        case STATE.STATE_SEND_W_SYSTEM :
                            {
                                System.Threading.Thread.Sleep(10);
                                // 系统参数分区（含提示音、按键、一键呼叫），可分多块
                                SendBlock(0x57, secData[sec]);
                                this.state = STATE.STATE_WRITE_SYSTEM;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(10);
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_WRITE_SYSTEM:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        if (times == 0)//判断对讲机型号数
                                        {
                                            if (SoD == 0)
                                            {
                                                times = times + 1;
                                                this.state = STATE.STATE_WRITE_SYSTEM;
                                            }
                                            else if (SoD == 1)
                                            {
                                                // Same 0xfa 0x00 acknowledgement test as the
                                                // password step, here advancing to the next block
                                                // or the scan-list step.
                                                if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                                {
                                                    this.state = NextWrite();
                                                }
                                                else
                                                {
                                                    MessageBox.Show("无效数据");
                                                }
                                            }
                                        }
                                        else if (times != 0)
                                        {
                                            if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                            {
                                                this.state = NextWrite();
                                                times = 0;
                                            }
                                            else
                                            {
                                                MessageBox.Show("无效数据");
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_SEND_W_WriteFinish
                        #region
                        case STATE.STATE_SEND_W_WriteFinish:
                            {
                                System.Threading.Thread.Sleep(40);
                                write_end.Add(CommPackageChecksum(write_end.ToArray()));
                               
                                this.sp.Write(write_end.ToArray(), 0, write_end.Count);
                                this.state = STATE.STATE_WRITE_WriteFinish;
                                timesForRetry = 5;
                                flagRetry = false;
                                System.Threading.Thread.Sleep(40);
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_WRITE_WriteFinish:
                            {
                                if (this.sp.BytesToRead > 0)
                                {
                                    this.sp.Read(bufForReceiveData, 0, 1);
                                    if (CommPackage(bufForReceiveData[0]))
                                    {
                                        if (times == 0)//发送结束指令返回2次 0xfa+2 0xfa值
                                        {
                                            if (SoD == 0)
                                            {
                                                times = times + 1;
                                            }
                                            else if (SoD == 1)
                                            {
                                                // Success returns true straight out of writeInfo; a
                                                // bad acknowledgement shows a failure box and
                                                // returns false.
                                                if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                                {
                                                    return true;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("发送结束写频指令失败");
                                                    return false;
                                                }
                                            }
                                        }
                                        else if (times != 0)
                                        {
                                            if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                            {
                                                times = 0;
                                                return true;
                                            }
                                            else
                                            {
                                                MessageBox.Show("发送结束写频指令失败");
                                                return false;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion
                        //STATE_SEND_W_ZONE ... STATE_SEND_W_LINKERM（系统参数见上）：各分区按块写入
                        #region
                        case STATE.STATE_SEND_W_ZONE: case STATE.STATE_SEND_W_SCANLIST:
                        case STATE.STATE_SEND_W_ALERT: case STATE.STATE_SEND_W_DTMF: case STATE.STATE_SEND_W_DPMR:
                        case STATE.STATE_SEND_W_RXGROUP: case STATE.STATE_SEND_W_DIGEN: case STATE.STATE_SEND_W_QUICKTEXT:
                        case STATE.STATE_SEND_W_CHANNELX: case STATE.STATE_SEND_W_CHANNELM:
                        case STATE.STATE_SEND_W_LINKERX: case STATE.STATE_SEND_W_LINKERM:
                            {
                                SendBlock(0x57, secData[sec]);
                                this.state = wWait[sec];
                                timesForRetry = 5;
                                flagRetry = false;
                                break;
                            }
                        #endregion
                        #region
                        case STATE.STATE_WRITE_ZONE: case STATE.STATE_WRITE_SCANLIST:
                        case STATE.STATE_WRITE_ALERT: case STATE.STATE_WRITE_DTMF: case STATE.STATE_WRITE_DPMR:
                        case STATE.STATE_WRITE_RXGROUP: case STATE.STATE_WRITE_DIGEN: case STATE.STATE_WRITE_QUICKTEXT:
                        case STATE.STATE_WRITE_CHANNELX: case STATE.STATE_WRITE_CHANNELM:
                        case STATE.STATE_WRITE_LINKERX: case STATE.STATE_WRITE_LINKERM:
                            {
                                if (Answer())
                                {
                                    if (stram_buffer[5] == 0x00 && stram_buffer[4] == 0xfa)
                                    {
                                        this.state = NextWrite();
                                    }
                                    else
                                    {
                                        failResult = RESULT_STATE.ILLEGAL_DATA; return false;
                                    }
                                }
                                break;
                            }
                        #endregion
                    }
                }
                else
                {
                    flagRetry = false;
                }
            }
            // Reached only after Timer_Elapsed has cleared flagTransmitting.
            return false;
        }

        /// <summary>
        /// Consumes one byte and returns true only when that byte completes a frame whose checksum
        /// matches. Example: 24 00 03 52 8F 00 DE gives length 3 and type 0x52 in [3], then payload
        /// 8F 00 DE in [4..6]; [6] = 0xDE equals the XOR of [1..5], so true. Bytes before a 0x24
        /// are dropped.
        /// </summary>
        private bool CommPackage(byte data)
        {
            switch (this.stream_step)
            {
                case COMM_PACK_STEP.PACK_STEP_SYNC:
                    // Outside a frame, every byte other than 0x24 is discarded, so the parser
                    // resynchronises on the next sync byte.
                    if (data == 0x24)
                    {
                        this.stream_step = COMM_PACK_STEP.PACK_STEP_LENGTH;
                        this.stram_buffer[0] = 0x24;
                        this.stream_index = 0;
                    }
                    break;
                case COMM_PACK_STEP.PACK_STEP_LENGTH:
                    this.stram_buffer[1 + this.stream_index++] = data;
                    if (this.stream_index < 2)
                        break;
                    // The length is big-endian: bytes 0x00, 0x11 give 17 payload bytes, checksum
                    // included.
                    stream_length = (UInt16)((((UInt16)stram_buffer[1]) << 8) | (UInt16)stram_buffer[2]);
                    // An oversize length drops the frame and returns to hunting for a sync byte,
                    // so a corrupted length cannot run past stram_buffer.
                    if (stream_length > max_package_len)
                        this.stream_step = COMM_PACK_STEP.PACK_STEP_SYNC;
                    else
                        this.stream_step = COMM_PACK_STEP.PACK_STEP_TYPE;
                    break;
                case COMM_PACK_STEP.PACK_STEP_TYPE://协议类型
                    this.stram_buffer[3] = data;
                    this.stream_index = 0;
                    this.stream_step = COMM_PACK_STEP.PACK_STEP_PACKAGE;
                    break;
                case COMM_PACK_STEP.PACK_STEP_PACKAGE:
                    // Payload bytes go to consecutive slots from index 4 until stream_length of
                    // them have arrived.
                    this.stram_buffer[4 + this.stream_index++] = data;
                    if (this.stream_index < stream_length)
                        break;
                    else
                        this.stream_step = COMM_PACK_STEP.PACK_STEP_SYNC;
                    this.stream_index = 0;
                    // The last stored byte, at index length+3, is compared with the XOR of indices
                    // 1 through length+2. Either way the parser is already back at SYNC for the
                    // next frame.
                    if (stram_buffer[stream_length + 4 - 1] == CommPackageChecksum(this.stram_buffer))
                        return true;
                    else
                        return false;
            }
            return false;
        }
        /// <summary>
        /// XORs buffer[1] through buffer[L+2], where L is the big-endian length in bytes 1-2: the
        /// length bytes, the type byte and every payload byte except the trailing checksum. The
        /// buffer must hold at least L+3 bytes. Example: for 24 00 05 ... with L = 5, indices 1-7
        /// are combined.
        /// </summary>
        private byte CommPackageChecksum(byte[] buffer)//校验码计算
        {
            ushort len;
            ushort i;
            byte ret = 0x00;
            len = (ushort)((((UInt16)buffer[1]) << 8) | (UInt16)buffer[2]);
            // Clamping the length bounds the loop to 261 bytes, keeping it inside the 512-byte
            // assembly buffer even for a corrupt header.
            if (len > max_package_len)
            {
                len = max_package_len;
            }
            for (i = 0; i < (len - 1 + 3); i++)
            {
                ret ^= buffer[1 + i];
            }
            return ret;
        }
        /// <summary>
        /// Closes only an open port, so calling it when the port is already closed does nothing.
        /// </summary>
        private void CloseComPort()
        {
            if (this.sp.IsOpen)
                this.sp.Close();
        }
        /// <summary>
        /// Sets 38400 baud, 8 data bits, no parity, one stop bit, 1 KB buffers, and asserts DTR and
        /// RTS before opening. Any exception from Open, such as a busy or missing port, gives false
        /// instead.
        /// </summary>
        private bool ConfigComPort(string pName)
        {
            this.sp.PortName = pName;
            this.sp.BaudRate = 38400;
            this.sp.DataBits = 8;
            this.sp.Parity = Parity.None;
            this.sp.StopBits = StopBits.One;
            this.sp.WriteBufferSize = 1024;
            this.sp.ReadBufferSize = 1024;
            this.sp.DtrEnable = true;
            this.sp.RtsEnable = true;
            try
            {
                this.sp.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs every 2 s on a thread-pool thread as the session's timeout. Each acknowledged tick
        /// uses one retry; at zero, the START states move on to the next port name and every other
        /// state ends the session.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {

            // The port list is fetched fresh on every tick, so ports added or removed while
            // running change which name pIdx points to.
            string[] sPortNames = SerialPort.GetPortNames();

            // When the loop has not yet cleared the previous tick's flag, this tick is ignored and
            // does not count.
            if (flagRetry == false)
            {
                flagRetry = true;
                this.timesForRetry--;
                if (this.timesForRetry == 0)
                {
                    if (state == STATE.STATE_READ_START)
                    {
                        CloseComPort();
                        // Once every port name has been tried, the session ends with no port left
                        // to try.
                        if (pIdx < sPortNames.Length)
                        {
                            // The next name is consumed whether or not it opens. Only a successful
                            // open resets the countdown and restarts the start step on that port.
                            if (ConfigComPort(sPortNames[pIdx++]))//打开串口
                            {
                                timesForRetry = 5;
                                flagRetry = false;
                                state = STATE.STATE_SEND_R_START; //进入读取状态
                            }
                        }
                        else
                        {
                            flagTransmitting = false;
                        }
                    }
                    else if (state == STATE.STATE_WRITE_START)
                    {
                        CloseComPort();
                        if (pIdx < sPortNames.Length)
                        {
                            if (ConfigComPort(sPortNames[pIdx++]))
                            {
                                timesForRetry = 5;
                                flagRetry = false;
                                state = STATE.STATE_SEND_W_START;//进入写状态
                            }
                        }
                        else
                        {
                            flagTransmitting = false;
                        }
                    }
                    else
                    {
                        // In any non-START state, running out of ticks ends the session, and the
                        // loop then returns false.
                        flagTransmitting = false;
                    }
                }
                else
                {
                    // Before the countdown reaches zero, a START state is sent back to its send
                    // step so the start frame is sent again; other states keep waiting.
                    if (state == STATE.STATE_WRITE_START)
                    {
                        state = STATE.STATE_SEND_W_START;
                    }
                    else if (state == STATE.STATE_READ_START)
                    {
                        state = STATE.STATE_SEND_R_START;
                    }
                    flagRetry = false;
                }
            }
        
        }
        




        #region 分区数据：帧、编码与解码
        /// <summary>
        /// 各分区在帧负载首字节中的代码，按传送顺序；rSend/rWait、wSend/wWait 为对应的收发状态。
        /// 信道、联系人分为表头（X：个数）与成员（M：逐项数据）两个分区。
        /// </summary>
        private static readonly byte[] secCode = { 0x81, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89, 0x8a, 0x8b, 0x8c, 0x8d };
        private static readonly STATE[] rSend = { STATE.STATE_SEND_R_ZONE, STATE.STATE_SEND_R_SYSTEM, STATE.STATE_SEND_R_SCANLIST, STATE.STATE_SEND_R_ALERT, STATE.STATE_SEND_R_DTMF, STATE.STATE_SEND_R_DPMR, STATE.STATE_SEND_R_RXGROUP, STATE.STATE_SEND_R_DIGEN, STATE.STATE_SEND_R_QUICKTEXT, STATE.STATE_SEND_R_CHANNELX, STATE.STATE_SEND_R_CHANNELM, STATE.STATE_SEND_R_LINKERX, STATE.STATE_SEND_R_LINKERM };
        private static readonly STATE[] rWait = { STATE.STATE_READ_ZONE, STATE.STATE_READ_SYSTEM, STATE.STATE_READ_SCANLIST, STATE.STATE_READ_ALERT, STATE.STATE_READ_DTMF, STATE.STATE_READ_DPMR, STATE.STATE_READ_RXGROUP, STATE.STATE_READ_DIGEN, STATE.STATE_READ_QUICKTEXT, STATE.STATE_READ_CHANNELX, STATE.STATE_READ_CHANNELM, STATE.STATE_READ_LINKERX, STATE.STATE_READ_LINKERM };
        private static readonly STATE[] wSend = { STATE.STATE_SEND_W_ZONE, STATE.STATE_SEND_W_SYSTEM, STATE.STATE_SEND_W_SCANLIST, STATE.STATE_SEND_W_ALERT, STATE.STATE_SEND_W_DTMF, STATE.STATE_SEND_W_DPMR, STATE.STATE_SEND_W_RXGROUP, STATE.STATE_SEND_W_DIGEN, STATE.STATE_SEND_W_QUICKTEXT, STATE.STATE_SEND_W_CHANNELX, STATE.STATE_SEND_W_CHANNELM, STATE.STATE_SEND_W_LINKERX, STATE.STATE_SEND_W_LINKERM };
        private static readonly STATE[] wWait = { STATE.STATE_WRITE_ZONE, STATE.STATE_WRITE_SYSTEM, STATE.STATE_WRITE_SCANLIST, STATE.STATE_WRITE_ALERT, STATE.STATE_WRITE_DTMF, STATE.STATE_WRITE_DPMR, STATE.STATE_WRITE_RXGROUP, STATE.STATE_WRITE_DIGEN, STATE.STATE_WRITE_QUICKTEXT, STATE.STATE_WRITE_CHANNELX, STATE.STATE_WRITE_CHANNELM, STATE.STATE_WRITE_LINKERX, STATE.STATE_WRITE_LINKERM };
        /// <summary>
        /// 每帧最多携带的分区数据字节数：负载 = 代码 + 两字节块号 + 数据 + 校验码 ≤ max_package_len。
        /// 一个分区分成若干块，最后一块不足 CHUNK 字节（可为空），收方据此知道分区结束。
        /// </summary>
        private const int CHUNK = 255;
        private int sec = 0, blk = 0, blocksDone = 0, blocksAll = 1;
        /// <summary>各分区的数据：写频时为待发数据，读频时为已收数据</summary>
        private List<byte>[] secData = null;
        /// <summary>失败时 DoIt 返回的结果：密码错误、无效数据或（超时）失败</summary>
        private RESULT_STATE failResult = RESULT_STATE.FAIL;
        private byte[] rdBuf = new byte[0];
        private int rdPos = 0;

        /// <summary>
        /// 组帧：0x24、负载长度（大端，含校验码）、类型（0x52读/0x57写）、负载、校验码
        /// </summary>
        private byte[] Frame(byte type, IEnumerable<byte> payload)
        {
            List<byte> f = new List<byte>() { 0x24, 0, 0, type };
            f.AddRange(payload);
            f[1] = (byte)((f.Count - 3) >> 8);
            f[2] = (byte)(f.Count - 3);
            f.Add(CommPackageChecksum(f.ToArray()));
            return f.ToArray();
        }
        /// <summary>
        /// 发送当前分区的第 blk 块：负载为分区代码、块号（大端），写频时再加该块数据
        /// </summary>
        private void SendBlock(byte type, List<byte> data)
        {
            List<byte> p = new List<byte>() { secCode[sec], (byte)(blk >> 8), (byte)blk };
            if (data != null)
            {
                p.AddRange(data.Skip(blk * CHUNK).Take(CHUNK));
            }
            byte[] f = Frame(type, p);
            this.sp.Write(f, 0, f.Length);
        }
        /// <summary>
        /// 收一个字节；收齐一帧（SoD 0 时已跳过回显的那一帧）时返回真
        /// </summary>
        private bool Answer()
        {
            if (this.sp.BytesToRead <= 0)
                return false;
            this.sp.Read(bufForReceiveData, 0, 1);
            if (!CommPackage(bufForReceiveData[0]))
                return false;
            if (SoD == 0 && times == 0)
            {
                times = 1;
                return false;
            }
            times = 0;
            return true;
        }
        /// <summary>
        /// 一块完成后的下一状态：同一分区的下一块，或下一分区的第一块，全部完成则为 finish
        /// </summary>
        private STATE NextBlock(bool more, STATE[] send, STATE finish)
        {
            blocksDone++;
            if (more)
            {
                blk++;
                return send[sec];
            }
            blk = 0;
            return ++sec < send.Length ? send[sec] : finish;
        }
        private STATE NextWrite()
        {
            STATE next = NextBlock((blk + 1) * CHUNK <= secData[sec].Count, wSend, STATE.STATE_SEND_W_WriteFinish);
            totel2 = blocksDone * 100 / blocksAll;
            return next;
        }
        /// <summary>
        /// 把进度对话框中输入的编程密码（至多8字节，余位0xff）放进密码帧的第15-22字节
        /// </summary>
        private void SetPwd(List<byte> key)
        {
            byte[] pwd = Encoding.UTF8.GetBytes(FormProgressBar.OptPwd ?? "");
            for (int k = 0; k < 8; k++)
            {
                key[15 + k] = k < pwd.Length ? pwd[k] : (byte)0xff;
            }
        }

        /// <summary>
        /// 各分区的固定格式。一个对象的字段为其可写的字符串与数值属性，按属性名（序数）排列：
        /// 整数4字节大端，字符串为2字节长度加UTF-8字节，小数按字符串。引用（联系人、组呼列表、
        /// 扫描列表、成员信道）记为所在列表的序号，-1为“无”。列表先记个数。
        /// 系统分区以读写频密码开头，对讲机据此核对密码帧。
        /// </summary>
        private List<byte>[] Encode(DataApplication d)
        {
            List<byte>[] s = secCode.Select(c => new List<byte>()).ToArray();
            PutList(s[0], d.listZone, z => PutIdx(s[0], z.ChannelInZone, d.listChannel));
            Put(s[1], d.dataSysInfor.NewPassword);
            PutObj(s[1], d.dataSysInfor);
            PutObj(s[1], d.dataBeep);
            PutObj(s[1], d.dataKey);
            foreach (Data1keycall c in d.data1keycall)
            {
                PutObj(s[1], c);
                Put(s[1], d.listContacter.IndexOf(c.Calllist));
            }
            PutList(s[2], d.listScan, l => PutIdx(s[2], l.ChannelInScan, d.listChannel));
            PutObj(s[3], d.dataDigitalalert);
            PutObj(s[3], d.dataAnalert);
            PutObj(s[4], d.dataDtmf);
            PutObj(s[5], d.dataDpmr);
            PutList(s[6], d.listCallGroup, g => PutIdx(s[6], g.contactInCG, d.listContacter));
            PutList(s[7], d.dataDigitalEncryption, null);
            PutList(s[8], d.dataQuickTXT, null);
            Put(s[9], d.listChannel.Count);
            foreach (DataChannelInfo c in d.listChannel)
            {
                PutObj(s[10], c);
                Put(s[10], d.listContacter.IndexOf(c.TxContacter));
                Put(s[10], d.listCallGroup.IndexOf(c.Callgrouplist));
                Put(s[10], d.listScan.IndexOf(c.Scanlist));
            }
            Put(s[11], d.listContacter.Count);
            foreach (DataContacter c in d.listContacter)
            {
                PutObj(s[12], c);
            }
            return s;
        }
        /// <summary>
        /// 由读到的各分区填写 d：先按信道、联系人表头建好对象，成员与引用再按序号指向它们。
        /// 对讲机未存的分区（空）保留 d 的默认值。
        /// </summary>
        private void Decode(DataApplication d)
        {
            if (Begin(9)) d.listChannel = Enumerable.Range(0, GetInt()).Select(k => new DataChannelInfo()).ToList();
            if (Begin(11)) d.listContacter = Enumerable.Range(0, GetInt()).Select(k => new DataContacter()).ToList();
            if (Begin(0)) d.listZone = GetList<DataZone>(z => z.ChannelInZone = GetIdx(d.listChannel));
            if (Begin(2)) d.listScan = GetList<DataScanlist>(l => l.ChannelInScan = GetIdx(d.listChannel));
            if (Begin(6)) d.listCallGroup = GetList<DataCallGroup>(g => g.contactInCG = GetIdx(d.listContacter));
            if (Begin(7)) d.dataDigitalEncryption = GetList<DatDigitalEncryption>(null);
            if (Begin(8)) d.dataQuickTXT = GetList<DataQuickTXT>(null);
            if (Begin(3))
            {
                GetObj(d.dataDigitalalert);
                GetObj(d.dataAnalert);
            }
            if (Begin(4)) GetObj(d.dataDtmf);
            if (Begin(5)) GetObj(d.dataDpmr);
            if (Begin(1))
            {
                GetStr();
                GetObj(d.dataSysInfor);
                GetObj(d.dataBeep);
                GetObj(d.dataKey);
                foreach (Data1keycall c in d.data1keycall)
                {
                    GetObj(c);
                    c.Calllist = Ref(d.listContacter, DataApplication.contacterNone);
                }
            }
            if (Begin(10))
            {
                foreach (DataChannelInfo c in d.listChannel)
                {
                    GetObj(c);
                    c.TxContacter = Ref(d.listContacter, DataApplication.contacterNone);
                    c.Callgrouplist = Ref(d.listCallGroup, DataApplication.callGroupNone);
                    c.Scanlist = Ref(d.listScan, DataApplication.scanListNone);
                }
            }
            if (Begin(12))
            {
                foreach (DataContacter c in d.listContacter)
                {
                    GetObj(c);
                }
            }
        }
        private static PropertyInfo[] Fields(Type t)
        {
            return t.GetProperties().Where(p => p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType.IsPrimitive))
                .OrderBy(p => p.Name, StringComparer.Ordinal).ToArray();
        }
        private static void Put(List<byte> b, int v)
        {
            b.AddRange(new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
        }
        private static void Put(List<byte> b, string v)
        {
            byte[] s = Encoding.UTF8.GetBytes(v ?? "");
            b.Add((byte)(s.Length >> 8));
            b.Add((byte)s.Length);
            b.AddRange(s);
        }
        private static void PutObj(List<byte> b, object o)
        {
            foreach (PropertyInfo p in Fields(o.GetType()))
            {
                object v = p.GetValue(o, null);
                if (p.PropertyType == typeof(string))
                    Put(b, (string)v);
                else if (p.PropertyType == typeof(double))
                    Put(b, ((double)v).ToString("R", CultureInfo.InvariantCulture));
                else
                    Put(b, Convert.ToInt32(v));
            }
        }
        private static void PutList<T>(List<byte> b, List<T> list, Action<T> more)
        {
            Put(b, list.Count);
            foreach (T o in list)
            {
                PutObj(b, o);
                if (more != null) more(o);
            }
        }
        private static void PutIdx<T>(List<byte> b, List<T> members, List<T> all)
        {
            List<int> idx = members.Select(m => all.IndexOf(m)).Where(k => k >= 0).ToList();
            Put(b, idx.Count);
            foreach (int k in idx) Put(b, k);
        }
        private bool Begin(int k)
        {
            rdBuf = secData[k].ToArray();
            rdPos = 0;
            return rdBuf.Length > 0;
        }
        private int GetInt()
        {
            rdPos += 4;
            return (rdBuf[rdPos - 4] << 24) | (rdBuf[rdPos - 3] << 16) | (rdBuf[rdPos - 2] << 8) | rdBuf[rdPos - 1];
        }
        private string GetStr()
        {
            int n = (rdBuf[rdPos] << 8) | rdBuf[rdPos + 1];
            rdPos += 2 + n;
            return Encoding.UTF8.GetString(rdBuf, rdPos - n, n);
        }
        private void GetObj(object o)
        {
            foreach (PropertyInfo p in Fields(o.GetType()))
            {
                if (p.PropertyType == typeof(string))
                    p.SetValue(o, GetStr(), null);
                else if (p.PropertyType == typeof(double))
                    p.SetValue(o, double.Parse(GetStr(), CultureInfo.InvariantCulture), null);
                else
                    p.SetValue(o, Convert.ChangeType(GetInt(), p.PropertyType), null);
            }
        }
        private List<T> GetList<T>(Action<T> more) where T : new()
        {
            List<T> list = new List<T>();
            for (int n = GetInt(); n > 0; n--)
            {
                T o = new T();
                GetObj(o);
                if (more != null) more(o);
                list.Add(o);
            }
            return list;
        }
        private List<T> GetIdx<T>(List<T> all)
        {
            List<T> list = new List<T>();
            for (int n = GetInt(); n > 0; n--) list.Add(all[GetInt()]);
            return list;
        }
        private T Ref<T>(List<T> all, T none)
        {
            int k = GetInt();
            return k >= 0 && k < all.Count ? all[k] : none;
        }
        #endregion

        /// <summary>
        /// Unpacks the radio-info frame in data (stram_buffer) by fixed frame offsets. Reserveword
        /// comes from bytes 7-8. The text fields start at 14 (serial number), 46 (ModelWord), 62
        /// (software version), 74 (hardware version) and 102 (embedded information), and each is
        /// cut at its first non-printable byte.
        /// </summary>
        private void explainradio(byte[] data)
        {
            // Little-endian: data[7] is the low byte, so 0x34 then 0x12 gives 0x1234.
            this.bufForData.dataRadioInfo.Reserveword = (UInt16)(data[7] | data[8] << 8);
            int i;
            byte[] buf1 = new byte[16];
            byte[] buf2 = new byte[16];
            byte[] buf3 = new byte[16];
            byte[] buf4 = new byte[12];
            byte[] buf5 = new byte[12];
            byte[] buf6 = new byte[32];
            for (i = 0; i < buf1.Length; i++)
            {
                buf1[i] = data[14 + i];
            }
            for (i = 0; i < buf2.Length; i++)
            {
                buf2[i] = data[30 + i];
            }
            for (i = 0; i < buf3.Length; i++)
            {
                buf3[i] = data[46 + i];
            }
            for (i = 0; i < buf4.Length; i++)
            {
                buf4[i] = data[62 + i];
            }
            for (i = 0; i < buf5.Length; i++)
            {
                buf5[i] = data[74 + i];
            }
            for (i = 0; i < buf6.Length; i++)
            {
                buf6[i] = data[102 + i];
            }

            // Each field is copied into its own array first, so the decoders read only that
            // field's bytes.
            this.bufForData.dataRadioInfo.SerialNumber = explainAccii16(buf1);
            this.bufForData.dataRadioInfo.ModelName = explainAccii16(buf2);
            this.bufForData.dataRadioInfo.ModelWord = explainAccii16(buf3);
            this.bufForData.dataRadioInfo.SoftwareVersion = explainAccii12(buf4);
            this.bufForData.dataRadioInfo.HardwareVersion = explainAccii12(buf5);
            explainAccii32(buf6);

        }

        
        /// <summary>
        /// Keeps the leading run of printable ASCII (32-126) and stops at the first other byte.
        /// Example: 'A','B',0xFF,... gives "AB"; a leading non-printable byte gives the empty
        /// string, and 16 printable bytes give all 16 characters.
        /// </summary>
        private string explainAccii16(byte[] data)
        {
            int i;
            string strSys = "";
            byte[] chRx1 = new byte[16];
             
            var gd = new ASCIIEncoding();
            for (i = 0; i < data.Length; i++)
            {
                if (data[i] < 32 || data[i] > 126)
                {
                    chRx1[i] = 0;
                    break;
                }
                chRx1[i] = data[i];
            }
            if (i > 0)
            {
                strSys = gd.GetString(chRx1, 0, i);
            }
            return strSys;
        }
        /// <summary>
        /// Same truncation rule as explainAccii16, with a 12-byte scratch array.
        /// </summary>
        private string explainAccii12(byte[] data)
        {
            int i;
            string strSys = "";
            byte[] chRx1 = new byte[12];
            
            var gd = new ASCIIEncoding();
            for (i = 0; i < data.Length; i++)
            {
                if (data[i] < 32 || data[i] > 126)
                {
                    chRx1[i] = 0;
                    break;
                }
                chRx1[i] = data[i];
            }
            if (i > 0)
            {
                strSys = gd.GetString(chRx1, 0, i);

            }
            return strSys;
        }
        /// <summary>
        /// Same truncation rule over 32 bytes, but the result is stored straight into
        /// bufForData.Embeddedinformation instead of being returned.
        /// </summary>
        private void explainAccii32(byte[] data)
        {
            int i;
            string strSys = "";
            byte[] chRx1 = new byte[32];

            var gd = new ASCIIEncoding();
            for (i = 0; i < data.Length; i++)
            {
                if (data[i] < 32 || data[i] > 126)
                {
                    chRx1[i] = 0;
                    break;
                }
                chRx1[i] = data[i];
            }
            if (i > 0)
            {
                strSys = gd.GetString(chRx1, 0, i);

            }
            bufForData.dataRadioInfo.Embeddedinformation = strSys;
        }
        /// <summary>
        /// Builds a 128-byte block filled with 0xFF and encodes each identity field into a
        /// fixed-width, 0xFF-padded ASCII array: 16 bytes for serial number, model name and model
        /// word, 12 for the versions and 32 for embedded information.
        /// </summary>
        private void RadioData(DataRadioInfo data)
        {
            int i;
            byte[] bufRxSumNumberty = new byte[128];
            for (i = 0; i < 128; i++)
            {
                bufRxSumNumberty[i] = 0xff;
            }
            byte[] strSys0 = setAscii16(data.SerialNumber);
            byte[] strSys1 = setAscii16(data.ModelName);
            byte[] strSys2 = setAscii16(data.ModelWord);
            byte[] strSys3 = setAscii12(data.SoftwareVersion);
            byte[] strSys4 = setAscii12(data.HardwareVersion);
            byte[] strSys5 = setAscii32(data.Embeddedinformation);
        }

        /// <summary>
        /// Starts from sixteen 0xFF bytes and overwrites the front with the string's ASCII bytes;
        /// characters outside ASCII encode as '?'. Example: "V1.2" gives 56 31 2E 32 followed by
        /// twelve 0xFF. More than 16 characters throws IndexOutOfRangeException, and null throws
        /// ArgumentNullException.
        /// </summary>
        private byte[] setAscii16(string str)
        {
            byte[] buf = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            var g = new ASCIIEncoding();
            byte[] strSys0 = g.GetBytes(str);
            for (int i = 0; i < str.Length; i++)
            {
                buf[i] = strSys0[i];
            }
            return buf;
        }
        /// <summary>
        /// Same padding rule as setAscii16 at 12 bytes; a 13th character throws
        /// IndexOutOfRangeException.
        /// </summary>
        private byte[] setAscii12(string str)
        {
            byte[] buf = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            var g = new ASCIIEncoding();
            byte[] strSys0 = g.GetBytes(str);
            for (int i = 0; i < str.Length; i++)
            {
                buf[i] = strSys0[i];
            }
            return buf;
        }
        /// <summary>
        /// Same padding rule at 32 bytes; a longer string throws IndexOutOfRangeException.
        /// </summary>
        private byte[] setAscii32(string str)
        {
            byte[] buf = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
            var g = new ASCIIEncoding();
            byte[] strSys0 = g.GetBytes(str);
            for (int i = 0; i < str.Length; i++)
            {
                buf[i] = strSys0[i];
            }
            return buf;
        }

    }
}
