/*
 * Base class for the app's user controls. It holds the owning form and offers a virtual
 * refresh(key, data) that subclasses override to handle string-keyed messages. The base refresh
 * ignores every key, so a control that doesn't override it drops all messages without any error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LorlaLix.UC
{
    [ComVisible(true)]
    public class BasicUC :UserControl
    {
        /// <summary>
        /// Derived controls such as BookListUC ignore messages while this is null, so it must be
        /// set before refresh can have any effect.
        /// </summary>
        public BasicFrm main;
        private System.ComponentModel.IContainer components = null;
        public BasicUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 子控件共用的初始化
        /// </summary>
        protected void Constructor()
        {
            // Double buffering draws off-screen first to reduce flicker. The base constructor
            // doesn't call this, so each subclass that wants it must call Constructor itself.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="key">刷新项编号</param>
        /// <param name="data">数据对象</param>
        public virtual void refresh(string key, params object[] data)
        {
            
        }

        private void BasicUC_Load(object sender, EventArgs e)
        {

        }

        #region 组件绘制

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs on every path, including when no components were created.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BasicUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "BasicUC";
            this.Size = new System.Drawing.Size(577, 412);
            this.Load += new System.EventHandler(this.BasicUC_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
