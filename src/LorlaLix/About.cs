using System.Drawing;
using System.Windows.Forms;

namespace LorlaLix
{
    /// <summary>
    /// 关于
    /// </summary>
    public class About : Form
    {
        public About()
        {
            this.Text = "关于";
            this.Icon = Properties.Resources.logo;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 140);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = Application.ProductName + " " + Application.ProductVersion;
            this.Controls.Add(label);
        }
    }
}
