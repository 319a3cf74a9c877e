namespace LorlaLix.UC
{
    partial class TypeBooksUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeBooksUC));
            this.skinContextMenuStrip1 = new CCWin.SkinControl.SkinContextMenuStrip();
            this.tsmi_all = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_read = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_unread = new System.Windows.Forms.ToolStripMenuItem();
            this.__LayeredControl_PanelLeft = new LayeredSkin.Controls.LayeredListBox();
            this.layeredPanel1 = new LayeredSkin.Controls.LayeredPanel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.openMenu = new CCWin.SkinControl.SkinButton();
            this.skinContextMenuStrip1.SuspendLayout();
            this.layeredPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinContextMenuStrip1
            // 
            this.skinContextMenuStrip1.AllowMerge = false;
            this.skinContextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.Back = System.Drawing.Color.White;
            this.skinContextMenuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.skinContextMenuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinContextMenuStrip1.BackRadius = 4;
            this.skinContextMenuStrip1.Base = System.Drawing.Color.White;
            this.skinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.skinContextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinContextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.HoverFore = System.Drawing.Color.Black;
            this.skinContextMenuStrip1.ItemAnamorphosis = false;
            this.skinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.skinContextMenuStrip1.ItemBorderShow = false;
            this.skinContextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.skinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.skinContextMenuStrip1.ItemRadius = 4;
            this.skinContextMenuStrip1.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_all,
            this.tsmi_read,
            this.tsmi_unread});
            this.skinContextMenuStrip1.ItemSplitter = System.Drawing.Color.White;
            this.skinContextMenuStrip1.Name = "skinContextMenuStrip1";
            this.skinContextMenuStrip1.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.skinContextMenuStrip1.Size = new System.Drawing.Size(111, 70);
            this.skinContextMenuStrip1.SkinAllColor = true;
            this.skinContextMenuStrip1.TitleAnamorphosis = true;
            this.skinContextMenuStrip1.TitleColor = System.Drawing.Color.White;
            this.skinContextMenuStrip1.TitleRadius = 4;
            this.skinContextMenuStrip1.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // tsmi_all
            // 
            this.tsmi_all.Name = "tsmi_all";
            this.tsmi_all.Size = new System.Drawing.Size(110, 22);
            this.tsmi_all.Text = "所有书籍";
            this.tsmi_all.Click += new System.EventHandler(this.tsmi_all_Click);
            // 
            // tsmi_read
            // 
            this.tsmi_read.Name = "tsmi_read";
            this.tsmi_read.Size = new System.Drawing.Size(110, 22);
            this.tsmi_read.Text = "未完成阅读";
            this.tsmi_read.Click += new System.EventHandler(this.tsmi_read_Click);
            // 
            // tsmi_unread
            // 
            this.tsmi_unread.Name = "tsmi_unread";
            this.tsmi_unread.Size = new System.Drawing.Size(110, 22);
            this.tsmi_unread.Text = "已阅读完毕";
            this.tsmi_unread.Click += new System.EventHandler(this.tsmi_unread_Click);
            // 
            // __LayeredControl_PanelLeft
            // 
            this.__LayeredControl_PanelLeft.AutoFocus = true;
            this.__LayeredControl_PanelLeft.BackColor = System.Drawing.Color.Transparent;
            this.__LayeredControl_PanelLeft.Borders.BottomColor = System.Drawing.Color.Silver;
            this.__LayeredControl_PanelLeft.Borders.BottomWidth = 0;
            this.__LayeredControl_PanelLeft.Borders.LeftColor = System.Drawing.Color.Silver;
            this.__LayeredControl_PanelLeft.Borders.LeftWidth = 0;
            this.__LayeredControl_PanelLeft.Borders.RightColor = System.Drawing.Color.Silver;
            this.__LayeredControl_PanelLeft.Borders.RightWidth = 0;
            this.__LayeredControl_PanelLeft.Borders.TopColor = System.Drawing.Color.Silver;
            this.__LayeredControl_PanelLeft.Borders.TopWidth = 0;
            this.__LayeredControl_PanelLeft.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("__LayeredControl_PanelLeft.Canvas")));
            this.__LayeredControl_PanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.__LayeredControl_PanelLeft.EnabledMouseWheel = true;
            this.__LayeredControl_PanelLeft.ItemSize = new System.Drawing.Size(290, 180);
            this.__LayeredControl_PanelLeft.ListTop = 0;
            this.__LayeredControl_PanelLeft.Location = new System.Drawing.Point(0, 40);
            this.__LayeredControl_PanelLeft.Name = "__LayeredControl_PanelLeft";
            this.__LayeredControl_PanelLeft.Orientation = LayeredSkin.Controls.ListOrientation.Vertical;
            this.__LayeredControl_PanelLeft.RollSize = 80;
            this.__LayeredControl_PanelLeft.ScrollBarBackColor = System.Drawing.Color.Transparent;
            this.__LayeredControl_PanelLeft.ScrollBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(239)))), ((int)(((byte)(248)))));
            this.__LayeredControl_PanelLeft.ScrollBarHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(135)))), ((int)(((byte)(225)))));
            this.__LayeredControl_PanelLeft.ScrollBarWidth = 8;
            this.__LayeredControl_PanelLeft.ShowScrollBar = true;
            this.__LayeredControl_PanelLeft.Size = new System.Drawing.Size(609, 471);
            this.__LayeredControl_PanelLeft.SmoothScroll = false;
            this.__LayeredControl_PanelLeft.TabIndex = 14;
            this.__LayeredControl_PanelLeft.Ulmul = true;
            this.__LayeredControl_PanelLeft.Value = 0D;
            // 
            // layeredPanel1
            // 
            this.layeredPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.layeredPanel1.Borders.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.layeredPanel1.Borders.BottomWidth = 1;
            this.layeredPanel1.Borders.LeftColor = System.Drawing.Color.White;
            this.layeredPanel1.Borders.LeftWidth = 15;
            this.layeredPanel1.Borders.RightColor = System.Drawing.Color.White;
            this.layeredPanel1.Borders.RightWidth = 15;
            this.layeredPanel1.Borders.TopColor = System.Drawing.Color.Empty;
            this.layeredPanel1.Borders.TopWidth = 1;
            this.layeredPanel1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredPanel1.Canvas")));
            this.layeredPanel1.Controls.Add(this.skinLabel1);
            this.layeredPanel1.Controls.Add(this.openMenu);
            this.layeredPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layeredPanel1.Location = new System.Drawing.Point(0, 0);
            this.layeredPanel1.Name = "layeredPanel1";
            this.layeredPanel1.Size = new System.Drawing.Size(609, 40);
            this.layeredPanel1.TabIndex = 13;
            // 
            // skinLabel1
            // 
            this.skinLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Location = new System.Drawing.Point(428, 11);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(166, 23);
            this.skinLabel1.TabIndex = 1;
            this.skinLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openMenu
            // 
            this.openMenu.BackColor = System.Drawing.Color.Transparent;
            this.openMenu.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.openMenu.DownBack = global::LorlaLix.Properties.Resources.Filter_Press;
            this.openMenu.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.openMenu.IsEnabledDraw = false;
            this.openMenu.Location = new System.Drawing.Point(15, 7);
            this.openMenu.MouseBack = global::LorlaLix.Properties.Resources.Filter_Hover;
            this.openMenu.Name = "openMenu";
            this.openMenu.NormlBack = global::LorlaLix.Properties.Resources.Filter_Normal;
            this.openMenu.Size = new System.Drawing.Size(100, 30);
            this.openMenu.TabIndex = 0;
            this.openMenu.UseVisualStyleBackColor = false;
            this.openMenu.Click += new System.EventHandler(this.navMenusMouseClick);
            // 
            // TypeBooksUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.__LayeredControl_PanelLeft);
            this.Controls.Add(this.layeredPanel1);
            this.Name = "TypeBooksUC";
            this.Size = new System.Drawing.Size(609, 511);
            this.Resize += new System.EventHandler(this.BookUC_Resize);
            this.skinContextMenuStrip1.ResumeLayout(false);
            this.layeredPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_all;
        private System.Windows.Forms.ToolStripMenuItem tsmi_read;
        private System.Windows.Forms.ToolStripMenuItem tsmi_unread;
        private LayeredSkin.Controls.LayeredListBox __LayeredControl_PanelLeft;
        private LayeredSkin.Controls.LayeredPanel layeredPanel1;
        private CCWin.SkinControl.SkinButton openMenu;
        private CCWin.SkinControl.SkinLabel skinLabel1;
    }
}
