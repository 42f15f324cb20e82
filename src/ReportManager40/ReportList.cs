/*
 * Saves and restores a list of Report objects in an XmlDocument under Report/ReportInfor, with one
 * Rpt child per report. Each report's input attributes are stored as XML attributes here, and
 * Report.Read and Report.Write handle the rest of each element, so the attribute names used in the
 * two branches must stay matched.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ReportManager40
{
    class ReportList
    {
        /// <summary>
        /// Serialize fills this list on load and writes it on save. Both branches go through
        /// entries by index, so their order survives a round trip.
        /// </summary>
        public List<Report> m_list = new List<Report>();

        /// <summary>
        /// Reads into m_list when load is true and writes m_list when it is false. Loading appends to
        /// m_list and does not clear it first, so loading twice keeps both sets.
        /// </summary>
        public void Serialize(XmlDocument xmlDoc, bool load)
        {
            if (load) // Deserialize
            {
                if (xmlDoc.ChildNodes.Count > 0)
                {
                    XmlElement rptListNode = (XmlElement)xmlDoc.SelectSingleNode("Report/ReportInfor");
                    if (rptListNode != null && rptListNode.ChildNodes.Count > 0)
                    {
                        // The number of entries read comes from the Count attribute, which the
                        // save branch sets to m_list.Count. Child i is taken as report i, so Count
                        // 3 yields three reports in element order.
                        int count = 0;
                        Report.GetAttribute(rptListNode, "Count", ref count);
                        for (int i = 0; i < count; i++)
                        {
                            XmlElement xmlElem = (XmlElement)rptListNode.ChildNodes[i];
                            Report rpt = new Report();
                            Report.GetAttribute(xmlElem, "ID", ref rpt.Attr.inputAttr.rptId);
                            Report.GetAttribute(xmlElem, "Name", ref rpt.Attr.inputAttr.name);
                            Report.GetAttribute(xmlElem, "DataType", ref rpt.Attr.inputAttr.dataSource);
                            Report.GetAttribute(xmlElem, "Layout", ref rpt.Attr.inputAttr.layout);
                            Report.GetAttribute(xmlElem, "DataSourceId", ref rpt.Attr.inputAttr.dataSourceId);
                            Report.GetAttribute(xmlElem, "DataSourceIdStr", ref rpt.Attr.inputAttr.dataSourceIdStr);
                            // The rest of the report's content comes from Report.Read on the same
                            // element.
                            rpt.Read(rptListNode.ChildNodes[i]);
                            m_list.Add(rpt);
                        }
                    }
                }
            }
            else // Serialize
            {
                XmlNode rootNode = null;
                if (xmlDoc.ChildNodes.Count > 0)
                {
                    rootNode = xmlDoc.SelectSingleNode("Report");
                    // RemoveAll clears the old root's children and attributes, so saving replaces
                    // the earlier content rather than adding a second ReportInfor.
                    if (rootNode != null) { rootNode.RemoveAll(); }
                }
                if (rootNode == null)
                {
                    // Appending a new root works only when the document has no root element yet,
                    // since an XmlDocument holds just one.
                    rootNode =xmlDoc.CreateElement("Report");
                    xmlDoc.AppendChild(rootNode);
                }
                XmlElement rptListNode = xmlDoc.CreateElement(String.Format("ReportInfor"));
                // Load reads exactly this many children, so this value must equal the number of
                // Rpt elements appended below.
                rptListNode.SetAttribute("Count", m_list.Count.ToString());
                rootNode.AppendChild(rptListNode);
                for (int i = 0; i < m_list.Count; i++)
                {
                    Report rpt = m_list[i];
                    XmlElement rptNode = xmlDoc.CreateElement("Rpt");
                    rptNode.SetAttribute("ID", rpt.Attr.inputAttr.rptId.ToString());
                    rptNode.SetAttribute("Name", rpt.Attr.inputAttr.name);
                    rptNode.SetAttribute("DataType", rpt.Attr.inputAttr.dataSource.ToString());
                    rptNode.SetAttribute("Layout", rpt.Attr.inputAttr.layout.ToString());
                    rptNode.SetAttribute("DataSourceId", rpt.Attr.inputAttr.dataSourceId.ToString());
                    rptNode.SetAttribute("DataSourceIdStr", rpt.Attr.inputAttr.dataSourceIdStr);
                    // Write adds the report's remaining content to rptNode before the node is
                    // attached to the list node.
                    rpt.Write(rptNode, xmlDoc);
                    rptListNode.AppendChild(rptNode);
                }
            }
        }
    }
}
