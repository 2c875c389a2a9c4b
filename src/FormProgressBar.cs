/*
 * Runs one read or write of the radio over a serial port while showing progress. Start opens the
 * port at 38400 baud, 8N1, and launches two threads. The communication thread seeds the frequency
 * range, builds a WriFreq and runs DoIt. The progress thread polls that WriFreq's state and
 * percentage and marshals updates to the UI. The result comes back through Invoke, where the UI
 * thread adopts read data, reports the outcome, aborts both threads and closes the port. Read
 * versus write is decided solely by the window title.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using CPS.Data;
using System.Threading;

namespace CPS
{
    /// <summary>
    /// 进度条处理窗体
    /// 显示进度条，串口数据收发处理
    /// </summary>
    public partial class FormProgressBar : Form
    {
        /// <summary>
        /// Shared by every instance and reset to empty in the constructor; holds the text typed in
        /// tB_Pwd for code that reads OptPwd.
        /// </summary>
        private static string optPwd = "";
        private MySerialPort sP = null;
        /// <summary>
        /// English culture, so channel frequency strings such as "430.125" parse with a dot decimal
        /// separator whatever the Windows regional settings are.
        /// </summary>
        private IFormatProvider provider = CultureInfo.CreateSpecificCulture("en");
        /// <summary>
        /// 保存通讯串口号
        /// </summary>
        public string portName = null;   //声明
        /// <summary>
        /// 写频时的数据
        /// </summary>
        public DataApplication appData = null;
        /// <summary>
        /// Captured once at construction; the message branches compare it with "Simplified Chinese"
        /// and "Traditional Chinese" and treat anything else as English.
        /// </summary>
        private string language = FormMain.GetLang();
        /// <summary>
        /// Created on the communication thread and polled by the progress thread; it stays null
        /// until Task_ProcessCommunication reaches the read/write branch, which the progress loops
        /// wait for.
        /// </summary>
        private WriFreq wF = null;
        public static byte[] write_buffer1;
        //声明一个读频频率获取范围的结构

        public FrequencyRange freqrange = null;
        private double[] buf=new double[99999];

        /// <summary>
        /// Both threads are created together in pB_btnStart_Click, so whenever threadCommunication
        /// is non-null threadProgress is too, which FormClosing relies on.
        /// </summary>
        private Thread threadCommunication = null;
        private Thread threadProgress = null;

        //声明一个线程间交换数据的委托
        private delegate void delgHandleCommunicationResult(RESULT_STATE result);
        private delegate void delgUpdateProgress(string text, int value);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="_freqrange"></param>
        public FormProgressBar(DataApplication buf ,FrequencyRange _freqrange)
        {
            InitializeComponent();
            // Held by reference, so data_process changes the object passed in, and a successful
            // read later repoints appData at the read buffer instead.
            appData = buf;
            this.freqrange = _freqrange;
            sP = new MySerialPort();
            if (language == "English")
            {
                this.Font = new Font("Calibri", 9f);
                this.label_Pwd.Text = "Program Password";
                this.pB_btnCancel.Text = "Cancel(&C)";
                this.pB_btnStart.Text = "Start(&S)";
            }
            OptPwd = "";

        }

        /// <summary>
        /// 配置通讯串口
        /// </summary>
        /// <param name="sP"></param>
        private bool ConfigComPort(MySerialPort sP)
        {
            sP.PortName = this.portName;
            sP.BaudRate = 38400;
            sP.DataBits = 8;
            sP.Parity = Parity.None;
            sP.StopBits = StopBits.One;
            sP.WriteBufferSize = 1024;
            sP.ReadBufferSize = 1024;
            // DTR and RTS follow the form's Enabled flag, which is true while the dialog is
            // usable, so both lines are normally raised.
            sP.DtrEnable = this.Enabled;
            sP.RtsEnable = this.Enabled;
            // A failed Open shows a localized message and returns false, so the Start handler
            // re-enables the controls instead of starting threads.
            try
            {
                sP.Open();
                return true;
            }
            catch
            {

                if (language == "Simplified Chinese")
                {
                    MessageBox.Show("串口打开失败!");
                }
                else if (language == "Traditional Chinese")
                {
                    MessageBox.Show("串口打開失敗!");
                }
                else
                {
                    MessageBox.Show("Failure!");
                }
                return false;
            }
        }


        //关闭通讯串口
        private void CloseComPort(MySerialPort sP)
        {
            // The IsOpen check lets this run twice: once from handleCommunicationResult and again
            // from FormClosing after the dialog result closes the form.
            if (sP.IsOpen == true)
            {
                sP.Close();
            }
        }
   


        //开启新的线程处理通讯量
        public void Task_ProcessCommunication()
        {
            //在开启读取进度条的获取频率在范围内
            freqrange.MaxRxFreq = Double.Parse(appData.listChannel[0].RxFreq, provider);
            // Like the line above, these seed every bound from channel 0 before the loop, so
            // minimums can fall below it and maximums rise above it; an empty channel list makes
            // index 0 throw on this thread.
            freqrange.MaxTxFreq = Double.Parse(appData.listChannel[0].TxFreq, provider);
            freqrange.MinRxFreq = Double.Parse(appData.listChannel[0].RxFreq, provider);
            freqrange.MinTxFreq = Double.Parse(appData.listChannel[0].TxFreq, provider);
            // The loop widens from the seed: with receive frequencies 430 and 410, MinRx ends at
            // 410 and MaxRx at 430. Channel 0 is compared with itself again, which changes
            // nothing.
            foreach (DataChannelInfo info in appData.listChannel)
            {
                freqrange.MaxMinCompara(Double.Parse(info.RxFreq, provider), Double.Parse(info.TxFreq, provider));
            }
            // The window title picks the direction: any of the three read titles means read, and
            // anything else means write.
            if (this.Text == "读频"|| this.Text=="Read" || this.Text=="讀頻")
            {
                wF = new WriFreq(sP, appData, WRIFREQ_DIR.DIR_READ,freqrange);
            }
            else
            {
                wF = new WriFreq(sP, appData, WRIFREQ_DIR.DIR_WRITE,freqrange);
            }
            //调用发送数据函数及读取数据返回函数
            RESULT_STATE result = wF.DoIt();

            //声明一个线程任务，让这个线程的任务去执行handleCommunicationResult信息
            delgHandleCommunicationResult handleResult = new delgHandleCommunicationResult(handleCommunicationResult);
            // DoIt runs synchronously on this worker thread. Invoke then runs
            // handleCommunicationResult on the UI thread, where controls and message boxes must be
            // touched, and blocks until it returns.
            this.Invoke(handleResult, new object[1] { result });
        }

        //进度处理，根据读取或写频控制进度条动作
        private void Task_GetProgress1()
        {
            string str = null;
            int n = 0;
            // Busy-waits until the communication thread has created wF and then until the transfer
            // starts, so the loop below only sees states of a running transfer; it ends when
            // flagTransmitting drops.
            while (wF == null)               
            { 
            }
            while(!wF.flagTransmitting)
            { 
            }
            while(wF.flagTransmitting)
            {
                // Any read-phase state reports totel1: 37 makes the label show "37%". The 10 ms
                // sleep paces the cross-thread Invoke calls.
                switch(wF.state)
                {
                    case STATE.STATE_READ_START:
                    case STATE.STATE_READ_ZONE:
                    case STATE.STATE_READ_SYSTEM:
                    case STATE.STATE_READ_SCANLIST:
                    case STATE.STATE_READ_ALERT:
                    case STATE.STATE_READ_DTMF:
                    case STATE.STATE_READ_DPMR:
                    case STATE.STATE_READ_RXGROUP:
                    case STATE.STATE_READ_DIGEN:
                    case STATE.STATE_READ_QUICKTEXT:
                    case STATE.STATE_READ_CHANNELX:
                    case STATE.STATE_READ_LINKERX:
                    case STATE.STATE_PROGRESSBAR:
                    case STATE.STATE_PROGRESSBAR1:
                    case STATE.STATE_PROGRESSBAR2:
                        n = wF.totel1;
                        str = n + "%";
                        //声明一个线程任务，让这个线程的任务去执行updateProgress信息
                        //产生一个新的信息就去执行这个函数
                        delgUpdateProgress updateProgress = new delgUpdateProgress(this.updateProgress);
                        this.Invoke(updateProgress, new object[2] { str, n });
                        Thread.Sleep(10);
                        break;
                    // The finish state posts the same value without sleeping and repeats until
                    // flagTransmitting goes false.
                    case STATE.STATE_READ_ReadFinish:
                        n = wF.totel1;
                        str = n + "%";
                        //声明一个线程任务，让这个线程的任务去执行updateProgress信息
                        //产生一个新的信息就去执行这个函数
                        delgUpdateProgress update = new delgUpdateProgress(this.updateProgress);
                        this.Invoke(update, new object[2] { str, n });
                        break;
                        
                    // These states post nothing, so the bar holds its last value while the loop
                    // keeps polling.
                    case STATE.STATE_READ_SP:
                    case STATE.STATE_READ_CHECKKEY:
                    case STATE.STATE_READ_RADIO:
                    case STATE.STATE_READ_SECTION:
                    case STATE.STATE_READ_CHANNELM:
                    case STATE.STATE_READ_LINKERM:

                        break;
                }
            }
        }

        /// <summary>
        /// Write-mode counterpart of Task_GetProgress1: it uses the same waits and polling, but
        /// reports totel2 and forces 100% once the write finish state is reached.
        /// </summary>
        private void Task_GetProgress2()
        {
            string str = "";
            int n = 0;
            while (wF == null) 
            { 
            }
            while(!wF.flagTransmitting)
            { 
            }
            while(wF.flagTransmitting)
            {
                switch(wF.state)
                {
                    case STATE.STATE_WRITE_LINKERX:
                    case STATE.STATE_WRITE_START:
                    case STATE.STATE_WRITE_ZONE:
                    case STATE.STATE_WRITE_SYSTEM:
                    case STATE.STATE_WRITE_SCANLIST:
                    case STATE.STATE_WRITE_ALERT:
                    case STATE.STATE_WRITE_DTMF:
                    case STATE.STATE_WRITE_DPMR:
                    case STATE.STATE_WRITE_RXGROUP:
                    case STATE.STATE_WRITE_DIGEN:
                    case STATE.STATE_WRITE_QUICKTEXT:
                    case STATE.STATE_WRITE_CHANNELX:
                    case STATE.STATE_PROGRESSBAR:
                        n = wF.totel2;
                        str = n + "%";
                        //声明一个线程任务，让这个线程的任务去执行updateProgress信息
                        delgUpdateProgress updateProgress = new delgUpdateProgress(this.updateProgress);
                        this.Invoke(updateProgress, new object[2] { str, n });
                        Thread.Sleep(10);
                        break;

                    case STATE.STATE_WRITE_WriteFinish:
                        n = 100;
                        str = n + "%";
                        //声明一个线程任务，让这个线程的任务去执行updateProgress信息
                        delgUpdateProgress updateprogress = new delgUpdateProgress(this.updateProgress);
                        this.Invoke(updateprogress, new object[2] { str, n });
                        break;


                    // The listed states leave the bar unchanged while polling continues.
                    case STATE.STATE_WRITE_CHECKKEY:
                    case STATE.STATE_WRITE_ELIMINATE:
                    case STATE.STATE_WRITE_SP:
                    case STATE.STATE_WRITE_CHANNELM:
                    case STATE.STATE_WRITE_LINKERM:
                    case STATE.STATE_WRITE_RADIO:

                        break;
                }
            }
           
        }

        //开始按钮处理读写频
        private void pB_btnStart_Click(object sender, EventArgs e)
        {
            // Locking the buttons and the password box stops a second start or a cancel while the
            // threads run. They are re-enabled below if the port fails to open, or by
            // handleCommunicationResult when the transfer ends.
            this.pB_btnCancel.Enabled = false;
            this.pB_btnStart.Enabled = false;
            this.label_Pwd.Enabled = false;
            this.tB_Pwd.Enabled = false;
            //检查是否能成功的打开通讯串口
            if (this.ConfigComPort(this.sP))
            {
                //同时开启线程来处理进度条
                if (this.Text == "读频" || this.Text == "Read" || this.Text == "讀頻")
                {
                    // The progress thread starts before the communication thread, so it may spin
                    // until wF is assigned.
                    this.threadProgress = new Thread(new ThreadStart(this.Task_GetProgress1));
                    this.threadProgress.Start();
                }
                else
                {
                    this.threadProgress = new Thread(new ThreadStart(this.Task_GetProgress2));
                    this.threadProgress.Start();
                }
                //开启数据收发线程
                this.threadCommunication = new Thread(new ThreadStart(this.Task_ProcessCommunication));
                //启动线程开始处理通讯数据
                this.threadCommunication.Start();
            }
            else
            {
                this.pB_btnCancel.Enabled = true;
                this.pB_btnStart.Enabled = true;
                this.label_Pwd.Enabled = true;
                this.tB_Pwd.Enabled = true;
            }
        }

        //取消按钮处理
        private void pB_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancel and every finished transfer end here; running threads are aborted before the port
        /// is closed, so neither keeps using it.
        /// </summary>
        private void FormProgressBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            //停止线程
            if (this.threadCommunication != null)
            {
                this.threadCommunication.Abort();
                this.threadProgress.Abort();
            }
            //关闭通讯
            this.CloseComPort(this.sP);
        }

        //处理线程传送过来的读写频结果
        private void handleCommunicationResult(RESULT_STATE result)
        {
            if (result == RESULT_STATE.SUCCESS)
            {
                if (this.Text == "读频" || this.Text == "Read" || this.Text == "讀頻")
                {
                    // The model already in appData overwrites the one read from the radio. Then
                    // appData is repointed at the read buffer instead of the object passed to the
                    // constructor.
                    wF.bufForData.model = appData.model;
                    appData = wF.bufForData;
                    //重新赋值适用于提取数据后的index值
                    foreach (DataChannelInfo info in appData.listChannel)
                    {
                        // Indexes are rewritten from list position so they match the read order:
                        // the fourth channel gets Channel_Index 3. IndexOf returns the first
                        // match, so a repeated entry would get the earlier position.
                        info.Channel_Index = appData.listChannel.IndexOf(info);
                    }
                    foreach (DataContacter c in appData.listContacter)
                    {
                        c.Contact_Index = appData.listContacter.IndexOf(c);
                    }

                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("读频成功！", "提示", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("讀頻成功！", "提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Success！", "Tip", MessageBoxButtons.OK);
                    }

                    // Setting DialogResult on a modal form closes it once this handler returns,
                    // which then runs FormProgressBar_FormClosing.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // A write has no data to adopt; the label and the bar are set to the finished
                    // state before the message box.
                    if (language == "Simplified Chinese")
                        this.lab_progress.Text = "成功!";
                    else if (language == "Traditional Chinese")
                        this.lab_progress.Text = "成功!";
                    else
                        this.lab_progress.Text = "Success!";
                    this.progressBar.Value = 100;
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("写频成功", "提示", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("寫頻成功", "提示", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Success", "Tip", MessageBoxButtons.OK);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                // The port name the transfer actually used is written back to portName.
                this.portName = this.wF.sp.PortName;
            }
            else
            {
                // Every failure kind also sets DialogResult.OK, so the dialog closes the same way
                // as on success, and only the message box tells the outcomes apart.
                if (result == RESULT_STATE.ILLEGAL_DATA)
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("无效数据", "错误", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("無效數據", "錯誤", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Illeage Data!", "error", MessageBoxButtons.OK);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else if (result == RESULT_STATE.ILLEAGE_MODEL)
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("非法设备", "错误", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("非法設備", "錯誤", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Illeage Model!", "error", MessageBoxButtons.OK);
                    }

                    this.DialogResult = DialogResult.OK;
                }
                else if (result == RESULT_STATE.ILLEAGE_PWD)
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("编程密码错误", "错误", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("編成密碼錯誤", "錯誤", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Password!", "error", MessageBoxButtons.OK);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else if (result == RESULT_STATE.FAIL)
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("失败!", "错误", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("失敗!", "錯誤", MessageBoxButtons.OK);
                    }
                    else
                    {
                         MessageBox.Show("Failure!", "error", MessageBoxButtons.OK);
                    }
                    this.DialogResult = DialogResult.OK;
                }
                else if (result == RESULT_STATE.ILLEAGE_FREDBAND)
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("频率范围错误!", "错误", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("頻率範圍錯誤!", "錯誤", MessageBoxButtons.OK);
                    }
                    else
                    {
                         MessageBox.Show("Frequency Band!", "error", MessageBoxButtons.OK);
                    }
                    this.DialogResult = DialogResult.OK;

                }
                else if (result == RESULT_STATE.ILLEAGE_HANDSHAKE)
                {
                    if (language == "Simplified Chinese")
                    {
                        MessageBox.Show("握手失败,请检查设备连接是否正常!", "错误", MessageBoxButtons.OK);
                    }
                    else if (language == "Traditional Chinese")
                    {
                        MessageBox.Show("握手失敗,請檢查設備連接是否正常!", "錯誤", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Handshake Failure,please check whether the device is connected properly!", "error", MessageBoxButtons.OK);
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            // Cleanup runs for every result once the message box is dismissed. The port closes
            // here, and the IsOpen check in CloseComPort makes the later close from FormClosing do
            // nothing.
            this.threadCommunication.Abort();
            this.threadProgress.Abort();
            this.CloseComPort(this.sP);
            pB_btnCancel.Enabled = true;
            pB_btnStart.Enabled = true;
        }
        //控制进度条
        private void updateProgress(string text, int value)
        {
            // Value must lie within the bar's range, 0 to 100 by default here, or the assignment
            // throws. DoEvents lets the bar and label repaint before the polling thread resumes.
            this.progressBar.Value = value;
            this.lab_progress.Text = text;
            Application.DoEvents();
        }

      
        public static string OptPwd
        {
            get { return optPwd; }
            set { optPwd = value; }
        }
       
        private void tB_Pwd_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke copies the box, at most 8 characters, into the static OptPwd; the
            // constructor clears it, so an earlier dialog's password does not carry over.
            OptPwd = this.tB_Pwd.Text;
        }

        private void tB_Pwd_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void b_MyEvent()
        {
            this.tB_Pwd.Text += "已单击b窗体按钮\r\n";
        }

        private void FormProgressBar_Load(object sender, EventArgs e)
        {
            // Pruning runs when the form loads, before Start can be pressed, so a write sends
            // appData with dangling references removed.
            data_process();
        }

        /// <summary>
        /// 处理配置在列表、Channel、Zone、Scan各配置中与选配列表不匹配的数据
        /// </summary>
        private void data_process()
        {

            // Each pass collects the entries to drop first and removes them afterwards, because
            // removing inside the indexed loop would shift the list and skip the next element.
            List<DataContacter> buf=new List<DataContacter>();
            List<DataChannelInfo> bufchannel = new List<DataChannelInfo>();
            // Contacts whose Call_type is 2 are left out here, so step 2 treats them like missing
            // contacts.
            List<DataContacter> listContact= new List<DataContacter>();
            for (int i = 0; i < appData.listContacter.Count; i++)
            {
                if (appData.listContacter[i].Call_type!=(int)CallType.All_Call)
                {
                    listContact.Add(appData.listContacter[i]);
                }
            }
            //1.检查CallGroup中的contact在列表中是否存在，若不存在，则移除
            for (int i = 0; i < appData.listCallGroup.Count; i++)
            {
                buf.Clear();
                for (int j = 0; j < appData.listCallGroup[i].contactInCG.Count; j++)
                {
                    if (!appData.listContacter.Contains(appData.listCallGroup[i].contactInCG[j]))
                    {
                        buf.Add(appData.listCallGroup[i].contactInCG[j]);
                    }
                }
                for (int j = 0; j < buf.Count; j++)
                {
                    appData.listCallGroup[i].contactInCG.Remove(buf[j]);
                }
            }
            //2.检查Quick Key Call中的Contact类型若是非选配的trxgroup或此时buf中有相同的Contact，则将该Quick Key Call设置为No Call
            for (int i = 0; i < appData.data1keycall.Length; i++)
            {
                // A contact-mode key (Callmode 1) whose target is absent from the list or of type
                // 2 is pointed at DataApplication.contacterNone rather than removed, so the key
                // array keeps its length.
                if (appData.data1keycall[i].Callmode == 1)//若是contact
                {
                    if (!listContact.Contains(appData.data1keycall[i].Calllist))
                    {
                        appData.data1keycall[i].Calllist = DataApplication.contacterNone;

                    }
                }
            }
            //3.检查Zone中的channel在列表中是否存在，若不存在，则移除
            for (int i = 0; i < appData.listZone.Count; i++)
            {
                bufchannel.Clear();
                for (int j = 0; j < appData.listZone[i].ChannelInZone.Count; j++)
                {
                    // Zones and scans drop channels no longer in listChannel; bufchannel is shared
                    // by steps 3 and 4 and cleared for each zone or scan.
                    if (!appData.listChannel.Contains(appData.listZone[i].ChannelInZone[j]))
                    {
                        bufchannel.Add(appData.listZone[i].ChannelInZone[j]);
                    }
                }
                for (int j = 0; j < bufchannel.Count; j++)
                {
                    appData.listZone[i].ChannelInZone.Remove(bufchannel[j]);
                }
            }
            //4.检查Scan中的channel在列表中是否存在，若不存在，则移除
            for (int i = 0; i < appData.listScan.Count; i++)
            {
                bufchannel.Clear();
                for (int j = 0; j < appData.listScan[i].ChannelInScan.Count; j++)
                {
                    if (!appData.listChannel.Contains(appData.listScan[i].ChannelInScan[j]))
                    {
                        bufchannel.Add(appData.listScan[i].ChannelInScan[j]);
                    }
                }
                for (int j = 0; j < bufchannel.Count; j++)
                {
                    appData.listScan[i].ChannelInScan.Remove(bufchannel[j]);
                }
            }
        }

        private void pB_btnStart_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void pB_btnStart_TextChanged(object sender, EventArgs e)
        {

        }

        private void progressBar_Click(object sender, EventArgs e)
        {

        }

    }
}
