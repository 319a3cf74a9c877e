using System.Windows.Forms;

namespace LorlaLix
{
    /// <summary>
    /// 窗体基类：子控件通过 Refresh(key, data) 发消息，由子类的 _refresh 分发。
    /// </summary>
    public class BasicFrm : CCWin.BasicFrm
    {
        public BasicFrm()
        {
            this.Icon = Properties.Resources.logo;
        }

        /// <summary>
        /// 刷新消息；工作线程调用时转到界面线程执行
        /// </summary>
        public void Refresh(string key, params object[] data)
        {
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RefreshCallback(this._refresh), key, data);
                return;
            }
            this._refresh(key, data);
        }

        protected virtual void _refresh(string key, params object[] data)
        {
        }
    }
}
