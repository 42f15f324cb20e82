// DataGridViewComboBoxConvert.cs names these two namespaces in using directives; nothing from them
// is used.
namespace ReportManager40.PubReserveTab.Variant
{
}

namespace ReportManager40.PubReserveTab.RefLine
{
}
