using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ReportManager40
{
	/// <summary>
	/// PmReportManager 的摘要说明。
	/// </summary>
	[Guid("df89aa8c-ad3f-44bc-be9a-e42f8aadc9aa"),
	ClassInterface(ClassInterfaceType.None)]
	public class PmReportManager :
		System.EnterpriseServices.ServicedComponent,
		IPmReportManager
	{
		public const int UM_GET_DATA = 10001;
		public const int UM_RPT_NODE_CLICK = 10002;
		public const int UM_TOTAL_PAGE = 10003;
		public const int UM_CURRENT_PAGE = 10004;
		public const int UM_REFRESH_DATA = 10005;
		public const int UM_RPT_READY = 10006;
		public const int UM_SET_XAXISTICK = 10007;
		public const int UM_GET_PRINT_PAGE = 10008;
		public const int UM_NEED_SAVE = 5024;
		public const int UM_MODIFY_RPT_NAME = 5025;
		public const int UM_RPT_SHOWED = 5026;
		public const int RPT_NAME_MAX_LENGTH = 256;
		/// <summary>
		/// 报表名称集合
		/// </summary>
		private Dictionary<string, int> RptNames;
		/// <summary>
		/// Report Manager集合
		/// </summary>
		private List<FmPmReportManager> rptManagers;

		private ReportList _reportList;
		private List<byte> unusedRptID;/// <summary>
		/// 导入报表时未使用报表名称集合
		/// </summary>
		private List<string> unusedImportRptNames;
		private byte maxID;
		private FmPmReportManager activeRm;

		/// <summary>
		/// 将windows窗体作为托管控件图示插入到指定父窗口的 C API
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		public static extern Int64 SetParent(IntPtr hWndChild,IntPtr hWndNewParent);

		[DllImport("user32.dll",SetLastError=true)]
		private static extern Int64 SetWindowPos(IntPtr hwnd, Int64 hWndInsertAfter, Int64 x, Int64 y, Int64 cx, Int64 cy, Int64 wFlags);

		/// <summary>
		/// 更改指定窗口的大小和位置
		/// </summary>
		[DllImport("user32.dll",SetLastError=true)]
		private static extern bool MoveWindow(IntPtr hwnd,int x,int y,int cx,int cy,bool repaint);

		/// <summary>
		/// 向指定窗口发送消息
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd,int Msg,long wParam, long lParam);

		/// <summary>
		/// 释放鼠标捕获，在拖动托管控件时使用此接口
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int ReleaseCapture();

		/// <summary>
		/// 获取前端窗口
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr GetActiveWindow();
        
		/// <summary>
		/// 获取指定窗口的文本
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int GetWindowText(IntPtr hWnd,IntPtr lpString,int nMaxCount);

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();
		
		string languageName = "en";

		public PmReportManager()
		{
			GlobalClass.RunTimeMode = true;
			rptManagers = new List<FmPmReportManager>();
			_reportList = new ReportList();
			unusedRptID = new List<byte>();
			RptNames = new Dictionary<string, int>();
			unusedImportRptNames = new List<string>();
		}

		#region IPmReportManager 成员
		/// <summary>
		/// 根据数据源读取报表属性
		/// </summary>
		/// <param name="stream">报表属性数据流</param>
		/// <returns></returns>
		public bool Read(byte[] stream)
		{
			if(stream.Length != 0)
			{
				try
				{
					System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					doc.XmlResolver = null;
					System.IO.MemoryStream ioStream = new System.IO.MemoryStream(stream);
					doc.Load(ioStream);
					
					// Existing reports are dropped only after the XML has parsed, so a malformed
					// buffer leaves the current set untouched; an error thrown after this point
					// leaves the collections partly rebuilt.
					Clear();
					_reportList.Serialize(doc,true);
					if(_reportList.m_list.Count > 0)
					{
						// Ids are gathered in list order, then sorted so the first is the smallest
						// and the last is the largest in use.
						List<byte> ids = new List<byte>();
						for(int k=0; k<_reportList.m_list.Count; k++)
						{
							FmPmReportManager rm = new FmPmReportManager(this);
							rm.TopLevel = false;
							rm.propertiesData = _reportList.m_list[k];
							ids.Add(rm.propertiesData.Attr.inputAttr.rptId);
							
							rm.LoadReport();
							rptManagers.Add(rm);
						}
						if(ids.Count > 0)
						{
							ids.Sort();
							byte minID = ids[0];
							maxID = ids[ids.Count - 1];
							// Every id below the smallest loaded one is free. For loaded ids 3, 5
							// and 6 this adds 1 and 2; the gap loop below then adds 4, and maxID
							// becomes 6.
							for(byte i=1; i<minID; i++)
							{
								unusedRptID.Add(i);
							}
							// The smallest id is in use, so the gap scan starts one above it;
							// maxID itself is excluded by the loop bound.
							minID ++;
							for(byte i=minID; i<maxID; i++)
							{
								if(!ids.Contains(i))
									unusedRptID.Add(i);
							}
						}
				
						return true;
					}
					// An XML document with no reports returns false, although Clear has already
					// emptied every collection.
					return false;
				}
				catch(Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// 报表打包
		/// </summary>
		/// <returns></returns>
		public byte[] Write()
		{
			try
			{
				// The list is rebuilt from the open managers each time, so it always matches
				// rptManagers in order and content.
				_reportList.m_list.Clear();
				for(int i=0; i<rptManagers.Count; i++)
					_reportList.m_list.Add(rptManagers[i].propertiesData);
				if(_reportList.m_list.Count > 0)
				{
					System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					_reportList.Serialize(doc,false);
					System.IO.MemoryStream ioStream = new System.IO.MemoryStream();
					doc.Save(ioStream);
					ioStream.Seek(0,System.IO.SeekOrigin.Begin);
					return ioStream.ToArray();
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
			
			// Null is returned both when there are no reports and when saving fails.
			return null;
		}

		/// <summary>
		/// 获取新报表ID
		/// </summary>
		/// <returns></returns>
		public byte NewReportId()
		{
			// Reuses the smallest freed id first; otherwise the next id above maxID, up to 64.
			// Zero means no id is available. The id is not reserved here, and the create and
			// import paths take it only when the same id comes back.
			byte id = 0;
			if(unusedRptID.Count > 0)
			{
				unusedRptID.Sort();
				id = unusedRptID[0];
			}
			else if(maxID < 64)
			{
				id = Convert.ToByte(maxID+1);
			}
			else
				return 0;
			return id;
		}

		/// <summary>
		/// 检查报表名称的合法性
		/// </summary>
		/// <param name="skipID"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public int CheckName(byte skipID,string name)
		{
			for(int i=0; i<rptManagers.Count; i++)
			{
				// skipID lets a report keep its own name while being renamed; passing 0 checks
				// against every report. The comparison is case sensitive.
				if(rptManagers[i].propertiesData.Attr.inputAttr.rptId != skipID)
				{
					if(rptManagers[i].propertiesData.Attr.inputAttr.name.Equals(name))
						return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// 创建报表
		/// </summary>
		/// <param name="attr"></param>
		/// <param name="columnsAttr"></param>
		/// <returns></returns>
		public int CreateReport(IntPtr attr, IntPtr columnsAttr)
		{
			ReportInputAttr inputAttr = new ReportInputAttr();
			inputAttr = (ReportInputAttr)Marshal.PtrToStructure(attr,typeof(ReportInputAttr));

			// A different report with the same name is refused before any id is taken.
			if(CheckName(inputAttr.rptId,inputAttr.name) != 0)
				return -1;
			byte minID;
			for(int i=0; i<rptManagers.Count; i++)
			{
				// An existing id means the caller is updating that report, not adding one: the
				// same source, layout and source id with a new name only renames it; anything else
				// rebuilds it in place, or returns -5 and keeps it when the columns do not build.
				if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == inputAttr.rptId)
				{
					if(rptManagers[i].propertiesData.Attr.inputAttr.dataSource == inputAttr.dataSource && rptManagers[i].propertiesData.Attr.inputAttr.layout == inputAttr.layout && rptManagers[i].propertiesData.Attr.inputAttr.dataSourceId == inputAttr.dataSourceId)
					{
						if(rptManagers[i].propertiesData.Attr.inputAttr.name != inputAttr.name)
						{
							rptManagers[i].ChangeReportName(inputAttr.name);
							return inputAttr.rptId;
						}
						return inputAttr.rptId;
					}
					if(!rptManagers[i].NewReport(inputAttr,columnsAttr))
						return -5;
					if(rptManagers[i].IsHandleCreated)
					{
						rptManagers[i].Show();
						rptManagers[i].ShowReport();
						activeRm = rptManagers[i];
						activeRm.isActive = true;
					}
					return inputAttr.rptId;
				}
			}
			// A new id is accepted only if it is the smallest freed id or exactly maxID+1; any
			// other id returns -3 without creating a report.
			minID = 0;
			if(unusedRptID.Count > 0)
				minID = unusedRptID[0];
			if(inputAttr.rptId == minID && unusedRptID.Count > 0)
				unusedRptID.RemoveAt(0);
			else if(inputAttr.rptId == maxID+1)
				maxID ++;
			else
				return -3;

			FmPmReportManager rm = new FmPmReportManager(this);
			if(rm == null)
				return -4;
			if(rm.NewReport(inputAttr,columnsAttr))
			{
				rptManagers.Add(rm);
				rm.TopLevel = false;
			}
			else
			{
				// The id already taken is handed back as free so a failed build does not leak it.
				// If it was maxID+1, maxID stays raised, and the id is then both free and equal to
				// maxID.
				unusedRptID.Add(inputAttr.rptId);
				return -5;
			}
			return inputAttr.rptId;
		}

		/// <summary>
		/// 根据模板创建报表
		/// </summary>
		/// <param name="attr"></param>
		/// <param name="templateFile"></param>
		/// <param name="columnsAttr"></param>
		/// <returns></returns>
		public bool CreateReportFromTemplate(IntPtr attr, string templateFile, IntPtr columnsAttr)
		{
			ReportInputAttr inputAttr = new ReportInputAttr();
			inputAttr = (ReportInputAttr)Marshal.PtrToStructure(attr,typeof(ReportInputAttr));
			// Accepted ranges: id 1..64, name length 1..RPT_NAME_MAX_LENGTH, data source 0..4,
			// layout 0x08..0xFF.
			if(inputAttr.rptId<1 || inputAttr.rptId>64)//报表ID
				return false;
			if(inputAttr.name.Length<1 || inputAttr.name.Length>RPT_NAME_MAX_LENGTH)//报表名称
				return false;
			if(inputAttr.dataSource<0 || inputAttr.dataSource>4)//数据源
				return false;
			if(inputAttr.layout<0x08 || inputAttr.layout>0xff)//报表布局
				return false;
			// As in CreateReport, a name another report has is refused before any id is taken.
			if(CheckName(inputAttr.rptId,inputAttr.name) != 0)
				return false;

			byte minID = 0;
			if(unusedRptID.Count > 0)
				minID = unusedRptID[0];
			if(inputAttr.rptId == minID && unusedRptID.Count > 0)
				unusedRptID.RemoveAt(0);
			else if(inputAttr.rptId == maxID+1)
				maxID ++;
			else
				return false;

			FmPmReportManager rm = new FmPmReportManager(this);
			if(rm == null)
				return false;
			else if(!rm.NewReport(inputAttr,templateFile,columnsAttr))
			{
				// As in CreateReport, the id taken is handed back as free.
				unusedRptID.Add(inputAttr.rptId);
				return false;
			}
			rptManagers.Add(rm);
			rm.TopLevel = false;
			return true;
		}

		/// <summary>
		/// 移除指定的报表，指针为Report ID
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public bool Remove(byte ID)
		{
			for(int i=0; i<rptManagers.Count; i++)
			{
				if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == ID)
				{
					string rptname = null;
					rptname = rptManagers[i].propertiesData.Attr.inputAttr.name;
					if(!rptManagers[i].IsDisposed)
						rptManagers[i].Close();
					// Removing inside the loop is fine because the method returns right after it.
					rptManagers.RemoveAt(i);
					// The id goes back to the free pool. maxID is not lowered, so later ids still
					// grow from the old maximum unless a freed id is reused.
					unusedRptID.Add(ID);
					// If the removed name is a copy name made by import from a recorded base name
					// (the base followed by " -copy "), it is kept for reuse by the next import of
					// the same base. For example, "Cost -copy (2)" is kept under the base "Cost",
					// but "Costing" is not.
					foreach(string name in RptNames.Keys)
					{
						if(!name.Equals(rptname) && rptname.Length >= name.Length)
						{
							if(name.Equals(rptname.Substring(0,name.Length)) && rptname.Substring(name.Length).StartsWith(" -copy "))
							{
								unusedImportRptNames.Add(rptname);
								unusedImportRptNames.Sort();
								break;
							}
						}
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 获取报表的数量
		/// </summary>
		/// <returns></returns>
		public byte GetCount()
		{
			return Convert.ToByte(rptManagers.Count);
		}

		/// <summary>
		/// 获取该索引的报表名称
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public string GetNameAt(byte nIndex)
		{
			// nIndex is a byte, so the <0 test never holds. An empty list makes Count-1 equal to
			// -1, which rejects every index.
			if(nIndex<0 || nIndex>rptManagers.Count-1)
				return null;
			return rptManagers[nIndex].propertiesData.Attr.inputAttr.name;
		}

		/// <summary>
		/// 获取该索引的报表ID
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public byte GetIdAt(byte nIndex)
		{
			if(nIndex<0 || nIndex>rptManagers.Count-1)
				return 0;
			return rptManagers[nIndex].propertiesData.Attr.inputAttr.rptId;
		}

		/// <summary>
		/// 打开报表，父窗口句柄不能为0
		/// </summary>
		/// <param name="rptID"></param>
		/// <param name="parentHandle"></param>
		/// <returns></returns>
		public bool Open(byte rptID, IntPtr parentHandle, IntPtr mainHandle)
		{
			for(int i=0; i<rptManagers.Count; i++)
			{
				if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == rptID)
				{
					// Reopening the report that is already active does nothing.
					if(activeRm != null && activeRm.isActive && activeRm.Equals(rptManagers[i]))
						return true;
					// A form whose handle already exists has been embedded before, so it is only
					// shown again (Close hides it) and brought forward. The first open embeds it
					// under parentHandle before it is shown.
					if(rptManagers[i].IsHandleCreated)
					{
						rptManagers[i].Show();
						rptManagers[i].Activate();
					}
					else
					{
						rptManagers[i].mainFormHandle = mainHandle;
						SetParent(rptManagers[i].Handle,parentHandle);
						rptManagers[i].Show();
						rptManagers[i].ShowReport();
					}
					activeRm = rptManagers[i];
					activeRm.isActive = true;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 切换当前语言
		/// </summary>
		/// <param name="languageID"></param>
		/// <returns></returns>
		public bool ChangeLanguage(ushort languageID)
		{
			// Any other language id keeps the previous language, and that culture is still applied
			// again to the thread and to every report.
			switch(languageID)
			{
				case 0x0804:// 简体中文
					languageName = "zh-CN";
					break;
				case 0x0409:// 英文(美国)
					languageName = "en";
					break;
				case 0x0404:// 繁体中文
					languageName = "zh-TW";
					break;
			}
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(languageName);
			for(int i=0; i<rptManagers.Count; i++)
			{
				rptManagers[i].SetLanguage(languageName);
			}
			return true;
		}
		
		/// <summary>
		/// 以指针形式，根据报表ID获取该报表的ReportInputAttr对象
		/// </summary>
		/// <param name="rptID"></param>
		/// <param name="outAttr"></param>
		/// <returns></returns>
		public bool GetReportAttr(byte rptID, IntPtr outAttr)
		{
			if(outAttr!=IntPtr.Zero)
			{
				for(int i=0; i<rptManagers.Count; i++)
				{
					if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == rptID)
					{
						// Passing true frees the old contents at outAttr first, so that memory
						// must already hold a valid structure.
						Marshal.StructureToPtr(rptManagers[i].propertiesData.Attr.inputAttr,outAttr,true);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 集合排序
		/// </summary>
		/// <returns></returns>
		public bool SortReportByName()
		{
			if(rptManagers.Count > 1)
			{
				// List.Sort compares the managers by report name; a single report or none
				// returns false.
				rptManagers.Sort();
				return true;
			}
			return false;
		}

		private int CheckReportValid(ReportInputAttr inputAttr)
		{
			try
			{
				if(inputAttr.name.Length > RPT_NAME_MAX_LENGTH)
					return -1;//报表名称长度超过上限
				if(inputAttr.dataSource < 0 || inputAttr.dataSource > 4)
					return -2;//数据源非法
				switch(inputAttr.dataSource)
				{
					// Sources 0, 1 and 3 need layout bit 0x80; source 2 accepts bit 0x80 or 0x40;
					// source 4 is not checked here.
					case 0:
					case 1:
					case 3:
					{
						if((inputAttr.layout & 0x80) != 0x80)
							return -3;//报表布局错误
						break;
					}
					case 2:
					{
						if((inputAttr.layout & 0x80) != 0x80
							&& (inputAttr.layout & 0x40) != 0x40)
							return -3;//报表布局错误
						break;
					}
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
			return 0;
		}
		
		/// <summary>
		/// 修改导入时的报表名称，规则：名称+ -copy + -copy(?),?类似其它重复名称的数量
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private string SetImportRptName(string name)
		{
			string sName = name;
			// Names that are not yet taken are returned unchanged.
			if(CheckName(0,sName)!=0)
			{
				// A name that an earlier import produced, and that a later remove freed, is reused
				// before a new suffix is made.
				for(int i=0; i<unusedImportRptNames.Count; i++)
				{
					string str = unusedImportRptNames[i];
					if(str.Length < name.Length)
						continue;
					str = str.Substring(0,name.Length);
					if(name.Equals(str) && unusedImportRptNames[i].Substring(name.Length).StartsWith(" -copy "))
					{
						sName = unusedImportRptNames[i];
						unusedImportRptNames.RemoveAt(i);
						return sName;
					}
				}
				// Each further import of the same base counts on: the second import gives "name
				// -copy (2)", the third gives "(3)".
				foreach(string key in RptNames.Keys)
				{
					if(key.Equals(name))
					{
						int count = RptNames[key];
						count++;
						RptNames[key] = count;
						sName += " -copy (" + RptNames[key].ToString() + ")";
						return sName;
					}
				}
				// The first clash gives "name -copy " with a trailing space and sets the count to
				// 1.
				RptNames.Add(sName,1);
				sName += " -copy ";
			}
			return sName;
		}

		/// <summary>
		/// 导入指定路径下的报表，返回值为报表当前状态
		/// </summary>
		/// <param name="path"></param>
		/// <param name="outAttr"></param>
		/// <returns></returns>
		public bool ImportReport(string path,IntPtr outAttr)
		{
			try
			{
				if(!path.Equals(""))//序列化包
				{
					if(!System.IO.File.Exists(path))
					{
						System.Windows.Forms.MessageBox.Show("指定的文件不存在!");
						return false;
					}
					else
					{
						System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
						doc.XmlResolver = null;
						doc.Load(path);
						System.Xml.XmlNode rootNode = (System.Xml.XmlElement)doc.SelectSingleNode("Rpt");
						if(rootNode != null)
						{
							System.Xml.XmlNode identity = rootNode.SelectSingleNode("Tag");
							if(identity!=null)
							{
								string version="";
								Report.GetAttribute(identity,"Version",ref version);
								if(!version.EndsWith("1.0.0"))
								{
									System.Windows.Forms.MessageBox.Show("所导入的文件版本不正确!");
									return false;
								}
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("非法的文件格式!");
								return false;
							}
							System.Xml.XmlNode generalNode = rootNode.SelectSingleNode("General");
							Report rpt = new Report();
							if(generalNode!=null)
							{
								Report.GetAttribute(generalNode,"DataType",ref rpt.Attr.inputAttr.dataSource);
								Report.GetAttribute(generalNode,"Layout",ref rpt.Attr.inputAttr.layout);
								Report.GetAttribute(generalNode,"DataSourceId",ref rpt.Attr.inputAttr.dataSourceId);
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("非法的文件格式!");
								return false;
							}
							int index;
							// The name is taken from the file name before the first dot, so the
							// path must contain a backslash. For example, "C:\r\Cost.v1.xml" gives
							// "Cost".
							index = path.LastIndexOf("\\");
							if(index != -1)
							{
								string filename = path.Substring(index + 1);
								int j = filename.IndexOf(".");
								if(j != -1)
								{
									rpt.Attr.inputAttr.name = filename.Substring(0,j);
									rpt.Attr.inputAttr.name = SetImportRptName(rpt.Attr.inputAttr.name);
								}
								else
								{
									System.Windows.Forms.MessageBox.Show("文件类型错误");
									return false;
								}
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("获取报表名称出错");
								return false;
							}

							// The checks and the reading of the report body run before an id is
							// taken, so a rejected file or one that fails to parse uses up no id.
							int state = CheckReportValid(rpt.Attr.inputAttr);
							if(state != 0)
							{
								switch(state)
								{
									case -1:
										System.Windows.Forms.MessageBox.Show("报表名称长度范围是[1-255]!");
										break;
									case -2:
										System.Windows.Forms.MessageBox.Show("数据源错误!");
										break;
									case -3:
										System.Windows.Forms.MessageBox.Show("报表布局错误!");
										break;
								}
								return false;
							}
							rpt.Read(rootNode);

							// The id is taken with the same rule as CreateReport, smallest freed
							// id or maxID+1. NewReportId returns 0 when all 64 are used, and that
							// value is then rejected.
							byte newRptID = NewReportId();
							byte minID = 0;
							if(unusedRptID.Count > 0)
								minID = unusedRptID[0];
							if(newRptID == minID && unusedRptID.Count > 0)
								unusedRptID.RemoveAt(0);
							else if(newRptID == maxID+1)
								maxID ++;
							else
							{
								System.Windows.Forms.MessageBox.Show("创建报表编号出错!");
								return false;
							}

							rpt.Attr.inputAttr.rptId = newRptID;
							Marshal.StructureToPtr(rpt.Attr.inputAttr, outAttr, true);
							
							FmPmReportManager rm = new FmPmReportManager(this);
							rm.TopLevel = false;
							rm.propertiesData = rpt;
							rm.LoadReport();
							rptManagers.Add(rm);
							return true;
						}
						System.Windows.Forms.MessageBox.Show("非法的文件格式!");
					}
					return false;
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
				return false;
			}
			// Reached only for an empty path.
			return false;
		}

		/// <summary>
		/// 导出指定ID的报表到指定路径
		/// </summary>
		/// <param name="rptID"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public bool ExportReport(byte rptID,string path)
		{
			if(rptID != 0 && !path.Equals(""))
			{
				for(int i=0; i<rptManagers.Count; i++)
				{
					if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == rptID)
					{
						System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
						string rptPath = path;

						System.Xml.XmlElement rootNode = doc.CreateElement("Rpt");

						System.Xml.XmlElement identity = doc.CreateElement("Tag");
						identity.SetAttribute("Tag","PM_RPT");
						// Import accepts only versions that end in "1.0.0", so this value must
						// stay matched with it.
						identity.SetAttribute("Version","1.0.0");
						rootNode.AppendChild(identity);

						System.Xml.XmlElement general = doc.CreateElement("General");
						general.SetAttribute("DataType",rptManagers[i].propertiesData.Attr.inputAttr.dataSource.ToString());
						general.SetAttribute("Layout",rptManagers[i].propertiesData.Attr.inputAttr.layout.ToString());
						general.SetAttribute("DataSourceId",rptManagers[i].propertiesData.Attr.inputAttr.dataSourceId.ToString());
						rootNode.AppendChild(general);

						rptManagers[i].propertiesData.Write(rootNode,doc);

						doc.AppendChild(rootNode);
						doc.Save(rptPath);
						return true;
					}
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// 关闭报表
		/// </summary>
		/// <param name="wID"></param>
		public void Close(byte wID)
		{
			// Id 0 closes (hides) every report. Any other id only clears the active flag; both let
			// the next Open of that id show it again instead of returning early. A report never
			// opened has no window, and Close would dispose its form.
			if(wID == 0)
			{
				for(int i=0; i<rptManagers.Count; i++)
				{
					if(rptManagers[i].IsHandleCreated)
						rptManagers[i].Close();
					rptManagers[i].isActive = false;
				}
			}
			else
			{
				if(activeRm!=null && activeRm.propertiesData.Attr.inputAttr.rptId == wID)
				{
					activeRm.isActive = false;
				}
			}
		}
		
		/// <summary>
		/// 集合的清除
		/// </summary>
		public void Clear()
		{
			_reportList.m_list.Clear();
			// The dropped reports' forms, shown or not, are released with them.
			for(int i=0; i<rptManagers.Count; i++)
				rptManagers[i].Dispose();
			rptManagers.Clear();
			unusedRptID.Clear();
			RptNames.Clear();
			unusedImportRptNames.Clear();
			activeRm = null;
			maxID = 0;
		}

		/// <summary>
		/// 修改结构数据
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="oldDataSourceId"></param>
		/// <param name="newDataSourceId"></param>
		/// <param name="columnsAttr"></param>
		/// <returns></returns>
		public byte ModifyColumnsAttr(byte dataSource,byte oldDataSourceId,byte newDataSourceId,string dataSourceIdStr,IntPtr columnsAttr)
		{
			// dataSource is a byte, so only the upper bound matters. Sources 0 and 1 rebuild every
			// report of that source; sources 2 and 3 rebuild only the reports whose source id
			// matches, after moving them to the new source id.
			if(dataSource<0 || dataSource>3)
				return 1;
			if(dataSource<2)
			{
				for(int i=0; i<rptManagers.Count; i++)
				{
					if(rptManagers[i].propertiesData.Attr.inputAttr.dataSource == dataSource)
					{
						rptManagers[i].NewReport(rptManagers[i].propertiesData.Attr.inputAttr, columnsAttr);
						if(rptManagers[i].IsHandleCreated)
						{
							rptManagers[i].Show();
							rptManagers[i].ShowReport();
							rptManagers[i].Activate();
							activeRm = rptManagers[i];
							activeRm.isActive = true;
						}
					}
				}				
			}
			else
			{
				for(int i=0; i<rptManagers.Count; i++)
				{
					if(rptManagers[i].propertiesData.Attr.inputAttr.dataSource == dataSource 
						&& rptManagers[i].propertiesData.Attr.inputAttr.dataSourceId == oldDataSourceId)
					{
						rptManagers[i].propertiesData.Attr.inputAttr.dataSourceId = newDataSourceId;
						rptManagers[i].propertiesData.Attr.inputAttr.dataSourceIdStr = dataSourceIdStr;
						rptManagers[i].NewReport(rptManagers[i].propertiesData.Attr.inputAttr, columnsAttr);
						if(rptManagers[i].IsHandleCreated)
						{
							rptManagers[i].Show();
							rptManagers[i].ShowReport();
							rptManagers[i].Activate();
							activeRm = rptManagers[i];
							activeRm.isActive = true;
						}
					}
				}				
			}
			return 0;
		}

		/// <summary>
		/// 设置指定窗口大小
		/// </summary>
		/// <param name="rptID"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public void SetSize(byte rptID, int width, int height)
		{
			// Sizes below 1 are ignored, and an unknown id does nothing.
			if(width<1 || height<1)
				return;
			for(int i=0; i<rptManagers.Count; i++)
			{
				if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == rptID)
				{
					rptManagers[i].SetFormSize(width,height);
					return;
				}
			}
		}
		#endregion

		/// <summary>
		/// 查找检测数据源相关的报表ID
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="dataSourceId"></param>
		/// <returns></returns>
		public byte Find(byte dataSource,byte dataSourceId)
		{
			for(int i=0; i<rptManagers.Count; i++)
			{
				if(rptManagers[i].propertiesData.Attr.inputAttr.dataSource == dataSource 
					&& rptManagers[i].propertiesData.Attr.inputAttr.dataSourceId == dataSourceId)
					return rptManagers[i].propertiesData.Attr.inputAttr.rptId;
			}
			// Zero means not found; valid ids start at 1.
			return 0;
		}

		/// <summary>
		/// 查找下一个与数据源相关的报表ID
		/// </summary>
		/// <param name="rptId"></param>
		/// <param name="dataSource"></param>
		/// <param name="dataSourceId"></param>
		/// <returns></returns>
		public byte FindNext(byte rptId, byte dataSource, byte dataSourceId)
		{
			bool passed = false;
			for(int i=0; i<rptManagers.Count; i++)
			{
				if(passed && rptManagers[i].propertiesData.Attr.inputAttr.dataSource == dataSource 
					&& rptManagers[i].propertiesData.Attr.inputAttr.dataSourceId == dataSourceId)
					return rptManagers[i].propertiesData.Attr.inputAttr.rptId;
				if(rptManagers[i].propertiesData.Attr.inputAttr.rptId == rptId)
					passed = true;
			}
			return 0;
		}
	}
}
