/*
 * Shows one modeless "please wait" window centred on an owner form, kept in the static field
 * current.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BELMETRO.UI
{
    /// <summary>
    /// 等待提示窗体：无模式，显示在所有者窗体的中间
    /// </summary>
    public partial class WaitingForm : Form
    {
        private static WaitingForm current;

        public WaitingForm()
        {
            InitializeComponent();
        }

        public static void Show(Form owner, string text)
        {
            // Closing the previous window first means these methods never leave two waiting
            // windows open. Hide ignores its owner argument.
            Hide(owner);
            current = new WaitingForm();
            current.lblText.Text = text;
            // The window is centred on the owner. For an owner with Left=100 and Width=800 and a
            // window 270 wide, X = 100 + (800-270)/2 = 365.
            current.Location = new Point(owner.Left + (owner.Width - current.Width) / 2, owner.Top + (owner.Height - current.Height) / 2);
            current.Show(owner);
            // Refresh paints at once, so the text shows even if the caller then keeps the UI
            // thread busy.
            current.Refresh();
        }

        public static void Hide(Form owner)
        {
            if (current == null) return;
            current.Close();
            current = null;
        }
    }
}
