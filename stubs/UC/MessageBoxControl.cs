// Stand-in for the maker's GaltaRio.UC.DI_UCMessageBoxControl library: asks the user through a
// standard Windows Forms message box.
using System.Windows.Forms;
using GaltaRio.Lib.DI_LibBAL.Utility;

namespace GaltaRio.UC.DI_UCMessageBoxControl
{
    public enum Msg_IconType { Message }

    public enum Msg_ButtonType { YesNo }

    public enum Msg_Buttons { Yes, No }

    public static class MessageBoxControl
    {
        public static Msg_Buttons ShowMsg(string message, Msg_IconType iconType, Msg_ButtonType buttonType)
        {
            DialogResult result = MessageBox.Show(message, DICommon.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            return result == DialogResult.Yes ? Msg_Buttons.Yes : Msg_Buttons.No;
        }
    }
}
