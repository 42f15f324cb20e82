using System.Drawing;
using System.IO;

namespace ReportManager40.Properties
{
    /// <summary>
    /// 窗体使用的图标和图片。
    /// Each is read from the file of the same name in the Resources folder, embedded under its
    /// file name (ReportManager40.csproj); these files are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Icon report { get { return GetIcon("report.ico"); } }
        internal static Icon peIcon { get { return GetIcon("peIcon.ico"); } }

        internal static Bitmap PEVistaFrame { get { return GetBitmap("PEVistaFrame.png"); } }
        internal static Bitmap toolBarBk { get { return GetBitmap("toolBarBk.png"); } }
        internal static Bitmap firstPage { get { return GetBitmap("firstPage.png"); } }
        internal static Bitmap prevPage { get { return GetBitmap("prevPage.png"); } }
        internal static Bitmap nextPage { get { return GetBitmap("nextPage.png"); } }
        internal static Bitmap lastPage { get { return GetBitmap("lastPage.png"); } }
        internal static Bitmap stop { get { return GetBitmap("stop.png"); } }
        internal static Bitmap refresh { get { return GetBitmap("refresh.png"); } }
        internal static Bitmap print { get { return GetBitmap("print.png"); } }
        internal static Bitmap preview { get { return GetBitmap("preview.png"); } }
        internal static Bitmap pageSet { get { return GetBitmap("pageSet.png"); } }
        internal static Bitmap save { get { return GetBitmap("save.png"); } }
        internal static Bitmap find { get { return GetBitmap("find.png"); } }
        internal static Bitmap findNext { get { return GetBitmap("findNext.png"); } }
        internal static Bitmap up { get { return GetBitmap("up.png"); } }
        internal static Bitmap down { get { return GetBitmap("down.png"); } }
        internal static Bitmap btn_addItem { get { return GetBitmap("btn_addItem.png"); } }
        internal static Bitmap btn_delItem { get { return GetBitmap("btn_delItem.png"); } }

        private static Stream Open(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream(name);
        }

        /// <summary>
        /// A Bitmap needs its stream while it lives, so a copy is returned and the stream closed.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            using (Stream stream = Open(name))
            using (Bitmap bitmap = new Bitmap(stream))
            {
                return new Bitmap(bitmap);
            }
        }

        private static Icon GetIcon(string name)
        {
            using (Stream stream = Open(name))
            {
                return new Icon(stream);
            }
        }
    }
}
