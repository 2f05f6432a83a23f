// Stand-in for the third-party IP address box (IPAddressControlLib.IPAddressControl) that no
// package registry serves. It holds only the members the Com tab uses: a text box whose Text is
// the dotted address, "..." when empty.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight { get; set; }

        public override string Text
        {
            get { return base.Text.Length == 0 ? "..." : base.Text; }
            set { base.Text = value == "..." ? string.Empty : value; }
        }
    }
}
