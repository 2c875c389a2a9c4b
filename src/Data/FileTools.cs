/*
 * Saves a radio's settings held in a DataApplication as XML on a stream, and loads them back from
 * an XML file. save writes a root element named by theNameOfCompany, then one element per settings
 * group, with every value stored as an attribute; list sections repeat one child element per
 * entry. read walks every node of the file, matches element names, and fills a fresh
 * DataApplication by attribute position, so the attribute order used by each save method is the
 * file format. Links from channels to contacts, call groups and scan lists travel as indexes,
 * which read resolves against lists it has already parsed, so save writes those lists before the
 * channels. Only once the root element has been seen does read copy the parsed data into the
 * caller's object, using TransExp for single objects and new lists for collections.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

namespace CPS.Data
{
	/// <summary>
	/// Holds the name tables used by save. In each array, entry 0 names a group element where the
	/// writer uses it, and the later entries name that element's attributes in the order they are
	/// written; nodeOfKey1call and nodeOfAlert hold one such row per sub-element. read never looks
	/// attributes up by these names, only by position, so reordering an entry or its write call
	/// shifts every later value on reload. theNameOfCompany is the root element read insists on,
	/// and the static _Dic caches compiled copy delegates for TransExp across all instances.
	/// </summary>
	internal class FileTools
	{
		#region   结点名称  *******************************************************************************

		//对讲机信息
		string[] nodeRadioInfo = 
		{
			"对讲机信息",
			"机型名称",
			"序列号",
			"机型码",
			"软件版本号",
			"固件版本号",
			"嵌入信息",
			"对讲机数据版本",
			"最后编程日期",
		};

		//信道数据
		string[] nodeOfChannel = 
		{
			"信道数据",
			"信道别名",
			"接收频率",
			"发射频率",
			"接收哑音频",
			"发射哑音频",
			"信道类型",
			"混合模式",
			"发射禁止",
			"发射功率",
			"压扩",
			"扰频",
			"倒频",
			"脱网",
			"带宽",
			"PTTID",
			"繁忙锁定模拟",
			"繁忙锁定数字",
			"发射联系人",
			"组呼接收列表",
			"接受色码",
			"发射色码",
			"扫描列表",
			"数字加密",
		};	

		//系统数据
		string[] nodeOfSystemInfo = 
		{
			"系统参数",
			"读写频密码",
			"开机区域号",
			"开机信道号",
			"扫描",
			"报警",
			"收音机",
			"键锁定",
			"遥毙状态",
			"静噪等级",
			"省电模式",
			"省电延迟时间",
			"自动关机",
			"键盘自动锁定时间",
			"菜单复位时间",
			"远程监听时间",
			"尾音消除",
			"背光灯模式",
			"菜单语言",
			"开机显示",
			"ANI码显示",
			"跳频",
			"发射限时时间",
			"发射限时预警时间",
			"发射限时复位时间",
			"发射限时再键时间",
			"VOX等级",
			"iVOX等级",
			"声控延迟时间",
			"开机显示内容1",
			"开机显示内容2",
		};
		
		//按键功能
		string[] nodeOfKey = 
		{
			"可编程按键",
			"SB按键1_短按",
			"SB按键1_长按",
			"SB按键2_短按",
			"SB按键2_长按",
			"SB按键3_短按",
			"SB按键3_长按",
			"SB按键4_短按",
			"SB按键4_长按",
			"P按键1_短按",
			"P按键1_长按",
			"P按键2_短按",
			"P按键2_长按",
			"P按键3_短按",
			"P按键3_长按",
			"P按键4_短按",
			"P按键4_长按",
		};
		
		//提示音
		string[] nodeOfBeep = 
		{
			"提示音设置",
			"按键音",
			"低电压提示音",
			"开机提示音",
			"语音播报",
			"提示音",
			"呼出提示音",
			"个呼提示音",
			"组呼提示音",
			"呼叫结束提示音",
			"通话结束提示音",
			"短信息提示音",
		};
		
		//一键呼叫
		string[][] nodeOfKey1call =
		{
			new string[]{"一键呼叫1","呼叫模式","呼叫列表","呼叫类型","短消息"},
			new string[]{"一键呼叫2","呼叫模式","呼叫列表","呼叫类型","短消息"},
			new string[]{"一键呼叫3","呼叫模式","呼叫列表","呼叫类型","短消息"},
			new string[]{"一键呼叫4","呼叫模式","呼叫列表","呼叫类型","短消息"},
			new string[]{"一键呼叫5","呼叫模式","呼叫列表","呼叫类型","短消息"},
			new string[]{"一键呼叫6","呼叫模式","呼叫列表","呼叫类型","短消息"},
		};
		
		//报警
		string[][] nodeOfAlert = 
		{
			new string[]{"数字报警系统","报警类型","报警模式","报警跳转信道","紧急报警次数","热麦持续时间","接收持续时间"},
			new string[]{"模拟报警系统","报警类型","报警跳转信道","报警持续时间"},
		};
		
		//DTMF数据
		string[] nodeOfDtmf = 
		{
			"DTMF参数" ,
			"DTMF速率" ,
			"DTMF预载波时间" ,
			"首位数码时间" ,
			"组呼码" ,
			"间隔码" ,
			"自动复位时间" ,
			"自动应答" ,
			"遥毙类型" ,
			"侧音" ,
			"本机码" ,
			"遥毙码" ,
			"上线码" ,
			"下线码" ,
			"自动拨号存储1" ,
			"自动拨号存储2" ,
			"自动拨号存储3" ,
			"自动拨号存储4" ,
			"自动拨号存储5" ,
			"自动拨号存储6" ,
			"自动拨号存储7" ,
			"自动拨号存储8" ,
			"自动拨号存储9" ,
			"自动拨号存储10",
			"自动拨号存储11" ,
			"自动拨号存储12",
			"自动拨号存储13" ,
			"自动拨号存储14" ,
			"自动拨号存储15" ,
			"自动拨号存储16" ,
		};

		//DPMR
		string[] nodeOfDpmr = 
		{
			"DPMR基本设置参数" ,
			"对讲机别名" ,
			"对讲机ID号" ,
			"发射预载波时间" ,
			"语音延迟时间" ,
			"组呼保持时间" ,
			"个呼保持时间" ,
			"混合复位时间" ,
			"唤醒头" ,
			"通讯确认等待时间" ,
			"通讯失败重传次数" ,
			"通讯回复延迟时间" ,
			"发射延迟时间" ,
			"中继模式" ,
			"遥毙类型" ,
			"遥毙解码" ,
			"OACSU" ,
			"短信息数据类型" ,
		};
		
		//联系人
		string[] nodeOflinker = 
		{
			"联系人信息" ,
			"联系人别名" ,
			"联系人ID号" ,
			"呼叫类型" ,
			"联系人关联" ,
		};
		
		//组呼接收列表
		string[] nodeOfCallGroup = 
		{
			"组呼接收列表数据" ,
			"组呼接收列表别名" ,
			"组呼号码" ,
		};
		
		//扫描列表
		string[] nodeOfScanlist =
		{
			"扫描列表数据",
			"扫描模式",
			"优先信道",
			"停留时间",
			"回扫时间",
			"扫描回复时间",
			"扫描列表信道",
		};
		
		//数字加密
		string[] nodeOfDigEncryption =
		{
			"数字加密数据",
			"加密密钥别名",
			"密钥号码",
		};
		
		//快捷文本
		string[] nodeOfQuickText = 
		{
			"快捷文本内容",
		};
		#endregion   ************************************************************************************
		
		//公司名称
		const string theNameOfCompany = "AT";
		
		//类型转换委托缓存
		static Dictionary<string, object> _Dic = new Dictionary<string, object>();
		
		/// <summary>
		/// Writes the whole configuration to the stream and returns true if every section was
		/// written without an exception, false otherwise. Sections are written in a fixed order
		/// that read depends on: call groups, scan lists, zones and contacts all come before
		/// channels, and contacts also come before the one-key-call entries, because read resolves
		/// their indexes while it meets each element.
		/// </summary>
		public bool save(Stream path, DataApplication dat)
		{		
			bool b = false;

			// Indentation only adds whitespace nodes, which read skips because their Name is
			// empty; NewLineOnAttributes puts each attribute on its own line and has no effect on
			// parsing.
			XmlWriterSettings setting = new XmlWriterSettings();
			setting.Indent=true;
			setting.NewLineOnAttributes=true;
			// Creation happens before the try, so an exception from it reaches the caller instead
			// of becoming a false return. CloseOutput is left at its default of false, so closing
			// the writer later flushes it but leaves the caller's stream open.
			XmlWriter xWri = XmlWriter.Create(path,setting);
			try
			{
				// The root element is opened here and holds every section below; read returns
				// false for a file in which no element of this name appears.
				xWri.WriteStartDocument();
				xWri.WriteStartElement(theNameOfCompany);	//开始AT	
				// Writes the software version element first and then the radio identity element,
				// both outside any list wrapper.
				saveRadioInfo(xWri,dat);
				saveCallGroup(xWri,dat.listCallGroup);
				saveScanlist(xWri,dat.listScan);
				saveZone(xWri,dat.listZone);
				savelinker(xWri,dat.listContacter);
				// Channels must follow contacts, call groups and scan lists: read looks up each
				// channel's saved indexes in those lists at the moment it reaches the channel
				// element.
				saveChannelInfo(xWri,dat.listChannel);
				saveSystemInfo(xWri,dat.dataSysInfor);
				saveBeep(xWri,dat.dataBeep);
				saveKey(xWri,dat.dataKey);
				saveKey1call(xWri,dat.data1keycall);
				saveAlert(xWri,dat);
				saveDtmf(xWri,dat.dataDtmf);
				saveDpmr(xWri,dat.dataDpmr);
				saveDigEncryption(xWri,dat.dataDigitalEncryption);
				saveQuickText(xWri,dat.dataQuickTXT);
				
				// Reached only when every section above has been written without throwing.
				b = true;
			}
			catch {
				// Any exception from a section method is swallowed here; the stream may already
				// hold a partial document.
				b = false;
			}
			// Runs on both the success and the failure path, so buffered output is flushed either
			// way.
			xWri.Close();//关闭写入流
			return b;
		}

		/// <summary>
		/// Writes two elements: one carrying the software version from DataApplication.CPSVersion,
		/// and the radio identity element whose eight attributes read takes back at positions 0 to
		/// 7.
		/// </summary>
		private void saveRadioInfo(XmlWriter xWri,DataApplication dat)
		{
			xWri.WriteStartElement("写频软件信息");
			xWri.WriteAttributeString("写频软件版本号", DataApplication.CPSVersion);
			xWri.WriteEndElement();
			
			xWri.WriteStartElement(nodeRadioInfo[0]);
			xWri.WriteAttributeString(nodeRadioInfo[1], dat.dataRadioInfo.ModelName);
			// NUL is not a legal XML character, so a trailing run of them in a fixed-width field
			// would make the writer throw; TrimEnd drops only the trailing NULs and leaves the
			// text before them unchanged.
			xWri.WriteAttributeString(nodeRadioInfo[2], dat.dataRadioInfo.SerialNumber.TrimEnd('\0'));
			xWri.WriteAttributeString(nodeRadioInfo[3], dat.dataRadioInfo.ModelWord);
			xWri.WriteAttributeString(nodeRadioInfo[4], dat.dataRadioInfo.SoftwareVersion);
			xWri.WriteAttributeString(nodeRadioInfo[5], dat.dataRadioInfo.HardwareVersion);
			xWri.WriteAttributeString(nodeRadioInfo[6], dat.dataRadioInfo.Embeddedinformation.TrimEnd('\0'));
			// The data version and last programming time come from the system info object, not the
			// radio info object, and read puts them back there at positions 6 and 7.
			xWri.WriteAttributeString(nodeRadioInfo[7], dat.dataSysInfor.DataVersion);
			xWri.WriteAttributeString(nodeRadioInfo[8], dat.dataSysInfor.LastTime);
			xWri.WriteEndElement();
			
		}
		
		/// <summary>
		/// Writes a wrapper element with one child per channel. Attribute 0 is a 1-based channel
		/// number that read ignores; attributes 1 to 23 follow nodeOfChannel[1..23] and are read
		/// back at the same positions.
		/// </summary>
		private void saveChannelInfo(XmlWriter xWri,List<DataChannelInfo> dat)
		{
			xWri.WriteStartElement("信道参数列表");

			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement(nodeOfChannel[0]);
				// Example: the third channel (i = 2) is written with number "3"; read takes
				// channel order from element order, not from this value.
				xWri.WriteAttributeString("信道号", (i + 1).ToString());
				xWri.WriteAttributeString(nodeOfChannel[1], dat[i].ChannelID);
				xWri.WriteAttributeString(nodeOfChannel[2], dat[i].RxFreq);
				xWri.WriteAttributeString(nodeOfChannel[3], dat[i].TxFreq);
				xWri.WriteAttributeString(nodeOfChannel[4], dat[i].RxCtsDcs);
				xWri.WriteAttributeString(nodeOfChannel[5], dat[i].TxCtsDcs);
				xWri.WriteAttributeString(nodeOfChannel[6], dat[i].Channeltype.ToString());
				xWri.WriteAttributeString(nodeOfChannel[7], dat[i].Mixmode.ToString());
				xWri.WriteAttributeString(nodeOfChannel[8], dat[i].Txban.ToString());
				xWri.WriteAttributeString(nodeOfChannel[9], dat[i].PowerMode.ToString());
				xWri.WriteAttributeString(nodeOfChannel[10], dat[i].Compandor.ToString());
				xWri.WriteAttributeString(nodeOfChannel[11], dat[i].Scramble.ToString());
				xWri.WriteAttributeString(nodeOfChannel[12], dat[i].Reverse.ToString());
				xWri.WriteAttributeString(nodeOfChannel[13], dat[i].TalkAround.ToString());
				xWri.WriteAttributeString(nodeOfChannel[14], dat[i].BandWide.ToString());
				xWri.WriteAttributeString(nodeOfChannel[15], dat[i].PttID.ToString());
				xWri.WriteAttributeString(nodeOfChannel[16], dat[i].BusyLockana.ToString());
				xWri.WriteAttributeString(nodeOfChannel[17], dat[i].BusyLockdig.ToString());
				// The contact is stored by its Contact_Index, which read uses as a position in its
				// contact list; for a correct reload that index has to equal the contact's
				// position among the contacts written by savelinker.
				xWri.WriteAttributeString(nodeOfChannel[18], dat[i].TxContacter.Contact_Index.ToString());
				// The call group is stored as its position in
				// FormMain.dataApplication.listCallGroup, so it matches the file only when dat
				// lists the same groups in the same order. When the group is not in that list,
				// IndexOf gives -1; on reload the lookup at index -1 throws and read falls back to
				// callGroupNone.
				xWri.WriteAttributeString(nodeOfChannel[19], FormMain.dataApplication.listCallGroup.IndexOf(dat[i].Callgrouplist).ToString());
				xWri.WriteAttributeString(nodeOfChannel[20], dat[i].Rxcolor.ToString());
				xWri.WriteAttributeString(nodeOfChannel[21], dat[i].Txcolor.ToString());
				// Same position scheme as the call group: the scan list's place in
				// FormMain.dataApplication.listScan, or -1 when it is absent, which read turns
				// into scanListNone.
				xWri.WriteAttributeString(nodeOfChannel[22], FormMain.dataApplication.listScan.IndexOf(dat[i].Scanlist).ToString());
				// Last channel attribute, at position 23; any attribute added after it must also
				// be read at position 24 or later.
				xWri.WriteAttributeString(nodeOfChannel[23], dat[i].DigEncry.ToString());
				xWri.WriteEndElement();
			}
			xWri.WriteEndElement();//结束信道参数列表
		}
		
		/// <summary>
		/// Writes 30 attributes with no number attribute in front, so nodeOfSystemInfo[k] lands at
		/// read position k - 1; for example the start zone, entry 2, is read back as attribute 1.
		/// </summary>
		private void saveSystemInfo(XmlWriter xWri,DataSystemInfo dat)
		{
			xWri.WriteStartElement("系统参数配置信息");			
			// The password is written as plain text and read back unchanged as attribute 0.
			xWri.WriteAttributeString(nodeOfSystemInfo[1], dat.NewPassword);
			xWri.WriteAttributeString(nodeOfSystemInfo[2], dat.Startzone.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[3], dat.Startchannel.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[4], dat.Scan.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[5], dat.Alarm.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[6], dat.Radio.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[7], dat.Keylock.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[8], dat.Remote_kill.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[9], dat.Sql.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[10], dat.Savemode.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[11], dat.Savedelay.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[12], dat.Autooff.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[13], dat.KeylockTime.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[14], dat.Menureset.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[15], dat.Remote_monitoring.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[16], dat.Burst.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[17], dat.Backlight.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[18], dat.Menulanguege.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[19], dat.Startdisplay.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[20], dat.Ani.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[21], dat.Jump.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[22], dat.Tx_limit.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[23], dat.Tx_limit_warn.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[24], dat.Tx_limit_reset.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[25], dat.Tx_limit_rebond.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[26], dat.Voxlevel.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[27], dat.Ivoxlevel.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[28], dat.Voice_control_delay.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[29], dat.Startdisplay1.ToString());
			xWri.WriteAttributeString(nodeOfSystemInfo[30], dat.Startdisplay2.ToString());
			xWri.WriteEndElement();//结束系统参数配置信息
		}
		
		/// <summary>
		/// Writes a wrapper with two children whose element names are read's switch keys: the
		/// digital alarm with six attributes (positions 0 to 5) and the analog alarm with three
		/// (positions 0 to 2).
		/// </summary>
		private void saveAlert(XmlWriter xWri,DataApplication dat)
		{
			xWri.WriteStartElement("报警系统参数");
				//数字报警
				xWri.WriteStartElement(nodeOfAlert[0][0]);
				xWri.WriteAttributeString(nodeOfAlert[0][1], dat.dataDigitalalert.Alert_type.ToString());
				xWri.WriteAttributeString(nodeOfAlert[0][2], dat.dataDigitalalert.Mode.ToString());
				xWri.WriteAttributeString(nodeOfAlert[0][3], dat.dataDigitalalert.Jumpchannel.ToString());
				xWri.WriteAttributeString(nodeOfAlert[0][4], dat.dataDigitalalert.Alert_times.ToString());
				xWri.WriteAttributeString(nodeOfAlert[0][5], dat.dataDigitalalert.Hot_mic.ToString());
				xWri.WriteAttributeString(nodeOfAlert[0][6], dat.dataDigitalalert.Rx.ToString());
				xWri.WriteEndElement();//结束数字报警系统
				//模拟报警
				xWri.WriteStartElement(nodeOfAlert[1][0]);
				xWri.WriteAttributeString(nodeOfAlert[1][1], dat.dataAnalert.Alerttype.ToString());
				xWri.WriteAttributeString(nodeOfAlert[1][2], dat.dataAnalert.Jumpchannel.ToString());
				xWri.WriteAttributeString(nodeOfAlert[1][3], dat.dataAnalert.Alerthold.ToString());
				xWri.WriteEndElement();//结束模拟报警系统
			xWri.WriteEndElement();//结束报警系统参数
		}
		
		/// <summary>
		/// Writes eleven beep flags as attributes 0 to 10 of one element, in the same order that
		/// read assigns them.
		/// </summary>
		private void saveBeep(XmlWriter xWri,DataBeep dat)
		{
			xWri.WriteStartElement(nodeOfBeep[0]);			
			xWri.WriteAttributeString(nodeOfBeep[1], dat.Key.ToString());
			xWri.WriteAttributeString(nodeOfBeep[2], dat.LowV.ToString());
			xWri.WriteAttributeString(nodeOfBeep[3], dat.Startup.ToString());
			xWri.WriteAttributeString(nodeOfBeep[4], dat.Voice_prompt.ToString());
			xWri.WriteAttributeString(nodeOfBeep[5], dat.Beep.ToString());
			xWri.WriteAttributeString(nodeOfBeep[6], dat.Callout.ToString());
			xWri.WriteAttributeString(nodeOfBeep[7], dat.Callsingle.ToString());
			xWri.WriteAttributeString(nodeOfBeep[8], dat.Callgroup.ToString());
			xWri.WriteAttributeString(nodeOfBeep[9], dat.Calloutend.ToString());
			xWri.WriteAttributeString(nodeOfBeep[10], dat.Callend.ToString());
			xWri.WriteAttributeString(nodeOfBeep[11], dat.Message.ToString());
			xWri.WriteEndElement();//结束提示音
		}
		
		
		/// <summary>
		/// Splits the keys into two child elements under a wrapper, one for the four SB keys and
		/// one for the four P keys, each with eight attributes alternating short press and long
		/// press for keys 1 to 4.
		/// </summary>
		private void saveKey(XmlWriter xWri,DataKey dat)
		{
			xWri.WriteStartElement(nodeOfKey[0]);//开始可编程按键	
			
				// This literal is a case label in read; renaming it on one side alone would make
				// read skip the SB key values.
				xWri.WriteStartElement("按键SB");	
				xWri.WriteAttributeString(nodeOfKey[1] , dat.Sb1_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[2] , dat.Sb1_l.ToString());
				xWri.WriteAttributeString(nodeOfKey[3] , dat.Sb2_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[4] , dat.Sb2_l.ToString());
				xWri.WriteAttributeString(nodeOfKey[5] , dat.Sb3_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[6] , dat.Sb3_l.ToString());
				xWri.WriteAttributeString(nodeOfKey[7] , dat.Sb4_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[8] , dat.Sb4_l.ToString());
				xWri.WriteEndElement();//结束按键SB
			
				xWri.WriteStartElement("按键P");			
				xWri.WriteAttributeString(nodeOfKey[9] , dat.P1_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[10] , dat.P1_l.ToString());
				xWri.WriteAttributeString(nodeOfKey[11] , dat.P2_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[12] , dat.P2_l.ToString());
				xWri.WriteAttributeString(nodeOfKey[13] , dat.P3_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[14] , dat.P3_l.ToString());
				xWri.WriteAttributeString(nodeOfKey[15] , dat.P4_s.ToString());
				xWri.WriteAttributeString(nodeOfKey[16] , dat.P4_l.ToString());
				xWri.WriteEndElement();
			
			xWri.WriteEndElement();//结束可编程按键
		}
		
		/// <summary>
		/// Writes exactly six entries, dat[0] to dat[5], each as its own element named from
		/// nodeOfKey1call; read maps "一键呼叫N" back to array index N - 1. An array with fewer than
		/// six entries makes this throw, which turns save's result into false.
		/// </summary>
		private void saveKey1call(XmlWriter xWri, Data1keycall[] dat)
		{
			xWri.WriteStartElement("一键呼叫列表");
			
			xWri.WriteStartElement(nodeOfKey1call[0][0]);
			xWri.WriteAttributeString(nodeOfKey1call[0][1], dat[0].Callmode.ToString());
			// The contact goes out as its Contact_Index; read accepts it only if it is below the
			// number of contacts already read, otherwise it uses contacterNone.
			xWri.WriteAttributeString(nodeOfKey1call[0][2], dat[0].Calllist.Contact_Index.ToString() );
			xWri.WriteAttributeString(nodeOfKey1call[0][3], dat[0].Calltype.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[0][4], dat[0].Message.ToString());
			xWri.WriteEndElement();//结束呼叫信息1

			xWri.WriteStartElement(nodeOfKey1call[1][0]);
			xWri.WriteAttributeString(nodeOfKey1call[1][1], dat[1].Callmode.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[1][2], dat[1].Calllist.Contact_Index.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[1][3], dat[1].Calltype.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[1][4], dat[1].Message.ToString());
			xWri.WriteEndElement();//结束呼叫信息2
			
			xWri.WriteStartElement(nodeOfKey1call[2][0]);
			xWri.WriteAttributeString(nodeOfKey1call[2][1], dat[2].Callmode.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[2][2], dat[2].Calllist.Contact_Index.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[2][3], dat[2].Calltype.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[2][4], dat[2].Message.ToString());
			xWri.WriteEndElement();//结束呼叫信息3
			
			xWri.WriteStartElement(nodeOfKey1call[3][0]);
			xWri.WriteAttributeString(nodeOfKey1call[3][1], dat[3].Callmode.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[3][2], dat[3].Calllist.Contact_Index.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[3][3], dat[3].Calltype.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[3][4], dat[3].Message.ToString());
			xWri.WriteEndElement();//结束呼叫信息4
			
			xWri.WriteStartElement(nodeOfKey1call[4][0]);
			xWri.WriteAttributeString(nodeOfKey1call[4][1], dat[4].Callmode.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[4][2], dat[4].Calllist.Contact_Index.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[4][3], dat[4].Calltype.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[4][4], dat[4].Message.ToString());
			xWri.WriteEndElement();//结束呼叫信息5
			
			xWri.WriteStartElement(nodeOfKey1call[5][0]);
			xWri.WriteAttributeString(nodeOfKey1call[5][1], dat[5].Callmode.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[5][2], dat[5].Calllist.Contact_Index.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[5][3], dat[5].Calltype.ToString());
			xWri.WriteAttributeString(nodeOfKey1call[5][4], dat[5].Message.ToString());
			xWri.WriteEndElement();//结束呼叫信息6
			
			xWri.WriteEndElement();//结束一键呼叫列表
		}
		
		/// <summary>
		/// Writes one element per scan list: attribute 0 is a 1-based list number that read
		/// ignores, attributes 1 to 5 are the settings, and any attributes after those are channel
		/// indexes.
		/// </summary>
		private void saveScanlist(XmlWriter xWri, List<DataScanlist> dat)
		{
			xWri.WriteStartElement("扫描列表");
			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement(nodeOfScanlist[0]);
				// Attribute names carry the 1-based number, but read takes channel indexes from
				// position 6 onward, so any number of channels round-trips.
				xWri.WriteAttributeString("列表编号", (i + 1).ToString());
				xWri.WriteAttributeString(nodeOfScanlist[1],dat[i].Scan_mode.ToString());
				xWri.WriteAttributeString(nodeOfScanlist[2],dat[i].Prior_Channel.ToString());
				xWri.WriteAttributeString(nodeOfScanlist[3],dat[i].Stop.ToString());
				xWri.WriteAttributeString(nodeOfScanlist[4],dat[i].Flyback.ToString());
				xWri.WriteAttributeString(nodeOfScanlist[5],dat[i].Recovery.ToString());
				// A list with no channels writes only the six fixed attributes, and read then adds
				// no channels to it.
				for (int j = 0; j < dat[i].ChannelInScan.Count; j++)
				{
					xWri.WriteAttributeString("信道编号" + (j+1).ToString(),dat[i].ChannelInScan[j].Channel_Index.ToString());
				}
				xWri.WriteEndElement();//结束一个扫描列表参数
			}
			xWri.WriteEndElement();//结束扫描列表
		}
		
		/// <summary>
		/// Writes one element per call group: attribute 0 is a 1-based number, attribute 1 is the
		/// name, and every further attribute is a member contact's Contact_Index.
		/// </summary>
		private void saveCallGroup(XmlWriter xWri,List<DataCallGroup> dat)
		{
			xWri.WriteStartElement("组呼列表");//开始呼叫接收列表
			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement(nodeOfCallGroup[0]);
				xWri.WriteAttributeString("列表编号", (i + 1).ToString());
				xWri.WriteAttributeString(nodeOfCallGroup[1], dat[i].CallGroupName.ToString());
				for (int j = 0; j < dat[i].contactInCG.Count; j++)
				{
					// These attribute names count from 0 while the scan and zone names count from
					// 1; read ignores the names and starts at position 2, so the difference has no
					// effect on reloading.
					xWri.WriteAttributeString("联系人编号" + j, dat[i].contactInCG[j].Contact_Index.ToString());
				}
				xWri.WriteEndElement();//结束呼叫接收列表参数
			}
			xWri.WriteEndElement();//结束呼叫接收列表
		}
		
		/// <summary>
		/// Writes one element per key entry: a 1-based number that read ignores, the key's name,
		/// and its value as hexadecimal text.
		/// </summary>
		private void saveDigEncryption(XmlWriter xWri,List< DatDigitalEncryption> dat)
        {
			 xWri.WriteStartElement("数字加密");
			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement(nodeOfDigEncryption[0]);
				xWri.WriteAttributeString("编号", (i + 1).ToString());
				xWri.WriteAttributeString(nodeOfDigEncryption[1], dat[i].Name);
				// Written in uppercase hex without a prefix, for example 4660 becomes "1234"; read
				// parses it back as base 16 into a ushort, so a value above 0xFFFF cannot be read
				// back and fails the whole read.
				xWri.WriteAttributeString(nodeOfDigEncryption[2], dat[i].Word.ToString("X"));
				xWri.WriteEndElement();//结束加密参数
			}
			xWri.WriteEndElement();//结束数字加密
		}
		
		/// <summary>
		/// Writes 17 DPMR attributes at positions 0 to 16, matching read's assignments one for one.
		/// </summary>
		private void saveDpmr(XmlWriter xWri, DataDPMR dat)
		{
			xWri.WriteStartElement(nodeOfDpmr[0]);
			xWri.WriteAttributeString(nodeOfDpmr[1], dat.Modelname);
			xWri.WriteAttributeString(nodeOfDpmr[2], dat.Modelid.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[3], dat.Tx_pre_carrier.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[4], dat.Speachdelay.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[5], dat.Callgrouphold.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[6], dat.Callsinglehold.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[7], dat.Reset.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[8], dat.Awakenhead.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[9], dat.Ccwait.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[10], dat.Cfailtimes.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[11], dat.Replydelay.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[12], dat.Txdelay.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[13], dat.Relaymode.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[14], dat.Stuntype.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[15], dat.Stuncode.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[16], dat.Oacsu.ToString());
			xWri.WriteAttributeString(nodeOfDpmr[17], dat.Messagedata.ToString());
			xWri.WriteEndElement();//结束DPMR
		}
		
		/// <summary>
		/// Writes 29 DTMF attributes at positions 0 to 28; read parses the first nine as integers
		/// and keeps the ID, kill, online, offline and sixteen storage codes as text.
		/// </summary>
		private void saveDtmf(XmlWriter xWri,DataDTMF dat)
		{
			xWri.WriteStartElement(nodeOfDtmf[0]);
			xWri.WriteAttributeString(nodeOfDtmf[1], dat.SpeedSendDtmf.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[2], dat.DtmfPreloadTime.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[3], dat.FirstWordDelayTime.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[4], dat.CallGroupWord.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[5], dat.Sapcing_code.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[6], dat.AutoResetTime.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[7], dat.AutoResponse.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[8], dat.RemoteKillType.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[9], dat.SideTone.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[10], dat.IDWord.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[11], dat.RemoteKillWord.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[12], dat.OnLineWord.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[13], dat.OffLineWord.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[14], dat.Storage1.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[15], dat.Storage2.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[16], dat.Storage3.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[17], dat.Storage4.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[18], dat.Storage5.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[19], dat.Storage6.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[20], dat.Storage7.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[21], dat.Storage8.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[22], dat.Storage9.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[23], dat.Storage10.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[24], dat.Storage11.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[25], dat.Storage12.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[26], dat.Storage13.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[27], dat.Storage14.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[28], dat.Storage15.ToString());
			xWri.WriteAttributeString(nodeOfDtmf[29], dat.Storage16.ToString());
			xWri.WriteEndElement();//结束DTMF参数
		}
		
		/// <summary>
		/// Writes one element per contact: a 1-based number, then name, ID, call type and
		/// association at positions 1 to 4.
		/// </summary>
		private void savelinker(XmlWriter xWri, List<DataContacter> dat)
		{
			xWri.WriteStartElement("联系人");
			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement(nodeOflinker[0]);
				// read ignores this number and instead gives each contact a Contact_Index equal to
				// its element order, starting at 0.
				xWri.WriteAttributeString("编号", (i + 1).ToString());
				xWri.WriteAttributeString(nodeOflinker[1], dat[i].Linker_name);
				xWri.WriteAttributeString(nodeOflinker[2], dat[i].Linker_ID.ToString());
				xWri.WriteAttributeString(nodeOflinker[3], dat[i].Call_type.ToString());
				xWri.WriteAttributeString(nodeOflinker[4], dat[i].Linker_about.ToString());
				xWri.WriteEndElement();//结束联系人参数
			}
			xWri.WriteEndElement();//结束联系人 
		}
		
		/// <summary>
		/// Writes one child per quick text, each with a single attribute whose name carries a
		/// 1-based number; read only uses attribute 0, so the name may change without breaking
		/// reloading.
		/// </summary>
		private void saveQuickText(XmlWriter xWri, List<DataQuickTXT> dat)
		{
			xWri.WriteStartElement(nodeOfQuickText[0]);
			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement("快捷文本");
				// The wrapper element's name differs from the child's name, and only the child
				// name is a case in read, so the wrapper is never treated as an entry.
				xWri.WriteAttributeString("快捷文本"+(i+1),dat[i].QuickTxt.ToString());
				xWri.WriteEndElement();
			}
			xWri.WriteEndElement();
		}

		/// <summary>
		/// Writes one element per zone whose first attribute holds the zone's name, followed by the
		/// indexes of its channels.
		/// </summary>
		private void saveZone(XmlWriter xWri,List<DataZone> dat)
		{
			xWri.WriteStartElement("区域");
			for (int i = 0; i < dat.Count; i++)
			{
				xWri.WriteStartElement("区域信息");
				// Despite the attribute name, the value stored here is Zone_name; read restores it
				// from position 0 into Zone_name.
				xWri.WriteAttributeString("区域编号", dat[i].Zone_name.ToString());
				for (int j = 0; j < dat[i].ChannelInZone.Count; j++)
				{
					// Channel indexes fill positions 1 and up, and read takes every attribute
					// after the first as one.
					xWri.WriteAttributeString("信道编号"+(j+1).ToString(),dat[i].ChannelInZone[j].Channel_Index.ToString() );
				}
				xWri.WriteEndElement();
			}
			xWri.WriteEndElement();
		}
		
		/// <summary>
		/// Parses the file into a temporary DataApplication and copies the result into dat only
		/// when the root element was found, returning true. A missing root returns false with dat
		/// unchanged, and any exception during parsing closes the reader and returns false, also
		/// before dat is touched.
		/// </summary>
		public bool read(string path, DataApplication dat)
		{
			// Collects everything into a fresh object so that a file which fails halfway does not
			// leave half-loaded values in dat.
			DataApplication xmlData = new DataApplication();
			XmlReader xRead = null;
			try
			{
				// Each counter is the next list position for its kind of record; the first record
				// writes to index 0 without adding, so this depends on a new DataApplication
				// already holding one entry in each of these lists.
				int nowChannel = 0;
				int nowCallGroup = 0;
				int nowScanList = 0;
				int nowInQuick = 0;
				int nowInZone = 0;
				int nowEncryption = 0;
				int nowInLinker = 0;
				// Set once a node named like the root element is seen; Read also visits the root's
				// end tag, which sets it again with no other effect.
				bool yn = false;//判断是否有AT元素
				// Read opens the file by path and visits every node in document order, including
				// whitespace and end tags; those have names that match no case and are skipped.
				xRead = XmlReader.Create(path);
				while (xRead.Read()) 
				{
					// The switch keys on node names only, so a data element is handled wherever it
					// sits in the tree. Elements with attributes but no children are written as
					// self-closing tags, so each one is met exactly once.
					switch (xRead.Name)
					{
						// Only a constant can be used as a case label, so the root name has to
						// stay a const field.
						case theNameOfCompany:
							yn = true;
							break;
						case "写频软件版本号" :
							DataApplication.CPSVersion = xRead.GetAttribute(0);
							break;
						// Positions 0 to 7 match the order of saveRadioInfo's attributes; the
						// trailing NULs trimmed on save are not added back.
						case "对讲机信息":
							xmlData.dataRadioInfo.ModelName = xRead.GetAttribute(0);
							xmlData.dataRadioInfo.SerialNumber  = xRead.GetAttribute(1);
							xmlData.dataRadioInfo.ModelWord  = xRead.GetAttribute(2);
							xmlData.dataRadioInfo.SoftwareVersion  = xRead.GetAttribute(3);
							xmlData.dataRadioInfo.HardwareVersion  = xRead.GetAttribute(4);
							xmlData.dataRadioInfo.Embeddedinformation  = xRead.GetAttribute(5);
							xmlData.dataSysInfor.DataVersion  = xRead.GetAttribute(6);
							xmlData.dataSysInfor.LastTime  = xRead.GetAttribute(7);
							break;
						// Position 0, the channel number, is skipped; positions 1 to 23 follow
						// nodeOfChannel. Example: the second channel element finds nowChannel = 1,
						// appends a new DataChannelInfo, and fills listChannel[1].
						case "信道数据":
							// The first channel reuses the entry already present at index 0; every
							// later one appends, so a file with no channels leaves that default
							// entry in place.
							if (nowChannel > 0)
							{
								xmlData.listChannel.Add(new DataChannelInfo());
							}
							// A missing attribute makes GetAttribute return null; the string
							// fields take that null, while a null passed to int.Parse throws and
							// ends the read with false.
							xmlData.listChannel[nowChannel].ChannelID= xRead.GetAttribute(1);
							xmlData.listChannel[nowChannel].RxFreq= xRead.GetAttribute(2);
							xmlData.listChannel[nowChannel].TxFreq= xRead.GetAttribute(3);
							xmlData.listChannel[nowChannel].RxCtsDcs= xRead.GetAttribute(4);
							xmlData.listChannel[nowChannel].TxCtsDcs= xRead.GetAttribute(5);
							xmlData.listChannel[nowChannel].Channeltype= int.Parse(xRead.GetAttribute(6));
							xmlData.listChannel[nowChannel].Mixmode= int.Parse(xRead.GetAttribute(7));
							xmlData.listChannel[nowChannel].Txban= int.Parse(xRead.GetAttribute(8));
							xmlData.listChannel[nowChannel].PowerMode= int.Parse(xRead.GetAttribute(9));
							xmlData.listChannel[nowChannel].Compandor= int.Parse(xRead.GetAttribute(10));
							xmlData.listChannel[nowChannel].Scramble= int.Parse(xRead.GetAttribute(11));
							xmlData.listChannel[nowChannel].Reverse= int.Parse(xRead.GetAttribute(12));
							xmlData.listChannel[nowChannel].TalkAround= int.Parse(xRead.GetAttribute(13));
							xmlData.listChannel[nowChannel].BandWide = int.Parse(xRead.GetAttribute(14));
							xmlData.listChannel[nowChannel].PttID  = int.Parse(xRead.GetAttribute(15));
							xmlData.listChannel[nowChannel].BusyLockana = int.Parse(xRead.GetAttribute(16));
							xmlData.listChannel[nowChannel].BusyLockdig = int.Parse(xRead.GetAttribute(17));
							// Contacts come earlier in the file, so they are already in
							// listContacter; an index out of range, -1 or unparsable text lands in
							// the catch and selects contacterNone.
							try
							{
								xmlData.listChannel[nowChannel].TxContacter = xmlData.listContacter[int.Parse(xRead.GetAttribute(18))];
							}
							catch (Exception)
							{
								xmlData.listChannel[nowChannel].TxContacter = DataApplication.contacterNone;
							}
							
							// Example: a saved index of -1 makes the list indexer throw, and the
							// channel gets callGroupNone.
							try
							{
								xmlData.listChannel[nowChannel].Callgrouplist = xmlData.listCallGroup[int.Parse(xRead.GetAttribute(19))];
							}
							catch (Exception)
							{
								xmlData.listChannel[nowChannel].Callgrouplist = DataApplication.callGroupNone;
							}
							xmlData.listChannel[nowChannel].Rxcolor = int.Parse(xRead.GetAttribute(20));
							xmlData.listChannel[nowChannel].Txcolor = int.Parse(xRead.GetAttribute(21));
							// Scan lists precede channels in the file; a bad or -1 index falls
							// back to scanListNone.
							try
							{
								xmlData.listChannel[nowChannel].Scanlist= xmlData.listScan[int.Parse(xRead.GetAttribute(22))];
							}
							catch (Exception)
							{
								xmlData.listChannel[nowChannel].Scanlist= DataApplication.scanListNone;
							}
							xmlData.listChannel[nowChannel].DigEncry= int.Parse(xRead.GetAttribute(23));
							nowChannel++;
							break;
						// Positions are one less than the nodeOfSystemInfo entries used by save.
						// Several fields are parsed as ushort, so a negative number there throws
						// and fails the read.
						case "系统参数配置信息":
							xmlData.dataSysInfor.NewPassword= xRead.GetAttribute(0);
							xmlData.dataSysInfor.Startzone= int.Parse(xRead.GetAttribute(1));
							xmlData.dataSysInfor.Startchannel= int.Parse(xRead.GetAttribute(2));
							xmlData.dataSysInfor.Scan= int.Parse(xRead.GetAttribute(3));
							xmlData.dataSysInfor.Alarm= int.Parse(xRead.GetAttribute(4));
							xmlData.dataSysInfor.Radio= int.Parse(xRead.GetAttribute(5));
							xmlData.dataSysInfor.Keylock= int.Parse(xRead.GetAttribute(6));
							xmlData.dataSysInfor.Remote_kill= int.Parse(xRead.GetAttribute(7));
							xmlData.dataSysInfor.Sql= int.Parse(xRead.GetAttribute(8));
							// ushort.Parse rejects values outside 0 to 65535, which ends the whole
							// read with false.
							xmlData.dataSysInfor.Savemode= ushort.Parse(xRead.GetAttribute(9));
							xmlData.dataSysInfor.Savedelay= int.Parse(xRead.GetAttribute(10));
							xmlData.dataSysInfor.Autooff= ushort.Parse(xRead.GetAttribute(11));
							xmlData.dataSysInfor.KeylockTime= int.Parse(xRead.GetAttribute(12));
							xmlData.dataSysInfor.Menureset= int.Parse(xRead.GetAttribute(13));
							xmlData.dataSysInfor.Remote_monitoring= int.Parse(xRead.GetAttribute(14));
							xmlData.dataSysInfor.Burst= int.Parse(xRead.GetAttribute(15));
							xmlData.dataSysInfor.Backlight= int.Parse(xRead.GetAttribute(16));
							xmlData.dataSysInfor.Menulanguege= int.Parse(xRead.GetAttribute(17));
							xmlData.dataSysInfor.Startdisplay= int.Parse(xRead.GetAttribute(18));
							xmlData.dataSysInfor.Ani= ushort.Parse(xRead.GetAttribute(19));
							xmlData.dataSysInfor.Jump= int.Parse(xRead.GetAttribute(20));
							xmlData.dataSysInfor.Tx_limit= ushort.Parse(xRead.GetAttribute(21));
							xmlData.dataSysInfor.Tx_limit_warn= int.Parse(xRead.GetAttribute(22));
							xmlData.dataSysInfor.Tx_limit_reset= int.Parse(xRead.GetAttribute(23));
							xmlData.dataSysInfor.Tx_limit_rebond= int.Parse(xRead.GetAttribute(24));
							xmlData.dataSysInfor.Voxlevel= int.Parse(xRead.GetAttribute(25));
							xmlData.dataSysInfor.Ivoxlevel= int.Parse(xRead.GetAttribute(26));
							xmlData.dataSysInfor.Voice_control_delay= int.Parse(xRead.GetAttribute(27));
							xmlData.dataSysInfor.Startdisplay1= xRead.GetAttribute(28);
							xmlData.dataSysInfor.Startdisplay2= xRead.GetAttribute(29);
							break;
						// Digital alarm values at positions 0 to 5, in saveAlert's order.
						case "数字报警系统":
							xmlData.dataDigitalalert.Alert_type = int.Parse(xRead.GetAttribute(0));
							xmlData.dataDigitalalert.Mode = int.Parse(xRead.GetAttribute(1));
							xmlData.dataDigitalalert.Jumpchannel = int.Parse(xRead.GetAttribute(2));
							xmlData.dataDigitalalert.Alert_times = int.Parse(xRead.GetAttribute(3));
							xmlData.dataDigitalalert.Hot_mic = int.Parse(xRead.GetAttribute(4));
							xmlData.dataDigitalalert.Rx = int.Parse(xRead.GetAttribute(5));
							break;
						case "模拟报警系统":
							xmlData.dataAnalert.Alerttype = int.Parse(xRead.GetAttribute(0));
							xmlData.dataAnalert.Jumpchannel = int.Parse(xRead.GetAttribute(1));
							xmlData.dataAnalert.Alerthold = int.Parse(xRead.GetAttribute(2));
							break;
						case "提示音设置":
							xmlData.dataBeep.Key = int.Parse(xRead.GetAttribute(0));
							xmlData.dataBeep.LowV = int.Parse(xRead.GetAttribute(1));
							xmlData.dataBeep.Startup = int.Parse(xRead.GetAttribute(2));
							xmlData.dataBeep.Voice_prompt = int.Parse(xRead.GetAttribute(3));
							xmlData.dataBeep.Beep = int.Parse(xRead.GetAttribute(4));
							xmlData.dataBeep.Callout = int.Parse(xRead.GetAttribute(5));
							xmlData.dataBeep.Callsingle = int.Parse(xRead.GetAttribute(6));
							xmlData.dataBeep.Callgroup = int.Parse(xRead.GetAttribute(7));
							xmlData.dataBeep.Calloutend = int.Parse(xRead.GetAttribute(8));
							xmlData.dataBeep.Callend = int.Parse(xRead.GetAttribute(9));
							xmlData.dataBeep.Message = int.Parse(xRead.GetAttribute(10));
							break;
						// The SB element holds the four SB keys as short/long pairs at positions 0
						// to 7; the P element below uses the same layout.
						case "按键SB":
							xmlData.dataKey.Sb1_s = int.Parse(xRead.GetAttribute(0));
							xmlData.dataKey.Sb1_l = int.Parse(xRead.GetAttribute(1));
							xmlData.dataKey.Sb2_s = int.Parse(xRead.GetAttribute(2));
							xmlData.dataKey.Sb2_l = int.Parse(xRead.GetAttribute(3));
							xmlData.dataKey.Sb3_s = int.Parse(xRead.GetAttribute(4));
							xmlData.dataKey.Sb3_l = int.Parse(xRead.GetAttribute(5));
							xmlData.dataKey.Sb4_s = int.Parse(xRead.GetAttribute(6));
							xmlData.dataKey.Sb4_l = int.Parse(xRead.GetAttribute(7));
							break;
						case "按键P":
							xmlData.dataKey.P1_s = int.Parse(xRead.GetAttribute(0));
							xmlData.dataKey.P1_l = int.Parse(xRead.GetAttribute(1));
							xmlData.dataKey.P2_s = int.Parse(xRead.GetAttribute(2));
							xmlData.dataKey.P2_l = int.Parse(xRead.GetAttribute(3));
							xmlData.dataKey.P3_s = int.Parse(xRead.GetAttribute(4));
							xmlData.dataKey.P3_l = int.Parse(xRead.GetAttribute(5));
							xmlData.dataKey.P4_s = int.Parse(xRead.GetAttribute(6));
							xmlData.dataKey.P4_l = int.Parse(xRead.GetAttribute(7));
							break;
						// The six one-key-call cases differ only in the array index, which is the
						// element's trailing number minus one.
						case "一键呼叫1":
							xmlData.data1keycall[0].Callmode = int.Parse(xRead.GetAttribute(0));
							// Only the upper bound is checked: with 3 contacts read, index 5 gives
							// contacterNone, while index 2 selects the third contact. Contacts
							// precede this element in the file, so Count is final here.
							if (int.Parse(xRead.GetAttribute(1)) < xmlData.listContacter.Count)
							{
								xmlData.data1keycall[0].Calllist = xmlData.listContacter[int.Parse(xRead.GetAttribute(1))];
							}
							else {
								xmlData.data1keycall[0].Calllist = DataApplication.contacterNone ;
							}
							xmlData.data1keycall[0].Calltype = int.Parse(xRead.GetAttribute(2));
							xmlData.data1keycall[0].Message = int.Parse(xRead.GetAttribute(3));
							break;
						case "一键呼叫2":
							xmlData.data1keycall[1].Callmode = int.Parse(xRead.GetAttribute(0));
							if (int.Parse(xRead.GetAttribute(1)) < xmlData.listContacter.Count)
							{
								xmlData.data1keycall[1].Calllist = xmlData.listContacter[int.Parse(xRead.GetAttribute(1))];
							}
							else {
								xmlData.data1keycall[1].Calllist = DataApplication.contacterNone ;
							}
							xmlData.data1keycall[1].Calltype = int.Parse(xRead.GetAttribute(2));
							xmlData.data1keycall[1].Message = int.Parse(xRead.GetAttribute(3));
							break;
						case "一键呼叫3":
							xmlData.data1keycall[2].Callmode = int.Parse(xRead.GetAttribute(0));
							if (int.Parse(xRead.GetAttribute(1)) < xmlData.listContacter.Count)
							{
								xmlData.data1keycall[2].Calllist = xmlData.listContacter[int.Parse(xRead.GetAttribute(1))];
							}
							else {
								xmlData.data1keycall[2].Calllist = DataApplication.contacterNone ;
							}
							xmlData.data1keycall[2].Calltype = int.Parse(xRead.GetAttribute(2));
							xmlData.data1keycall[2].Message = int.Parse(xRead.GetAttribute(3));
							break;
						case "一键呼叫4":
							xmlData.data1keycall[3].Callmode = int.Parse(xRead.GetAttribute(0));
							if (int.Parse(xRead.GetAttribute(1)) < xmlData.listContacter.Count)
							{
								xmlData.data1keycall[3].Calllist = xmlData.listContacter[int.Parse(xRead.GetAttribute(1))];
							}
							else {
								xmlData.data1keycall[3].Calllist = DataApplication.contacterNone ;
							}
							xmlData.data1keycall[3].Calltype = int.Parse(xRead.GetAttribute(2));
							xmlData.data1keycall[3].Message = int.Parse(xRead.GetAttribute(3));
							break;
						case "一键呼叫5":
							xmlData.data1keycall[4].Callmode = int.Parse(xRead.GetAttribute(0));
							if (int.Parse(xRead.GetAttribute(1)) < xmlData.listContacter.Count)
							{
								xmlData.data1keycall[4].Calllist = xmlData.listContacter[int.Parse(xRead.GetAttribute(1))];
							}
							else {
								xmlData.data1keycall[4].Calllist = DataApplication.contacterNone ;
							}
							xmlData.data1keycall[4].Calltype = int.Parse(xRead.GetAttribute(2));
							xmlData.data1keycall[4].Message = int.Parse(xRead.GetAttribute(3));
							break;
						case "一键呼叫6":
							xmlData.data1keycall[5].Callmode = int.Parse(xRead.GetAttribute(0));
							if (int.Parse(xRead.GetAttribute(1)) < xmlData.listContacter.Count)
							{
								xmlData.data1keycall[5].Calllist = xmlData.listContacter[int.Parse(xRead.GetAttribute(1))];
							}
							else {
								xmlData.data1keycall[5].Calllist = DataApplication.contacterNone ;
							}
							xmlData.data1keycall[5].Calltype = int.Parse(xRead.GetAttribute(2));
							xmlData.data1keycall[5].Message = int.Parse(xRead.GetAttribute(3));
							break;
						// Position 0 is the list number and is skipped; positions 1 to 5 are
						// settings, with the three timings parsed as double.
						case "扫描列表数据":
							if (nowScanList > 0)
							{
								xmlData.listScan.Add(new DataScanlist());
							}
							xmlData.listScan[nowScanList].Scan_mode =  int.Parse(xRead.GetAttribute(1));
							xmlData.listScan[nowScanList].Prior_Channel = int.Parse(xRead.GetAttribute(2));
							xmlData.listScan[nowScanList].Stop = double.Parse(xRead.GetAttribute(3));
							xmlData.listScan[nowScanList].Flyback = double.Parse(xRead.GetAttribute(4));
							xmlData.listScan[nowScanList].Recovery = double.Parse(xRead.GetAttribute(5));
							// Each channel attribute becomes a new DataChannelInfo that carries
							// only Channel_Index, not a reference to a channel in listChannel;
							// channels are written later in the file and are not available yet.
							for (int i = 6; i < xRead.AttributeCount; i++)
							{
								xmlData.listScan[nowScanList].ChannelInScan.Add(new DataChannelInfo());
								xmlData.listScan[nowScanList].ChannelInScan[xmlData.listScan[nowScanList].ChannelInScan.Count-1].Channel_Index = int.Parse(xRead.GetAttribute(i));
							}
							nowScanList++;
							break;
						// Same first-entry rule as channels: the first group fills index 0, later
						// groups append.
						case "组呼接收列表数据":
							if (nowCallGroup > 0)
							{
								xmlData.listCallGroup.Add(new DataCallGroup());
							}
							xmlData.listCallGroup[nowCallGroup].CallGroupName = xRead.GetAttribute(1);
							// Members start at position 2 after the number and name; each becomes
							// a new DataContacter that holds only Contact_Index.
							for (int i = 2; i < xRead.AttributeCount; i++)
							{
								xmlData.listCallGroup[nowCallGroup].contactInCG.Add(new DataContacter());
								xmlData.listCallGroup[nowCallGroup].contactInCG[xmlData.listCallGroup[nowCallGroup].contactInCG.Count-1].Contact_Index 
									= int.Parse(xRead.GetAttribute(i));
							}
							nowCallGroup++;
							break;
						// Name at position 1 and key value at position 2; position 0 is the number
						// written by save and is not used.
						case "数字加密数据":
							if (nowEncryption > 0)
							{
								xmlData.dataDigitalEncryption.Add(new DatDigitalEncryption());
							}
							xmlData.dataDigitalEncryption[nowEncryption].Name = xRead.GetAttribute(1);
							// Base 16 parsing undoes the "X" format used by saveDigEncryption;
							// non-hex text or a value over 0xFFFF throws and fails the read.
							xmlData.dataDigitalEncryption[nowEncryption].Word = Convert.ToUInt16(xRead.GetAttribute(2), 16);
							nowEncryption++;
							break;
						// DPMR values at positions 0 to 16; only the model name stays as text.
						case "DPMR基本设置参数":
							xmlData.dataDpmr.Modelname = xRead.GetAttribute(0);
							xmlData.dataDpmr.Modelid = int.Parse(xRead.GetAttribute(1));
							xmlData.dataDpmr.Tx_pre_carrier = int.Parse(xRead.GetAttribute(2));
							xmlData.dataDpmr.Speachdelay = int.Parse(xRead.GetAttribute(3));
							xmlData.dataDpmr.Callgrouphold = int.Parse(xRead.GetAttribute(4));
							xmlData.dataDpmr.Callsinglehold = int.Parse(xRead.GetAttribute(5));
							xmlData.dataDpmr.Reset = int.Parse(xRead.GetAttribute(6));
							xmlData.dataDpmr.Awakenhead = int.Parse(xRead.GetAttribute(7));
							xmlData.dataDpmr.Ccwait = int.Parse(xRead.GetAttribute(8));
							xmlData.dataDpmr.Cfailtimes = int.Parse(xRead.GetAttribute(9));
							xmlData.dataDpmr.Replydelay = int.Parse(xRead.GetAttribute(10));
							xmlData.dataDpmr.Txdelay = int.Parse(xRead.GetAttribute(11));
							xmlData.dataDpmr.Relaymode = int.Parse(xRead.GetAttribute(12));
							xmlData.dataDpmr.Stuntype = int.Parse(xRead.GetAttribute(13));
							xmlData.dataDpmr.Stuncode = int.Parse(xRead.GetAttribute(14));
							xmlData.dataDpmr.Oacsu = int.Parse(xRead.GetAttribute(15));
							xmlData.dataDpmr.Messagedata = int.Parse(xRead.GetAttribute(16));
							break;
						// The first nine DTMF values are parsed as integers; from here on the code
						// values are copied as text.
						case "DTMF参数":
							xmlData.dataDtmf.SpeedSendDtmf=int.Parse(xRead.GetAttribute(0));
							xmlData.dataDtmf.DtmfPreloadTime= int.Parse(xRead.GetAttribute(1));
							xmlData.dataDtmf.FirstWordDelayTime = int.Parse(xRead.GetAttribute(2));
							xmlData.dataDtmf.CallGroupWord=int.Parse(xRead.GetAttribute(3));
							xmlData.dataDtmf.Sapcing_code=int.Parse(xRead.GetAttribute(4));
							xmlData.dataDtmf.AutoResetTime=int.Parse(xRead.GetAttribute(5));
							xmlData.dataDtmf.AutoResponse=int.Parse(xRead.GetAttribute(6));
							xmlData.dataDtmf.RemoteKillType=int.Parse(xRead.GetAttribute(7));
							xmlData.dataDtmf.SideTone=int.Parse(xRead.GetAttribute(8));
							// Codes are kept as strings, so leading zeros or non-digit code
							// characters survive the round trip.
							xmlData.dataDtmf.IDWord=(xRead.GetAttribute(9));
							xmlData.dataDtmf.RemoteKillWord=(xRead.GetAttribute(10));
							xmlData.dataDtmf.OnLineWord=(xRead.GetAttribute(11));
							xmlData.dataDtmf.OffLineWord=(xRead.GetAttribute(12));
							xmlData.dataDtmf.Storage1=(xRead.GetAttribute(13));
							xmlData.dataDtmf.Storage2=(xRead.GetAttribute(14));
							xmlData.dataDtmf.Storage3=(xRead.GetAttribute(15));
							xmlData.dataDtmf.Storage4=(xRead.GetAttribute(16));
							xmlData.dataDtmf.Storage5=(xRead.GetAttribute(17));
							xmlData.dataDtmf.Storage6=(xRead.GetAttribute(18));
							xmlData.dataDtmf.Storage7=(xRead.GetAttribute(19));
							xmlData.dataDtmf.Storage8=(xRead.GetAttribute(20));
							xmlData.dataDtmf.Storage9=(xRead.GetAttribute(21));
							xmlData.dataDtmf.Storage10=(xRead.GetAttribute(22));
							xmlData.dataDtmf.Storage11=(xRead.GetAttribute(23));
							xmlData.dataDtmf.Storage12=(xRead.GetAttribute(24));
							xmlData.dataDtmf.Storage13=(xRead.GetAttribute(25));
							xmlData.dataDtmf.Storage14=(xRead.GetAttribute(26));
							xmlData.dataDtmf.Storage15=(xRead.GetAttribute(27));
							xmlData.dataDtmf.Storage16=(xRead.GetAttribute(28));
							break;
						// Contacts are stored in element order; position 0, the saved number, is
						// ignored.
						case "联系人信息":
							if (nowInLinker > 0)
							{
								xmlData.listContacter.Add(new DataContacter());
							}
							xmlData.listContacter[nowInLinker].Linker_name = xRead.GetAttribute(1);
							xmlData.listContacter[nowInLinker].Linker_ID   = xRead.GetAttribute(2);
							xmlData.listContacter[nowInLinker].Call_type   = int.Parse(xRead.GetAttribute(3));
							xmlData.listContacter[nowInLinker].Linker_about   = int.Parse(xRead.GetAttribute(4));
							// Contact_Index is reset to the element position so that indexes
							// stored on channels and one-key calls, which save wrote from
							// Contact_Index, select the right contact here.
							xmlData.listContacter[nowInLinker].Contact_Index = nowInLinker;
							nowInLinker++;
							break;
						// Each quick-text element carries its text at position 0; the first fills
						// the entry already at index 0.
						case "快捷文本":
							if (nowInQuick > 0)
							{
								xmlData.dataQuickTXT.Add(new DataQuickTXT());
							}
							xmlData.dataQuickTXT[nowInQuick].QuickTxt = xRead.GetAttribute(0);
							nowInQuick++;
							break;

						// Zones use position 0 for the name and every later attribute as a channel
						// index.
						case "区域信息":
							
							if (nowInZone > 0)
							{
								xmlData.listZone.Add(new DataZone());
							}
							xmlData.listZone[nowInZone].Zone_name = xRead.GetAttribute(0);
							// Like the scan lists, each entry is a new DataChannelInfo holding
							// only Channel_Index.
							for (int i = 1; i < xRead.AttributeCount; i++)
							{
								xmlData.listZone[nowInZone].ChannelInZone.Add(new DataChannelInfo());
								xmlData.listZone[nowInZone].ChannelInZone[xmlData.listZone[nowInZone].ChannelInZone.Count-1].Channel_Index  = int.Parse(xRead.GetAttribute(i));
							}
							nowInZone++;
							break;
					}
				}
				
				// The file is closed before dat is updated, so the handle is released on the
				// success path and when the root was missing.
				xRead.Close();
				// Without the root element nothing is copied and the parsed data is discarded.
				if (yn)
				{
					// Single-object sections are copied through TransExp, which builds new objects
					// holding the parsed property values.
					dat.dataDpmr = TransExp<DataDPMR, DataDPMR>(xmlData.dataDpmr);
					dat.dataAnalert = TransExp<DatAnaAlert, DatAnaAlert>(xmlData.dataAnalert);
					dat.dataBeep = TransExp<DataBeep, DataBeep>(xmlData.dataBeep);
					dat.dataDigitalalert = TransExp<DataDigitalAlert, DataDigitalAlert>(xmlData.dataDigitalalert);
					dat.dataDtmf = TransExp<DataDTMF, DataDTMF>(xmlData.dataDtmf);
					dat.dataKey = TransExp<DataKey, DataKey>(xmlData.dataKey);
					dat.dataRadioInfo = TransExp<DataRadioInfo, DataRadioInfo>(xmlData.dataRadioInfo);
					dat.dataSysInfor = TransExp<DataSystemInfo, DataSystemInfo>(xmlData.dataSysInfor);
					// These lists are new List objects, but they hold the same element objects
					// that were parsed, so the channels' references to contacts, call groups and
					// scan lists stay consistent.
					dat.dataQuickTXT  = new List<DataQuickTXT >(xmlData.dataQuickTXT.ToArray());
					dat.dataDigitalEncryption  = new List<DatDigitalEncryption>(xmlData.dataDigitalEncryption.ToArray());
					dat.listCallGroup = new List<DataCallGroup>(xmlData.listCallGroup.ToArray());
					dat.listChannel = new List<DataChannelInfo>(xmlData.listChannel.ToArray());
					dat.listContacter = new List<DataContacter>(xmlData.listContacter.ToArray());
					// The one-key-call entries in dat are updated in place rather than replaced,
					// so any other code holding dat.data1keycall keeps seeing the current values.
					for (int i = 0; i < dat.data1keycall.Length; i++)
					{
						// Because dat.listContacter holds the same objects, indexing it by
						// Contact_Index returns the very contact chosen during parsing; anything
						// not in the parsed list, such as contacterNone, maps to contacterNone.
						if (xmlData.listContacter.Contains(xmlData.data1keycall[i].Calllist))
						{
							dat.data1keycall[i].Calllist = dat.listContacter[xmlData.data1keycall[i].Calllist.Contact_Index];
						}
						else
						{
							dat.data1keycall[i].Calllist = DataApplication.contacterNone;
						}
						dat.data1keycall[i].Callmode = xmlData.data1keycall[i].Callmode;
						dat.data1keycall[i].Calltype = xmlData.data1keycall[i].Calltype;
						dat.data1keycall[i].Message = xmlData.data1keycall[i].Message;
						// Number is not set by any case above, so the value copied here is
						// whatever the fresh DataApplication started with.
						dat.data1keycall[i].Number = xmlData.data1keycall[i].Number;
					}
					
					// The three static lists in FormMain are rebuilt from the loaded contacts, one
					// entry per contact in list order, so they stay parallel to dat.listContacter.
					FormMain.name.Clear();
					FormMain.linkerid.Clear();
					FormMain.linkertype.Clear();
					
					for (int i = 0; i < dat.listContacter.Count; i++)
					{
						FormMain.name.Add(dat.listContacter[i].Linker_name);
						FormMain.linkerid.Add(dat.listContacter[i].Linker_ID);
						FormMain.linkertype.Add(dat.listContacter[i].Call_type);
					}
					// Scan lists and zones are handed over as the same list objects rather than
					// copies, so their members are still the index-only placeholder channels made
					// during parsing.
					dat.listScan = xmlData.listScan;
					dat.listZone = xmlData.listZone;
					return true;
				}
				else {
					return false;
				}
			}
			catch  {
				// xRead is still null if the file could not be opened, which is why it is checked
				// before closing.
				if (xRead != null) xRead.Close();
				return false;
			}
		}

		/// <summary>
		/// 将TIn类型转换为TOut类型
		/// </summary>
		/// <typeparam name="TIn">起始类型</typeparam>
		/// <typeparam name="TOut">目标类型</typeparam>
		/// <param name="tIn">起始值</param>
		/// <returns></returns>
		private static TOut TransExp<TIn, TOut>(TIn tIn)
		{
			// One delegate is cached per pair of types; the key joins both full type names, so
			// each pair gets its own entry.
			string key = string.Format("trans_exp_{0}_{1}", typeof(TIn).FullName, typeof(TOut).FullName);
			// The expression is built and compiled only on the first call for a type pair; later
			// calls reuse the cached delegate.
			if (!_Dic.ContainsKey(key))
			{
				var parameter = System.Linq.Expressions.Expression.Parameter(typeof(TIn), "p");
				List<System.Linq.Expressions.MemberBinding> memberBindingList = new List<System.Linq.Expressions.MemberBinding>();
				// Every public property of TOut that has a setter is assigned from the property of
				// the same name on the parameter; read-only properties keep whatever the TOut
				// constructor gives them, and fields are not copied.
				foreach (var item in typeof(TOut).GetProperties())
				{
					// Skipping properties without a setter is required, because Expression.Bind
					// cannot assign them.
					if (!item.CanWrite) continue;
					// The source property is found by name on TIn; every call in this class uses
					// the same type for TIn and TOut, so a match always exists.
					var property = System.Linq.Expressions.Expression.Property(parameter, typeof(TIn).GetProperty(item.Name));
					var memberBinding = System.Linq.Expressions.Expression.Bind(item, property); 
					memberBindingList.Add(memberBinding);
				}
				// Builds the equivalent of new TOut { A = p.A, B = p.B, ... }. Property values are
				// copied as they are, so a property that holds an object ends up shared between
				// the source and the copy.
				var memberInit = System.Linq.Expressions.Expression.MemberInit(System.Linq.Expressions.Expression.New(typeof(TOut)), memberBindingList.ToArray());
				var lambda = System.Linq.Expressions.Expression.Lambda<Func<TIn, TOut>>(memberInit, parameter);
				// Compiling is the costly step, which is why the result is stored in _Dic and not
				// rebuilt on each call.
				Func<TIn, TOut> func = lambda.Compile();//拼装是一次性的
				_Dic[key] = func;
			}
			// The cached delegate is stored as object and cast back using the same type arguments
			// that formed its key, so the cast always matches.
			return((Func<TIn, TOut>)_Dic[key]).Invoke(tIn);//tIn传给func形参，多次使用
		}
	}
}
