// Stand-in for the maker's GaltaRio.UC.DI_UCRTLControl library: the right-to-left aware panel,
// tab control and list view, here plain subclasses of the Windows Forms controls.
using System.Windows.Forms;

namespace GaltaRio.UC.DI_UCRTLControl
{
    public class RTLPanel : Panel
    {
    }

    public class RTLTabControl : TabControl
    {
    }

    public class RTLListView : ListView
    {
    }
}

namespace GaltaRio.UC.Common
{
    public delegate void PreviewGeneratedDelegate(object sender);
}
