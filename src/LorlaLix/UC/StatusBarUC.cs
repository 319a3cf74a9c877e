/*
 * Shows a status line made of an icon, a main message, and either a progress bar or a
 * right-aligned sub-message. InitializeComponent builds the child controls with the title,
 * progress bar and sub-message hidden. refresh passes updates carrying the status-bar key to
 * setStatusBar, which reads a StatusBarInfo from the first data item.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using LayeredSkin.Controls;
using YouData;

namespace LorlaLix.UC
{
    public class StatusBarUC : BasicUC {
        private IContainer components;
        private SkinLabel label_title;
        private SkinProgressBar SPLoad;
        private LayeredPanel layeredPanel1;
        private SkinPictureBox picIcon;
        private SkinLabel label1;

        public static class Const {
            public const string 显示 = CommKeys.StatusBar;
            public const string 显示练习 = CommKeys.StatusBar;
        }

        public StatusBarUC() : base() {
            base.Constructor();
            InitializeComponent();
        }
        public StatusBarUC(BasicFrm frm)
            : base() {
            base.Constructor();
            main = frm;
            InitializeComponent();
            // Moves the title up from its designed top of 11 to 8.
            if (Utils.FeatureFlag) {
                label_title.Top = 8;
            }
        }

        public override void refresh(string key, params object[] data) {
            // Both Const keys equal CommKeys.StatusBar, so a key from either one triggers an
            // update.
            if (!string.IsNullOrEmpty(key) && main != null && key == CommKeys.StatusBar) {
                setStatusBar(data);
            }
        }

        private void setStatusBar(params object[] data) {
            if (data == null || data.Length <= 0) return;
            // Throws InvalidCastException if the first item is not a StatusBarInfo; any later
            // items are ignored.
            StatusBarInfo sb = (StatusBarInfo)data[0];
            this.picIcon.Image = sb.icon;
            // Exactly one of the progress bar and the sub-message is visible at a time.
            this.SPLoad.Visible = sb.needProcess;
            this.label1.Visible = !sb.needProcess;

            this.SPLoad.TrackFore = sb.ProcessColor;
            this.SPLoad.Value = sb.ProcessValue;

            // The title is created hidden, so the first update reveals it.
            if (!label_title.Visible) {
                label_title.Visible = true;
            }

            this.label_title.Text = sb.MainMsg;
            this.label_title.ForeColor = sb.ForceColor;

            this.label1.Text = sb.SubMsg;
            this.label1.ForeColor = sb.ForceColor;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            //初始化基本的信息
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusBarUC));
            this.label_title = new SkinLabel();
            this.SPLoad = new SkinProgressBar();
            this.picIcon = new SkinPictureBox();
            this.layeredPanel1 = new LayeredPanel();
            this.label1 = new SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            //
            // label_title
            //
            this.label_title.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label_title.AutoSize = true;
            this.label_title.BackColor = Color.Transparent;
            this.label_title.BorderColor = Color.White;
            this.label_title.Font = new Font(Utils.FontFamilyName, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_title.ForeColor = Color.Black;
            this.label_title.Location = new Point(31, 11);
            this.label_title.Name = "label_title";
            this.label_title.Size = new Size(37, 20);
            this.label_title.TabIndex = 18;
            this.label_title.Text = "状态";
            this.label_title.Visible = false;
            //
            // SPLoad
            //
            this.SPLoad.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SPLoad.Back = null;
            this.SPLoad.BackColor = Color.Transparent;
            this.SPLoad.BarBack = null;
            this.SPLoad.BarGlass = false;
            this.SPLoad.BarRadius = 1;
            this.SPLoad.BarRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.SPLoad.Border = Color.Silver;
            this.SPLoad.Font = new Font("微软雅黑", 9F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((byte)(134)));
            this.SPLoad.ForeColor = Color.FromArgb(25, 60, 121);
            this.SPLoad.FormatString = "{0}%";
            this.SPLoad.Glass = false;
            this.SPLoad.Location = new Point(835, 7);
            this.SPLoad.Name = "SPLoad";
            this.SPLoad.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.SPLoad.Size = new Size(100, 18);
            this.SPLoad.TabIndex = 17;
            this.SPLoad.TrackBack = Color.White;
            this.SPLoad.Visible = false;
            //
            // picIcon
            //
            this.picIcon.BackColor = Color.Transparent;
            this.picIcon.Location = new Point(5, 5);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(24, 24);
            this.picIcon.TabIndex = 20;
            this.picIcon.TabStop = false;
            // 
            // layeredPanel1
            // 
            this.layeredPanel1.BackgroundImageLayout = ImageLayout.None;
            this.layeredPanel1.Borders.BottomColor = Color.Empty;
            this.layeredPanel1.Borders.BottomWidth = 0;
            this.layeredPanel1.Borders.LeftColor = Color.Empty;
            this.layeredPanel1.Borders.LeftWidth = 0;
            this.layeredPanel1.Borders.RightColor = Color.Empty;
            this.layeredPanel1.Borders.RightWidth = 0;
            this.layeredPanel1.Borders.TopColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.layeredPanel1.Borders.TopWidth = 1;
            this.layeredPanel1.Canvas = ((System.Drawing.Bitmap)(resources.GetObject("layeredPanel1.Canvas")));
            this.layeredPanel1.Dock = DockStyle.Top;
            this.layeredPanel1.Location = new Point(0, 0);
            this.layeredPanel1.Margin = new Padding(0);
            this.layeredPanel1.Name = "layeredPanel1";
            this.layeredPanel1.Size = new Size(950, 1);
            this.layeredPanel1.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.label1.BackColor = Color.Transparent;
            this.label1.BorderColor = Color.White;
            this.label1.Font = new Font(Utils.FontFamilyName, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(730, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(205, 20);
            this.label1.TabIndex = 21;
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            // 
            // StatusBarUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.SPLoad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.layeredPanel1);
            this.Controls.Add(this.label_title);
            this.Name = "StatusBarUC";
            this.Size = new Size(950, 32);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
