using System;
using System.Data;
using System.Runtime.InteropServices;

namespace ReportManager40
{
	/// <summary>
	/// 运行时报表管理：读取报表定义，打开报表浏览窗口。
	/// The viewer window asks the host window for data with message 10005 (wParam points to a
	/// ReportRefreshMessage naming the report and its data source); while handling it the host
	/// hands over the rows with SetData. A refresh re-renders the table bound before, so for a
	/// refresh the host refills the table it handed over for that report.
	/// </summary>
	[Guid("9747f7e1-61a8-452f-a4d3-3943fc38bebe"),
	ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PEReportManager
	{
		/// <summary>
		/// 报表集合，报表浏览窗口从这里读取报表
		/// </summary>
		internal static ReportList _reportList = new ReportList();

		/// <summary>
		/// 报表浏览窗口，每次打开时重新创建
		/// </summary>
		private FmReportManager rptManager;

		/// <summary>
		/// 读取报表属性，数据流与PmReportManager.Write的结果相同
		/// </summary>
		/// <param name="stream">报表属性数据流</param>
		/// <returns>true when at least one report was read</returns>
		public bool Read(byte[] stream)
		{
			try
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.XmlResolver = null;
				doc.Load(new System.IO.MemoryStream(stream));
				// Serialize appends, so the reports read before are dropped first.
				_reportList.m_list.Clear();
				_reportList.Serialize(doc,true);
				return _reportList.m_list.Count > 0;
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
				return false;
			}
		}

		/// <summary>
		/// 打开一个报表，窗口标题为报表名称
		/// </summary>
		/// <param name="rptID"></param>
		/// <param name="mainHandle">window that receives 10005 and 5026</param>
		/// <returns>false when no report has this id</returns>
		public bool Open(byte rptID, IntPtr mainHandle)
		{
			for(int i=0; i<_reportList.m_list.Count; i++)
			{
				if(_reportList.m_list[i].Attr.inputAttr.rptId == rptID)
				{
					NewManager(mainHandle, 0x1);
					// Shown before the report renders: the form's Load disables the toolbar that
					// the render enables.
					rptManager.Show();
					rptManager.InitSingleRpt();
					return rptManager.ShowSingleRpt(rptID);
				}
			}
			return false;
		}

		/// <summary>
		/// 打开全部报表，左侧为报表列表
		/// </summary>
		/// <param name="mainHandle">window that receives 10005 and 5026</param>
		/// <returns>false when no report has been read</returns>
		public bool OpenAll(IntPtr mainHandle)
		{
			if(_reportList.m_list.Count == 0)
				return false;
			NewManager(mainHandle, 0x0);
			rptManager.InitPeReportManger();
			// Shown after the list exists: the form's Load titles the list.
			rptManager.Show();
			return true;
		}

		/// <summary>
		/// 交给报表浏览窗口数据，在处理消息10005时调用
		/// </summary>
		/// <param name="data">columns named as the report's columns</param>
		public void SetData(DataTable data)
		{
			rptManager.currentData = data;
		}

		/// <summary>
		/// 关闭报表浏览窗口；窗口自身的关闭按钮只隐藏窗口
		/// </summary>
		public void Close()
		{
			if(rptManager != null)
				rptManager.Dispose();
			rptManager = null;
		}

		private void NewManager(IntPtr mainHandle, byte isSingleRpt)
		{
			Close();
			rptManager = new FmReportManager();
			rptManager.mainFormHandle = mainHandle;
			rptManager.isSingleRpt = isSingleRpt;
		}
	}
}
