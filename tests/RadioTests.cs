/*
 * Drives the radio transfer dialog end to end over a serial link made by socat, and checks the
 * frame builder and byte parser directly. Radio opens a pty link, joined either to the Python
 * radio script with a memory file or to nothing. Transfer presses Start in a FormProgressBar on
 * the Ui thread and returns the first message box text that follows. Stop kills socat and deletes
 * the link and memory files. The round-trip test writes a codeplug and then reads it into fresh
 * data over the same link, so both transfers share the script's memory file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CPS;
using CPS.Data;
using Xunit;

namespace CPS.Tests
{
    public class RadioTests
    {
        /// <summary>
        /// Two folders above the folder of the test assembly; Radio looks up stubs/radio.py under
        /// it.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(RadioTests).Assembly.Location), "..", ".."));

        /// <summary>socat joins a pty link to the stand-in with memory file mem, or to nothing.</summary>
        static Process Radio(string link, string mem)
        {
            // With no memory file the far end is a bare pty that nothing answers, which gives the
            // no-answer case; otherwise socat runs the script with the memory file and a fixed
            // model and serial, which the read test expects back.
            string end = mem == null ? "pty,rawer" : $"EXEC:\"python3 {Root}/stubs/radio.py {mem} model=T-100 serial=SN42\"";
            // A link left from an earlier run is removed so the wait below sees only the new one.
            File.Delete(link);
            Process p = Process.Start(new ProcessStartInfo("socat", $"pty,link={link},rawer {end}") { UseShellExecute = false });
            // Waits at most about 5 seconds (50 × 100 ms) for socat to create the link, and
            // returns the process either way.
            for (int k = 0; k < 50 && !File.Exists(link); k++) Thread.Sleep(100);
            return p;
        }

        static void Stop(Process p, params string[] files)
        {
            p.Kill();
            // Waits up to 5 seconds for socat to exit before its files are deleted.
            p.WaitForExit(5000);
            foreach (string f in files) File.Delete(f);
        }

        /// <summary>Runs Start in the progress dialog; returns its message and the data it ends with.</summary>
        static string Transfer(ref DataApplication data, string title, string pwd, string port, int[] bar = null)
        {
            string msg = null;
            // A ref parameter cannot be used inside a lambda, so the data goes through a local and
            // is copied back after Ui.Run returns.
            DataApplication d = data;
            Ui.Run(() =>
            {
                FormMain.SetLang("Simplified Chinese");
                var form = new FormProgressBar(d, new FrequencyRange()) { Text = title, portName = port };
                form.Show();
                Ui.Field<TextBox>(form, "tB_Pwd").Text = pwd;
                // Only message boxes shown after this count are taken as the transfer's result.
                int before = Ui.Messages.Count;
                Ui.Call(form, "pB_btnStart_Click", null, EventArgs.Empty);
                // Pumps the message loop for up to 60 seconds until the dialog raises a new
                // message box; msg stays null if none comes.
                for (DateTime end = DateTime.Now.AddSeconds(60); Ui.Messages.Count == before && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                msg = Ui.Messages.Skip(before).FirstOrDefault();
                if (bar != null) bar[0] = Ui.Field<ProgressBar>(form, "progressBar").Value;
                // The form's appData is taken back, because after a read it can be a different
                // object from the one passed in.
                d = form.appData;
                form.Close();
                form.Dispose();
            });
            data = d;
            return msg;
        }

        static T Make<T>(Action<T> set) where T : new()
        {
            var o = new T();
            set(o);
            return o;
        }

        [Fact]
        public void WriteThenReadGivesBackTheCodeplug()
        {
            string link = Path.Combine(Path.GetTempPath(), "cps-radio-" + Guid.NewGuid().ToString("N")), mem = link + ".mem";
            Process radio = Radio(link, mem);
            try
            {
                var a = new DataApplication();
                // Bob lands at index 1, since the list already holds an entry at index 0.
                a.listContacter.Add(Make<DataContacter>(c => { c.Linker_name = "Bob"; c.Linker_ID = "77"; c.Call_type = 2; }));
                for (int k = 1; k <= 3; k++)
                    a.listChannel.Add(Make<DataChannelInfo>(c => { c.ChannelID = "CH" + k; c.RxFreq = "43" + k + ".125000"; c.Channeltype = 1; c.TxContacter = a.listContacter[1]; }));
                a.listCallGroup[0].CallGroupName = "G1";
                a.listCallGroup[0].contactInCG.AddRange(a.listContacter);
                // The scan list holds channels 1 to 3 and leaves out channel 0.
                a.listScan[0].ChannelInScan.AddRange(a.listChannel.Skip(1));
                a.listScan[0].Stop = 2.5;
                a.listZone.Add(Make<DataZone>(z => { z.Zone_name = "Z2"; z.ChannelInZone.Add(a.listChannel[3]); }));
                a.listChannel[2].Scanlist = a.listScan[0];
                a.listChannel[2].Callgrouplist = a.listCallGroup[0];
                a.dataSysInfor.NewPassword = "1234";
                a.dataSysInfor.Sql = 7;
                a.dataKey.P2_l = 5;
                a.dataDtmf.Storage16 = "123#";
                a.dataDpmr.Modelid = 1234567;
                a.dataAnalert.Alerthold = 3;
                a.dataDigitalEncryption[0].Word = 0xABCD;
                a.dataQuickTXT[0].QuickTxt = "你好";
                a.data1keycall[4].Calllist = a.listContacter[1];
                int[] bar = { 0 };
                // The write uses an empty password and must end with the progress bar at 100.
                Assert.Equal("写频成功", Transfer(ref a, "写频", "", link, bar));
                Assert.Equal(100, bar[0]);

                var b = new DataApplication();
                // Reading back needs the password 1234 that was set in dataSysInfor above.
                Assert.Equal("读频成功！", Transfer(ref b, "读频", "1234", link));
                Assert.Equal(new[] { "", "CH1", "CH2", "CH3" }, b.listChannel.Select(c => c.ChannelID));
                Assert.Equal("433.125000", b.listChannel[3].RxFreq);
                // Assert.Same checks that links between entries come back as references into the
                // new lists, not as separate copies; channel 0 keeps the shared contacterNone.
                Assert.Same(b.listContacter[1], b.listChannel[1].TxContacter);
                Assert.Same(DataApplication.contacterNone, b.listChannel[0].TxContacter);
                Assert.Same(b.listScan[0], b.listChannel[2].Scanlist);
                Assert.Same(b.listCallGroup[0], b.listChannel[2].Callgrouplist);
                Assert.Equal(b.listChannel.Skip(1), b.listScan[0].ChannelInScan);
                Assert.Equal(2.5, b.listScan[0].Stop);
                Assert.Same(b.listChannel[3], b.listZone[1].ChannelInZone[0]);
                Assert.Equal(b.listContacter, b.listCallGroup[0].contactInCG);
                Assert.Equal(new[] { "G1", "Bob", "77", "1234", "123#", "你好", "T-100", "SN42" },
                    new[] { b.listCallGroup[0].CallGroupName, b.listContacter[1].Linker_name, b.listContacter[1].Linker_ID, b.dataSysInfor.NewPassword,
                        b.dataDtmf.Storage16, b.dataQuickTXT[0].QuickTxt, b.dataRadioInfo.ModelName, b.dataRadioInfo.SerialNumber });
                // Calllist is checked through its Contact_Index, which must be Bob's index 1.
                Assert.Equal(new[] { 2, 7, 5, 1234567, 3, 0xABCD, 1 }, new[] { b.listContacter[1].Call_type, b.dataSysInfor.Sql, b.dataKey.P2_l,
                    b.dataDpmr.Modelid, b.dataAnalert.Alerthold, b.dataDigitalEncryption[0].Word, b.data1keycall[4].Calllist.Contact_Index });
            }
            finally
            {
                Stop(radio, link, mem);
            }
        }

        [Fact]
        public void WrongPasswordAndNoAnswerEndInTheirMessages()
        {
            string link = Path.Combine(Path.GetTempPath(), "cps-radio-" + Guid.NewGuid().ToString("N")), mem = link + ".mem";
            File.WriteAllText(mem, "{\"130\": \"000431323334\"}");   // system section: password "1234"
            var a = new DataApplication();
            // A read with a password that does not match the stored one must end in the
            // wrong-password message.
            Process radio = Radio(link, mem);
            try { Assert.Equal("编程密码错误", Transfer(ref a, "读频", "12", link)); }
            finally { Stop(radio, mem); }
            // The second run links to a pty that never answers, so the write must end in the
            // failure message.
            radio = Radio(link, null);
            try { Assert.Equal("失败!", Transfer(ref a, "写频", "1234", link)); }
            finally { Stop(radio, link); }
        }

        [Fact]
        public void FramesCarryLengthTypeAndChecksum()
        {
            var wf = new WriFreq(new MySerialPort(), new DataApplication(), WRIFREQ_DIR.DIR_WRITE, new FrequencyRange());
            Ui.Field<System.Timers.Timer>(wf, "timer").Stop();
            // The expected bytes read as the sync 0x24, a two-byte length of 3 (the type plus two
            // payload bytes), the type 0x52, the payload and a final checksum byte.
            var frame = (byte[])Ui.Call(wf, "Frame", (byte)0x52, new byte[] { 0x8f, 0x00 });
            Assert.Equal(new byte[] { 0x24, 0x00, 0x03, 0x52, 0x8f, 0x00, 0xde }, frame);
            // CommPackage is fed one byte at a time; the result for the last byte tells whether a
            // complete valid frame ended there.
            Func<byte[], bool> parse = f => f.Select(x => (bool)Ui.Call(wf, "CommPackage", x)).ToArray().Last();
            Assert.True(parse(new byte[] { 0x11, 0x00 }.Concat(frame).ToArray()));   // bytes before the sync are dropped
            frame[5] = 1;
            Assert.False(parse(frame));                                            // checksum mismatch
            // a length past max_package_len (0x104) is dropped and the next frame still parses
            Assert.True(parse(new byte[] { 0x24, 0x01, 0x04 }.Concat((byte[])Ui.Call(wf, "Frame", (byte)0x57, new byte[] { 0xfa, 0x00 })).ToArray()));
            Assert.True(parse((byte[])Ui.Call(wf, "Frame", (byte)0x52, new byte[258])));   // the longest payload, 259 bytes
        }
    }
}
