using System.Drawing;
using System.Windows.Forms;

namespace LorlaLix
{
    /// <summary>
    /// 启动画面
    /// </summary>
    public class SplashForm : Form
    {
        public SplashForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 240);
            this.BackgroundImage = Properties.Resources.MainLogo;
            this.BackgroundImageLayout = ImageLayout.Center;
        }
    }

    /// <summary>
    /// 先显示启动画面，等待 delay 毫秒后显示主窗体并关闭启动画面；主窗体维持消息循环。
    /// </summary>
    public class SplashApplicationContext : ApplicationContext
    {
        public SplashApplicationContext(Form mainForm, Form splashForm, int delay)
        {
            splashForm.Show();
            Timer timer = new Timer();
            timer.Interval = delay > 0 ? delay : 1;
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                this.MainForm = mainForm;
                mainForm.Show();
                splashForm.Close();
            };
            timer.Start();
        }
    }
}
