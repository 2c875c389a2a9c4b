/*
 * Exports and imports three kinds of data as comma-separated text in the system's default ANSI
 * code page: contacts, channels and group-call receive lists. Each Write method builds a header
 * row in English or Chinese, depending on the language read from FormMain when the tool is
 * constructed, then writes one row per item, ending every field with a comma. Each Read method
 * skips the first line as a header and parses up to a fixed number of rows into the caller's list.
 * On a parsing error it shows the exception message and returns false. Channel rows store their
 * scan list, call-group list and transmit contact as numbers, which the channel reader maps back
 * to objects held by DataApplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CPS.Data;

namespace CPS
{
    /// <summary>
    /// Holds no state beyond the header language, so one instance can serve any number of imports
    /// and exports. The language is read once at construction, so later changes in FormMain are not
    /// seen by an existing instance.
    /// </summary>
    class FileCSVTool
    {
        /// <summary>
        /// Compared by exact string match: any value other than "English" selects the Chinese
        /// headers.
        /// </summary>
        string language = "English";

        public FileCSVTool()
        {
            language = FormMain.GetLang();
        }

        /// <summary>
        /// Writes a three-column contact file: alias, ID and call type, in that order, which
        /// Linker_ReadCsv expects. Values are appended as they are. Closing the writer also closes
        /// the stream passed in, so the caller cannot use s afterwards. Any exception returns false
        /// without showing a message.
        /// </summary>
        public bool Linker_WriteCsv(Stream s, List<DataContacter> data)
        {
            StreamWriter sw = null;
            try
            {
                // Encoding.Default is the system's ANSI code page. The Read methods use the same
                // encoding, so a file reads back with the same text on the machine that wrote it.
                sw = new StreamWriter(s, Encoding.Default);
                StringBuilder sb = new StringBuilder();
                if (language == "English")
                {
                    sb.Append("Contact Alias").Append(",");
                    sb.Append("Contact ID").Append(",");
                    sb.Append("Call type").Append(",");
                }
                else
                {
                    sb.Append("联系人别名").Append(",");
                    sb.Append("联系人ID号").Append(",");
                    sb.Append("呼叫类型").Append(",");
                }

                // Each field, including the last, is followed by a comma, so every line splits
                // into one more element than there are columns. The readers never look at that
                // trailing empty element.
                sw.WriteLine(sb);
                sb.Clear();

                for (int i = 0; i < data.Count; i++)
                {
                    sb.Append(data[i].Linker_name).Append(",");
                    sb.Append(data[i].Linker_ID).Append(",");
                    sb.Append(data[i].Call_type).Append(",");

                    sw.WriteLine(sb);//写入Excel表格中
                    sb.Clear();//清除当前循环写入在sb中的数据，以免下次循环重复上一次的数据
                }
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                // sw is null here only if the StreamWriter constructor itself threw.
                if (sw != null)
                {
                    sw.Close();
                }
                return false;
            }
        }

        public bool Linker_ReadCsv(string s, List<DataContacter> data)
        {
            int i = 0;
            List<DataContacter> Linker_List = new List<DataContacter>();
            // count is the original size, kept fixed while the resize loops below change
            // data.Count.
            int count = data.Count;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(s, Encoding.Default);
                while (!sr.EndOfStream && i < 10001)
                {
                    string str = sr.ReadLine();
                    string[] arry = str.Split(',');
                    if (i > 0)
                    {
                        Linker_List.Add(new DataContacter());
                        Linker_List[i - 1].Linker_name = arry[0];
                        Linker_List[i - 1].Linker_ID = arry[1];
                        Linker_List[i - 1].Call_type = int.Parse(arry[2]);
                    }
                    i++;
                }
                // Resizes data to exactly the number of parsed rows. With 5 existing entries and 3
                // rows, the loop runs twice and removes indexes 4 then 3, working from the end so
                // lower indexes stay valid. Equal sizes take the else branch, whose loop runs zero
                // times.
                if (data.Count > Linker_List.Count)
                {
                    for (int j = 0; j < count - Linker_List.Count; j++)
                    {
                        data.RemoveAt(count - 1 - j);
                    }
                }
                else
                {
                    for (int j = 0; j < Linker_List.Count - count; j++)
                    {
                        data.Add(new DataContacter());
                    }
                }
                // Copies field by field into the existing objects rather than replacing them, so
                // any other reference to a kept DataContacter sees the imported values. A file
                // holding only a header, or nothing at all, leaves data empty.
                for (int j = 0; j < Linker_List.Count; j++)
                {
                    data[j].Linker_name = Linker_List[j].Linker_name;
                    data[j].Linker_ID = Linker_List[j].Linker_ID;
                    data[j].Call_type = Linker_List[j].Call_type;
                }
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                if (sr != null)
                {
                    sr.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Writes one 20-column row per channel in dataApplication.listChannel, in the order
        /// Channel_ReadCsv reads them back. Compandor, scramble and digital encryption are not
        /// written; the reader keeps those from the existing channels.
        /// </summary>
        public bool Channel_WriteCsv(Stream s, DataApplication dataApplication)
        {
            List<DataChannelInfo> data = dataApplication.listChannel;
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(s, Encoding.Default);
                StringBuilder sb = new StringBuilder();
                if (language == "English")
                {
                    sb.Append("Channel Alias").Append(",");
                    sb.Append("Channel Type").Append(",");
                    sb.Append("Auto mode").Append(",");
                    sb.Append("BandWide").Append(",");
                    sb.Append("PTT_ID").Append(",");
                    sb.Append("Busy Lock Out（Analog）").Append(",");
                    sb.Append("Busy Lock Out（Digital）").Append(",");
                    sb.Append("Scanlist").Append(",");
                    sb.Append("Reverse").Append(",");
                    sb.Append("Talk Around").Append(",");
                    sb.Append("Rx Only").Append(",");
                    sb.Append("Rx Frequency[MHz]").Append(",");
                    sb.Append("Rx Subaudio").Append(",");
                    sb.Append("Rx Group List").Append(",");
                    sb.Append("Rx Color Code").Append(",");
                    sb.Append("Tx Frequency[MHz]").Append(",");
                    sb.Append("Tx Subaudio").Append(",");
                    sb.Append("Tx Power").Append(",");
                    sb.Append("Tx Contact").Append(",");
                    sb.Append("Tx Color Code").Append(",");
                }
                else
                {
                    sb.Append("信道别名").Append(",");
                    sb.Append("信道类型").Append(",");
                    sb.Append("混合模式").Append(",");
                    sb.Append("带宽").Append(",");
                    sb.Append("PTT_ID").Append(",");
                    sb.Append("繁忙锁定（模拟）").Append(",");
                    sb.Append("繁忙锁定（数字）").Append(",");
                    sb.Append("扫描列表").Append(",");
                    sb.Append("倒频").Append(",");
                    sb.Append("脱网").Append(",");
                    sb.Append("发射禁止").Append(",");
                    sb.Append("接收频率").Append(",");
                    sb.Append("接收哑音频").Append(",");
                    sb.Append("组呼接收列表").Append(",");
                    sb.Append("接收色码").Append(",");
                    sb.Append("发射频率").Append(",");
                    sb.Append("发射哑音频").Append(",");
                    sb.Append("发射功率").Append(",");
                    sb.Append("发射联系人").Append(",");
                    sb.Append("发射色码").Append(",");
                }
                sw.WriteLine(sb);
                sb.Clear();

                for (int i = 0; i < data.Count; i++)
                {
                    sb.Append(data[i].ChannelID).Append(",");
                    sb.Append(data[i].Channeltype).Append(",");
                    sb.Append(data[i].Mixmode).Append(",");
                    sb.Append(data[i].BandWide).Append(",");
                    sb.Append(data[i].PttID).Append(",");
                    sb.Append(data[i].BusyLockana).Append(",");
                    sb.Append(data[i].BusyLockdig).Append(",");

                    // The scan list is written as its position in
                    // FormMain.dataApplication.listScan rather than in the parameter's list.
                    // IndexOf gives -1 when the object is not in that list, and the reader turns
                    // any out-of-range number into DataApplication.scanListNone.
                    sb.Append(FormMain.dataApplication.listScan.IndexOf(data[i].Scanlist)).Append(",");
                    sb.Append(data[i].Reverse).Append(",");
                    sb.Append(data[i].TalkAround).Append(",");
                    sb.Append(data[i].Txban).Append(",");
                    sb.Append(data[i].RxFreq).Append(",");
                    sb.Append(data[i].RxCtsDcs).Append(",");
                    // Same scheme as the scan list, using listCallGroup; -1 reads back as
                    // DataApplication.callGroupNone.
                    sb.Append(FormMain.dataApplication.listCallGroup.IndexOf(data[i].Callgrouplist)).Append(",");
                    sb.Append(data[i].Rxcolor).Append(",");
                    sb.Append(data[i].TxFreq).Append(",");
                    sb.Append(data[i].TxCtsDcs).Append(",");
                    sb.Append(data[i].PowerMode).Append(",");
                    // Channel_ReadCsv uses this number as a position in
                    // dataApplication.listContacter.
                    sb.Append(data[i].TxContacter.Contact_Index).Append(",");
                    sb.Append(data[i].Txcolor).Append(",");
                    sw.WriteLine(sb);//写入Excel表格中
                    sb.Clear();//清除当前循环写入在sb中的数据，以免下次循环重复上一次的数据
                }
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Parses the channel file at path s into Ch_List, reading at most 4096 channels after the
        /// header. It then resizes and overwrites dataApplication.listChannel in place, as
        /// Linker_ReadCsv does with contacts. Columns are consumed in the order Channel_WriteCsv
        /// writes them, with index as a running cursor. A row with too few fields or a non-numeric
        /// value throws before the channel list is touched.
        /// </summary>
        public bool Channel_ReadCsv(string s, DataApplication dataApplication)
        {
            List<DataChannelInfo> data = dataApplication.listChannel;
            int i = 0;
            List<DataChannelInfo> Ch_List = new List<DataChannelInfo>();
            int count = data.Count;
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(s, Encoding.Default);
                while (!sr.EndOfStream && i < 4097)
                {
                    string str = sr.ReadLine();
                    string[] arry = str.Split(',');
                    if (i > 0)
                    {
                        int index = 0;
                        // Rows beyond the current channel count keep the compandor, scramble and
                        // encryption values of a new DataChannelInfo.
                        Ch_List.Add(new DataChannelInfo());
                        if (i - 1 < count)//文件中没有压扩、加扰、数字加密三项，保留原信道的设置
                        {
                            Ch_List[i - 1].Compandor = data[i - 1].Compandor;
                            Ch_List[i - 1].Scramble = data[i - 1].Scramble;
                            Ch_List[i - 1].DigEncry = data[i - 1].DigEncry;
                        }
                        Ch_List[i - 1].ChannelID = arry[index++];
                        Ch_List[i - 1].Channeltype = int.Parse(arry[index++]);
                        Ch_List[i - 1].Mixmode = int.Parse(arry[index++]);
                        Ch_List[i - 1].BandWide = int.Parse(arry[index++]);
                        Ch_List[i - 1].PttID = int.Parse(arry[index++]);
                        Ch_List[i - 1].BusyLockana = int.Parse(arry[index++]);
                        Ch_List[i - 1].BusyLockdig = int.Parse(arry[index++]);

                        // Any number outside 0 to listScan.Count - 1 falls back to the shared
                        // DataApplication.scanListNone, including the -1 the writer emits. index
                        // is advanced separately because this field is parsed up to three times.
                        if (int.Parse(arry[index]) < dataApplication.listScan.Count && int.Parse(arry[index]) >= 0)
                        {
                            Ch_List[i - 1].Scanlist = dataApplication.listScan[int.Parse(arry[index])];
                        }
                        else
                        {
                            Ch_List[i - 1].Scanlist = DataApplication.scanListNone;
                        }
                        index++;
                        Ch_List[i - 1].Reverse = int.Parse(arry[index++]);
                        Ch_List[i - 1].TalkAround = int.Parse(arry[index++]);
                        Ch_List[i - 1].Txban = int.Parse(arry[index++]);
                        // Re-formats the frequency to six decimals: "145.5" becomes "145.500000".
                        Ch_List[i - 1].RxFreq = string.Format("{0:F6}", double.Parse(arry[index++]));
                        // Values starting with 'D' and the literal "Off" are stored as written.
                        // Anything else must be numeric and is re-formatted with one decimal, so
                        // "67" becomes "67.0". An empty field throws here, because [0] is read
                        // without a length check.
                        if (arry[index][0] != 'D' && arry[index] != "Off")
                        {
                            Ch_List[i - 1].RxCtsDcs = string.Format("{0:F1}", float.Parse(arry[index]));
                        }
                        else
                        {
                            Ch_List[i - 1].RxCtsDcs = arry[index];
                        }
                        index++;
                        // Same range check as the scan list, falling back to
                        // DataApplication.callGroupNone.
                        if (int.Parse(arry[index]) < dataApplication.listCallGroup.Count && int.Parse(arry[index]) >= 0)
                        {
                            Ch_List[i - 1].Callgrouplist = dataApplication.listCallGroup[int.Parse(arry[index])];
                        }
                        else
                        {
                            Ch_List[i - 1].Callgrouplist = DataApplication.callGroupNone;
                        }
                        index++;
                        Ch_List[i - 1].Rxcolor = int.Parse(arry[index++]);
                        Ch_List[i - 1].TxFreq = string.Format("{0:F6}", double.Parse(arry[index++]));
                        // Same rule as the receive subaudio: "D…" and "Off" are kept, other values
                        // get one decimal.
                        if (arry[index][0] != 'D' && arry[index] != "Off")
                        {
                            Ch_List[i - 1].TxCtsDcs = string.Format("{0:F1}", float.Parse(arry[index]));
                        }
                        else
                        {
                            Ch_List[i - 1].TxCtsDcs = arry[index];
                        }
                        index++;
                        Ch_List[i - 1].PowerMode = int.Parse(arry[index++]);
                        // The number is a position in dataApplication.listContacter; out-of-range
                        // values select DataApplication.contacterNone.
                        if (int.Parse(arry[index]) < dataApplication.listContacter.Count && int.Parse(arry[index]) >= 0)
                        {
                            Ch_List[i - 1].TxContacter = dataApplication.listContacter[int.Parse(arry[index])];
                        }
                        else
                        {
                            Ch_List[i - 1].TxContacter = DataApplication.contacterNone;
                        }
                        index++;
                        Ch_List[i - 1].Txcolor = int.Parse(arry[index++]);
                    }
                    i++;
                }
                // Same resize as in Linker_ReadCsv. Surplus channels are removed from the end, and
                // missing ones are appended as new DataChannelInfo objects.
                if (data.Count > Ch_List.Count)
                {
                    for (int j = 0; j < count - Ch_List.Count; j++)
                    {
                        data.RemoveAt(count - 1 - j);
                    }
                }
                else
                {
                    for (int j = 0; j < Ch_List.Count - count; j++)
                    {
                        data.Add(new DataChannelInfo());
                    }
                }
                // Copies the imported fields, plus the three carried over from the old channels,
                // into the existing channel objects, so references to them held elsewhere stay
                // valid.
                for (int j = 0; j < Ch_List.Count; j++)
                {
                    data[j].ChannelID = Ch_List[j].ChannelID;
                    data[j].Channeltype = Ch_List[j].Channeltype;
                    data[j].Mixmode = Ch_List[j].Mixmode;
                    data[j].BandWide = Ch_List[j].BandWide;
                    data[j].PttID = Ch_List[j].PttID;
                    data[j].BusyLockana = Ch_List[j].BusyLockana;
                    data[j].BusyLockdig = Ch_List[j].BusyLockdig;

                    data[j].Scanlist = Ch_List[j].Scanlist;
                    data[j].Reverse = Ch_List[j].Reverse;
                    data[j].Compandor = Ch_List[j].Compandor;
                    data[j].Scramble = Ch_List[j].Scramble;
                    data[j].TalkAround = Ch_List[j].TalkAround;
                    data[j].Txban = Ch_List[j].Txban;
                    data[j].RxFreq = Ch_List[j].RxFreq;
                    data[j].RxCtsDcs = Ch_List[j].RxCtsDcs;
                    data[j].Callgrouplist = Ch_List[j].Callgrouplist;
                    data[j].Rxcolor = Ch_List[j].Rxcolor;
                    data[j].TxFreq = Ch_List[j].TxFreq;
                    data[j].TxCtsDcs = Ch_List[j].TxCtsDcs;
                    data[j].PowerMode = Ch_List[j].PowerMode;
                    data[j].TxContacter = Ch_List[j].TxContacter;
                    data[j].Txcolor = Ch_List[j].Txcolor;
                    data[j].DigEncry = Ch_List[j].DigEncry;
                }
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes each group's name followed by exactly eight member columns. The first eight
        /// members give their Contact_Index, members past the eighth are not written, and each
        /// empty slot is "Off". For example, a group with three members gives
        /// name,i1,i2,i3,Off,Off,Off,Off,Off, plus the trailing comma.
        /// </summary>
        public bool CallGroup_WriteCsv(Stream s, List<DataCallGroup> data)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(s, Encoding.Default);
                StringBuilder sb = new StringBuilder();
                if (language == "English")
                {
                    sb.Append("Group Call Receiving List Alias").Append(",");
                    sb.Append("List Channel1").Append(",");
                    sb.Append("List Channel2").Append(",");
                    sb.Append("List Channel3").Append(",");
                    sb.Append("List Channel4").Append(",");
                    sb.Append("List Channel5").Append(",");
                    sb.Append("List Channel6").Append(",");
                    sb.Append("List Channel7").Append(",");
                    sb.Append("List Channel8").Append(",");
                }
                else
                {
                    sb.Append("组呼接收列表别名").Append(",");
                    sb.Append("列表信道1").Append(",");
                    sb.Append("列表信道2").Append(",");
                    sb.Append("列表信道3").Append(",");
                    sb.Append("列表信道4").Append(",");
                    sb.Append("列表信道5").Append(",");
                    sb.Append("列表信道6").Append(",");
                    sb.Append("列表信道7").Append(",");
                    sb.Append("列表信道8").Append(",");
                }
                sw.WriteLine(sb);
                sb.Clear();

                for (int i = 0; i < data.Count; i++)
                {
                    sb.Append(data[i].CallGroupName);
                    sb.Append(",");
                    for (int j = 0; j < 8; j++)
                    {
                        if (j < data[i].contactInCG.Count)
                        {
                            sb.Append(data[i].contactInCG[j].Contact_Index);
                            sb.Append(",");
                        }
                        else
                        {
                            sb.Append("Off");
                            sb.Append(",");
                        }

                    }
                    sw.WriteLine(sb);//写入Excel表格中
                    sb.Clear();//清除当前循环写入在sb中的数据，以免下次循环重复上一次的数据
                }
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                if (sw != null)
                {
                    sw.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike the other readers, this one clears data before parsing and rebuilds it directly.
        /// It keeps a copy in old so the catch block can put the original groups back if any row
        /// fails. Up to 32 groups after the header are read. Each rebuilt member is a new
        /// DataContacter that carries only Contact_Index, not the contact's other fields.
        /// </summary>
        public bool CallGroup_ReadCsv(string s, List<DataCallGroup> data)
        {
            int i = 0;
            // Copying the list copies references, not groups; that is enough because this method
            // never modifies the old group objects, it only adds new ones.
            List<DataCallGroup> old = new List<DataCallGroup>(data);
            data.Clear();

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(s, Encoding.Default);
                while (!sr.EndOfStream && i < 33)
                {
                    string str = sr.ReadLine();
                    string[] arry = str.Split(',');
                    if (i > 0)
                    {
                        data.Add(new DataCallGroup());
                        data[i - 1].CallGroupName = arry[0];
                        for (int j = 0; j < 8; j++)
                        {
                            // Members are read left to right until the first "Off", and anything
                            // after it is ignored. A row with fewer than nine fields and no
                            // earlier "Off" throws on arry[j + 1], which sends control to the
                            // restore in the catch block.
                            if (arry[j + 1] != "Off")
                            {
                                data[i - 1].contactInCG.Add(new DataContacter());
                                data[i - 1].contactInCG[data[i - 1].contactInCG.Count - 1].Contact_Index = int.Parse(arry[j + 1]);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    i++;
                }
                sr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                // Puts back the same group objects that data held before the call. Groups parsed
                // before the failing row are discarded.
                data.Clear();
                data.AddRange(old);
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
}
