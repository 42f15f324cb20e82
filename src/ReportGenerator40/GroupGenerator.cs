/*
 * Holds one GroupType, made in the constructor, along with a set of group settings and the element
 * name passed in. CreateGroupType hands back that same instance on every call, so a change made
 * through one caller's result shows up for every other holder.
 */
using RDL2010;

namespace ReportGenerator40
{
    internal class GroupGenerator
    {
        private GroupType m_group;

        public string DataElementName { get; set; }

        public GroupTypeDataElementOutput DataElementOutput { get; set; }

        public StringLocIDType DocumentMapLabel { get; set; }

        public string DomainScope { get; set; }

        public FiltersType FiltersType { get; set; }

        public GroupExpressionsType GroupExpressions { get; set; }

        public PageBreakType PageBreak { get; set; }

        public string PageName { get; set; }

        public string Parent { get; set; }

        public GroupExpressionsType ReGroupExpressions { get; set; }

        public VariablesType Variables { get; set; }

        public GroupGenerator(string elementName)
        {
            this.DataElementName = elementName;
            m_group = new GroupType();
        }

        public GroupType CreateGroupType()
        {
            return m_group;
        }
    }
}
