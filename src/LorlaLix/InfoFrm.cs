using System.Drawing;
using System.Windows.Forms;

namespace LorlaLix
{
    /// <summary>
    /// 居中显示的提示小窗
    /// </summary>
    public class InfoFrm : Form
    {
        public CCWin.SkinControl.ProgressIndicator loading;
        private Label label;

        public InfoFrm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 100);
            this.loading = new CCWin.SkinControl.ProgressIndicator();
            this.loading.Location = new Point(10, 34);
            this.loading.Size = new Size(32, 32);
            this.label = new Label();
            this.label.Dock = DockStyle.Fill;
            this.label.TextAlign = ContentAlignment.MiddleCenter;
            this.label.Font = new Font(Utils.FontFamilyName, 10.5F);
            this.Controls.Add(this.loading);
            this.Controls.Add(this.label);
        }

        public void setTxt(string txt)
        {
            this.label.Text = txt;
            this.label.Refresh();
        }
    }
}
