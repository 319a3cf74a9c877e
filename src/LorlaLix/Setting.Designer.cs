using LayeredSkin.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorlaLix
{
    public class Setting : CCWin.BasicFrm
    {
        /// <summary>
        /// 设计器产生的成员
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Setting()
        {
            InitializeComponent();
            InitEvent();
        }

        void InitEvent()
        {
            InitKeyList();
            InitIntevalList();

            //初始化关键字
            int modi = YouData.LocalManage.Cfg.Modifier;
            int key = YouData.LocalManage.Cfg.Key;
            int interval = YouData.LocalManage.Cfg.Times;            
            cbh设置.Checked = YouData.LocalManage.Cfg.AutoUpdate;
            grp刷新.Enabled = YouData.LocalManage.Cfg.AutoUpdate;

            //快捷键设置
            cbhEnable.Checked = YouData.LocalManage.Cfg.EnableKeys;
            groupBox1.Enabled = YouData.LocalManage.Cfg.EnableKeys;
            cmbKey.SelectedValue = key;
            if (cmbKey.SelectedIndex < 0)
                cmbKey.SelectedValue = (int)System.Windows.Forms.Keys.A;
            cmbInterval.SelectedValue = interval;
            if (cmbInterval.SelectedIndex < 0)
            {
                cmbInterval.SelectedValue = 120;
            }

            if (YouData.LocalManage.Cfg.DoHide)
            {
                rdoHide.Checked = true;
                rdoClose.Checked = false;
            }
            else {
                rdoHide.Checked = false;
                rdoClose.Checked = true;
            }

            skinTrackBar1.Value = YouData.LocalManage.Cfg.Speed;

            if (modi < 0 || modi > 15) modi = 0;

            string keyname = ((KeyModifiers)modi).ToString();
            if (keyname == "None")
            {
                cbhAlt.Checked = false;
                cbShift.Checked = false;
                cbhCtrl.Checked = false;
                cbhWin.Checked = false;
            }
            else {
                string[] mdlist = keyname.Split(',');
                if (mdlist.Length > 0)
                {
                    for (int ii = 0; ii < mdlist.Length; ii++)
                    {
                        string cur = mdlist[ii].Trim();
                        if (cur == "Alt") cbhAlt.Checked = true;
                        if (cur == "Shift") cbShift.Checked = true;
                        if (cur == "Control") cbhCtrl.Checked = true;
                        if (cur == "Win") cbhWin.Checked = true;
                    }
                }
            }

            cbKeyPress.Checked = YouData.LocalManage.Cfg.KeyPress;
            cbScroll.Checked = YouData.LocalManage.Cfg.AutoScroll;

            refreshKeyText();
        }

        /// <summary>
        /// 关键字列表
        /// </summary>
        void InitKeyList()
        {
            ArrayList kv = new ArrayList();
            int i;
            for (i = (int)Keys.A; i <= (int)Keys.Z; i++)
            {
                kv.Add(new NameValues.NameValuePair(Enum.GetName(typeof(Keys), i), i));
            }
            for (i = (int)Keys.D0; i <= (int)Keys.D9; i++)
            {
                kv.Add(new NameValues.NameValuePair((i - 48).ToString(), i));
            }
            for (i = (int)Keys.F1; i <= (int)Keys.F12; i++)
            {
                kv.Add(new NameValues.NameValuePair(Enum.GetName(typeof(Keys), i), i));
            }
            cmbKey.DataSource = kv;
            cmbKey.DisplayMember = "Name";
            cmbKey.ValueMember = "Value";
        }

        /// <summary>
        /// 间隔列表
        /// </summary>
        void InitIntevalList()
        {
            ArrayList kv = new ArrayList();
            kv.Add(new NameValues.NameValuePair("30秒", 30));
            kv.Add(new NameValues.NameValuePair("2分钟", 120));
            kv.Add(new NameValues.NameValuePair("5分钟", 300));
            kv.Add(new NameValues.NameValuePair("10分钟", 600));
            kv.Add(new NameValues.NameValuePair("15分钟", 900));
            kv.Add(new NameValues.NameValuePair("20分钟", 1200));
            kv.Add(new NameValues.NameValuePair("30分钟", 1800));
            cmbInterval.DataSource = kv;
            cmbInterval.DisplayMember = "Name";
            cmbInterval.ValueMember = "Value";
        }

        void refreshKeyText()
        {
            List<string> keyStrings = new List<string>();
            if (cbShift.Checked)
            {
                keyStrings.Add("SHIFT");
            }
            if (cbhAlt.Checked)
            {
                keyStrings.Add("ALT");
            }
            if (cbhCtrl.Checked)
            {
                keyStrings.Add("CTRL");
            }
            if (cbhWin.Checked)
            {
                keyStrings.Add("WIN");
            }


            if (cmbKey.SelectedIndex >= 0)
            {
                keyStrings.Add(((NameValues.NameValuePair)cmbKey.SelectedItem).Name);
            }
            lblKeyText.Text = string.Join(" + ", keyStrings.ToArray());
        }

        void SaveCfg()
        {
            //快捷键设置
            YouData.LocalManage.Cfg.EnableKeys = cbhEnable.Checked;            

            int modi = 0;
            //修改键
            if (cbShift.Checked)
            {
                modi += int.Parse(cbShift.Tag.ToString());
            }
            if (cbhAlt.Checked)
            {
                modi += int.Parse(cbhAlt.Tag.ToString());
            }
            if (cbhCtrl.Checked)
            {
                modi += int.Parse(cbhCtrl.Tag.ToString());
            }
            if (cbhWin.Checked)
            {
                modi += int.Parse(cbhWin.Tag.ToString());
            }
            YouData.LocalManage.Cfg.Modifier = modi;
            //区分按键
            YouData.LocalManage.Cfg.Key = (int)cmbKey.SelectedValue;

            //自动更新
            YouData.LocalManage.Cfg.AutoUpdate = cbh设置.Checked;
            YouData.LocalManage.Cfg.Times = (int)cmbInterval.SelectedValue;

            //隐藏方式
            if (rdoHide.Checked)
            {
                YouData.LocalManage.Cfg.DoHide = true;
            }
            else if (rdoClose.Checked)
            {
                YouData.LocalManage.Cfg.DoHide = false;
            }
            if (skinTrackBar1.Value == 0)
                skinTrackBar1.Value = 1;
            YouData.LocalManage.Cfg.Speed = skinTrackBar1.Value;
            YouData.LocalManage.Cfg.KeyPress = cbKeyPress.Checked;
            YouData.LocalManage.Cfg.AutoScroll = cbScroll.Checked;
            YouData.LocalManage.saveCfg();
        }

        #region 事件
        private void cbhEnable_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Enabled = cbhEnable.Checked;
        }

        private void cbh设置_CheckedChanged(object sender, EventArgs e)
        {
            grp刷新.Enabled = cbh设置.Checked;
        }

        private void cbhShift_CheckedChanged(object sender, EventArgs e)
        {
            refreshKeyText();
        }

        private void cbhAlt_CheckedChanged(object sender, EventArgs e)
        {
            refreshKeyText();
        }

        private void cbhCtrl_CheckedChanged(object sender, EventArgs e)
        {
            refreshKeyText();
        }

        private void cmbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshKeyText();
        }

        private void cbhWin_CheckedChanged(object sender, EventArgs e)
        {
            refreshKeyText();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            SaveCfg();
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.btn_OK = new CCWin.SkinControl.SkinButton();
            this.btn_cal = new CCWin.SkinControl.SkinButton();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.grpSpeed = new CCWin.SkinControl.SkinGroupBox();
            this.lblFast = new CCWin.SkinControl.SkinLabel();
            this.lblSlow = new CCWin.SkinControl.SkinLabel();
            this.skinTrackBar1 = new CCWin.SkinControl.SkinTrackBar();
            this.grpClose = new CCWin.SkinControl.SkinGroupBox();
            this.rdoClose = new CCWin.SkinControl.SkinRadioButton();
            this.rdoHide = new CCWin.SkinControl.SkinRadioButton();
            this.grp刷新 = new CCWin.SkinControl.SkinGroupBox();
            this.cmbInterval = new CCWin.SkinControl.SkinComboBox();
            this.lblInterval = new CCWin.SkinControl.SkinLabel();
            this.cbh设置 = new CCWin.SkinControl.SkinCheckBox();
            this.groupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.lblKeyText = new CCWin.SkinControl.SkinLabel();
            this.lblKeyTitle = new CCWin.SkinControl.SkinLabel();
            this.cmbKey = new CCWin.SkinControl.SkinComboBox();
            this.cbhAlt = new CCWin.SkinControl.SkinCheckBox();
            this.cbhWin = new CCWin.SkinControl.SkinCheckBox();
            this.cbhCtrl = new CCWin.SkinControl.SkinCheckBox();
            this.cbShift = new CCWin.SkinControl.SkinCheckBox();
            this.cbhEnable = new CCWin.SkinControl.SkinCheckBox();
            this.grpReading = new CCWin.SkinControl.SkinGroupBox();
            this.cbKeyPress = new CCWin.SkinControl.SkinCheckBox();
            this.cbScroll = new CCWin.SkinControl.SkinCheckBox();
            this.skinPanel1.SuspendLayout();
            this.grpSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinTrackBar1)).BeginInit();
            this.grpClose.SuspendLayout();
            this.grp刷新.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpReading.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.BackColor = System.Drawing.Color.Transparent;
            this.btn_OK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.DownBack = global::LorlaLix.Properties.Resources.Btn_Blue_Press;
            this.btn_OK.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Location = new System.Drawing.Point(172, 464);
            this.btn_OK.MouseBack = global::LorlaLix.Properties.Resources.Btn_Blue_Hover;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.NormlBack = global::LorlaLix.Properties.Resources.Btn_Blue_Normal;
            this.btn_OK.Radius = 6;
            this.btn_OK.Size = new System.Drawing.Size(48, 24);
            this.btn_OK.TabIndex = 14;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_cal
            // 
            this.btn_cal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cal.BackColor = System.Drawing.Color.Transparent;
            this.btn_cal.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cal.DownBack = global::LorlaLix.Properties.Resources.Btn_Gray_Press;
            this.btn_cal.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btn_cal.ForeColor = System.Drawing.Color.FromArgb(79, 94, 118);
            this.btn_cal.Location = new System.Drawing.Point(229, 464);
            this.btn_cal.MouseBack = global::LorlaLix.Properties.Resources.Btn_Gray_Hover;
            this.btn_cal.Name = "btn_cal";
            this.btn_cal.NormlBack = global::LorlaLix.Properties.Resources.Btn_Gray_Normal;
            this.btn_cal.Radius = 6;
            this.btn_cal.Size = new System.Drawing.Size(48, 24);
            this.btn_cal.TabIndex = 15;
            this.btn_cal.Text = "取消";
            this.btn_cal.UseVisualStyleBackColor = false;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.White;
            this.skinPanel1.Controls.Add(this.grpReading);
            this.skinPanel1.Controls.Add(this.grpSpeed);
            this.skinPanel1.Controls.Add(this.grpClose);
            this.skinPanel1.Controls.Add(this.grp刷新);
            this.skinPanel1.Controls.Add(this.cbh设置);
            this.skinPanel1.Controls.Add(this.groupBox1);
            this.skinPanel1.Controls.Add(this.cbhEnable);
            this.skinPanel1.Controls.Add(this.btn_cal);
            this.skinPanel1.Controls.Add(this.btn_OK);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(1, 31);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(289, 500);
            this.skinPanel1.TabIndex = 0;
            // 
            // grpSpeed
            // 
            this.grpSpeed.BackColor = System.Drawing.Color.Transparent;
            this.grpSpeed.BorderColor = System.Drawing.Color.Gainsboro;
            this.grpSpeed.Controls.Add(this.lblFast);
            this.grpSpeed.Controls.Add(this.lblSlow);
            this.grpSpeed.Controls.Add(this.skinTrackBar1);
            this.grpSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSpeed.Location = new System.Drawing.Point(12, 397);
            this.grpSpeed.Name = "grpSpeed";
            this.grpSpeed.RectBackColor = System.Drawing.Color.White;
            this.grpSpeed.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.grpSpeed.Size = new System.Drawing.Size(265, 58);
            this.grpSpeed.TabIndex = 25;
            this.grpSpeed.TabStop = false;
            this.grpSpeed.Text = "滚动速度";
            this.grpSpeed.TitleBorderColor = System.Drawing.Color.Transparent;
            this.grpSpeed.TitleRectBackColor = System.Drawing.Color.White;
            this.grpSpeed.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // lblFast
            // 
            this.lblFast.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblFast.AutoSize = true;
            this.lblFast.BackColor = System.Drawing.Color.Transparent;
            this.lblFast.BorderColor = System.Drawing.Color.White;
            this.lblFast.Location = new System.Drawing.Point(241, 28);
            this.lblFast.Name = "lblFast";
            this.lblFast.Size = new System.Drawing.Size(17, 12);
            this.lblFast.TabIndex = 29;
            this.lblFast.Text = "快";
            // 
            // lblSlow
            // 
            this.lblSlow.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblSlow.AutoSize = true;
            this.lblSlow.BackColor = System.Drawing.Color.Transparent;
            this.lblSlow.BorderColor = System.Drawing.Color.White;
            this.lblSlow.Location = new System.Drawing.Point(6, 28);
            this.lblSlow.Name = "lblSlow";
            this.lblSlow.Size = new System.Drawing.Size(17, 12);
            this.lblSlow.TabIndex = 28;
            this.lblSlow.Text = "慢";
            // 
            // skinTrackBar1
            // 
            this.skinTrackBar1.BackColor = System.Drawing.Color.Transparent;
            this.skinTrackBar1.Bar = null;
            this.skinTrackBar1.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.Opacity;
            this.skinTrackBar1.BaseColor = System.Drawing.Color.FromArgb(51, 161, 224);
            this.skinTrackBar1.Location = new System.Drawing.Point(35, 14);
            this.skinTrackBar1.Name = "skinTrackBar1";
            this.skinTrackBar1.Size = new System.Drawing.Size(200, 45);
            this.skinTrackBar1.TabIndex = 27;
            this.skinTrackBar1.Track = null;
            // 
            // grpClose
            // 
            this.grpClose.BackColor = System.Drawing.Color.Transparent;
            this.grpClose.BorderColor = System.Drawing.Color.Gainsboro;
            this.grpClose.Controls.Add(this.rdoClose);
            this.grpClose.Controls.Add(this.rdoHide);
            this.grpClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpClose.Location = new System.Drawing.Point(12, 257);
            this.grpClose.Name = "grpClose";
            this.grpClose.RectBackColor = System.Drawing.Color.White;
            this.grpClose.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.grpClose.Size = new System.Drawing.Size(265, 58);
            this.grpClose.TabIndex = 24;
            this.grpClose.TabStop = false;
            this.grpClose.Text = "关闭窗口时";
            this.grpClose.TitleBorderColor = System.Drawing.Color.Transparent;
            this.grpClose.TitleRectBackColor = System.Drawing.Color.White;
            this.grpClose.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // rdoClose
            // 
            this.rdoClose.AutoSize = true;
            this.rdoClose.BackColor = System.Drawing.Color.Transparent;
            this.rdoClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rdoClose.DownBack = null;
            this.rdoClose.IsEnabledDraw = false;
            this.rdoClose.LightEffect = false;
            this.rdoClose.Location = new System.Drawing.Point(185, 26);
            this.rdoClose.MouseBack = null;
            this.rdoClose.Name = "rdoClose";
            this.rdoClose.NormlBack = null;
            this.rdoClose.SelectedDownBack = null;
            this.rdoClose.SelectedMouseBack = null;
            this.rdoClose.SelectedNormlBack = null;
            this.rdoClose.Size = new System.Drawing.Size(71, 16);
            this.rdoClose.TabIndex = 2;
            this.rdoClose.TabStop = true;
            this.rdoClose.Text = "退出程序";
            this.rdoClose.UseVisualStyleBackColor = false;
            // 
            // rdoHide
            // 
            this.rdoHide.AutoSize = true;
            this.rdoHide.BackColor = System.Drawing.Color.Transparent;
            this.rdoHide.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rdoHide.DownBack = null;
            this.rdoHide.IsEnabledDraw = false;
            this.rdoHide.LightEffect = false;
            this.rdoHide.LightEffectWidth = 2;
            this.rdoHide.Location = new System.Drawing.Point(8, 26);
            this.rdoHide.MouseBack = null;
            this.rdoHide.Name = "rdoHide";
            this.rdoHide.NormlBack = null;
            this.rdoHide.SelectedDownBack = null;
            this.rdoHide.SelectedMouseBack = null;
            this.rdoHide.SelectedNormlBack = null;
            this.rdoHide.Size = new System.Drawing.Size(167, 16);
            this.rdoHide.TabIndex = 1;
            this.rdoHide.TabStop = true;
            this.rdoHide.Text = "隐藏到系统托盘，不退出";
            this.rdoHide.UseVisualStyleBackColor = false;
            // 
            // grp刷新
            // 
            this.grp刷新.BackColor = System.Drawing.Color.Transparent;
            this.grp刷新.BorderColor = System.Drawing.Color.Gainsboro;
            this.grp刷新.Controls.Add(this.cmbInterval);
            this.grp刷新.Controls.Add(this.lblInterval);
            this.grp刷新.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp刷新.Location = new System.Drawing.Point(12, 177);
            this.grp刷新.Name = "grp刷新";
            this.grp刷新.RectBackColor = System.Drawing.Color.White;
            this.grp刷新.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.grp刷新.Size = new System.Drawing.Size(265, 71);
            this.grp刷新.TabIndex = 19;
            this.grp刷新.TabStop = false;
            this.grp刷新.Text = "自动刷新";
            this.grp刷新.TitleBorderColor = System.Drawing.Color.Transparent;
            this.grp刷新.TitleRectBackColor = System.Drawing.Color.White;
            this.grp刷新.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // cmbInterval
            // 
            this.cmbInterval.BaseColor = System.Drawing.Color.White;
            this.cmbInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.Location = new System.Drawing.Point(103, 28);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(145, 22);
            this.cmbInterval.TabIndex = 22;
            this.cmbInterval.WaterText = "";
            // 
            // lblInterval
            // 
            this.lblInterval.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblInterval.AutoSize = true;
            this.lblInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblInterval.BorderColor = System.Drawing.Color.White;
            this.lblInterval.Location = new System.Drawing.Point(8, 31);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(89, 12);
            this.lblInterval.TabIndex = 23;
            this.lblInterval.Text = "刷新间隔时间：";
            // 
            // cbh设置
            // 
            this.cbh设置.AutoSize = true;
            this.cbh设置.BackColor = System.Drawing.Color.Transparent;
            this.cbh设置.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbh设置.DownBack = null;
            this.cbh设置.LightEffect = false;
            this.cbh设置.Location = new System.Drawing.Point(12, 150);
            this.cbh设置.MouseBack = null;
            this.cbh设置.Name = "cbh设置";
            this.cbh设置.NormlBack = null;
            this.cbh设置.SelectedDownBack = null;
            this.cbh设置.SelectedMouseBack = null;
            this.cbh设置.SelectedNormlBack = null;
            this.cbh设置.Size = new System.Drawing.Size(96, 16);
            this.cbh设置.TabIndex = 18;
            this.cbh设置.Text = "启用自动刷新";
            this.cbh设置.UseVisualStyleBackColor = false;
            this.cbh设置.CheckedChanged += new System.EventHandler(this.cbh设置_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.Gainsboro;
            this.groupBox1.Controls.Add(this.lblKeyText);
            this.groupBox1.Controls.Add(this.lblKeyTitle);
            this.groupBox1.Controls.Add(this.cmbKey);
            this.groupBox1.Controls.Add(this.cbhAlt);
            this.groupBox1.Controls.Add(this.cbhWin);
            this.groupBox1.Controls.Add(this.cbhCtrl);
            this.groupBox1.Controls.Add(this.cbShift);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RectBackColor = System.Drawing.Color.White;
            this.groupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.groupBox1.Size = new System.Drawing.Size(265, 106);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "快捷键";
            this.groupBox1.TitleBorderColor = System.Drawing.Color.Transparent;
            this.groupBox1.TitleRectBackColor = System.Drawing.Color.White;
            this.groupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // lblKeyText
            // 
            this.lblKeyText.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblKeyText.AutoSize = true;
            this.lblKeyText.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyText.BorderColor = System.Drawing.Color.White;
            this.lblKeyText.Location = new System.Drawing.Point(71, 81);
            this.lblKeyText.Name = "lblKeyText";
            this.lblKeyText.Size = new System.Drawing.Size(0, 12);
            this.lblKeyText.TabIndex = 24;
            // 
            // lblKeyTitle
            // 
            this.lblKeyTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblKeyTitle.AutoSize = true;
            this.lblKeyTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyTitle.BorderColor = System.Drawing.Color.White;
            this.lblKeyTitle.Location = new System.Drawing.Point(8, 79);
            this.lblKeyTitle.Name = "lblKeyTitle";
            this.lblKeyTitle.Size = new System.Drawing.Size(53, 12);
            this.lblKeyTitle.TabIndex = 23;
            this.lblKeyTitle.Text = "快捷键：";
            // 
            // cmbKey
            // 
            this.cmbKey.BaseColor = System.Drawing.Color.White;
            this.cmbKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKey.FormattingEnabled = true;
            this.cmbKey.Location = new System.Drawing.Point(8, 48);
            this.cmbKey.Name = "cmbKey";
            this.cmbKey.Size = new System.Drawing.Size(240, 22);
            this.cmbKey.TabIndex = 22;
            this.cmbKey.WaterText = "";
            this.cmbKey.SelectedIndexChanged += new System.EventHandler(this.cmbKey_SelectedIndexChanged);
            // 
            // cbhAlt
            // 
            this.cbhAlt.AutoSize = true;
            this.cbhAlt.BackColor = System.Drawing.Color.Transparent;
            this.cbhAlt.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbhAlt.DownBack = null;
            this.cbhAlt.LightEffect = false;
            this.cbhAlt.Location = new System.Drawing.Point(75, 20);
            this.cbhAlt.MouseBack = null;
            this.cbhAlt.Name = "cbhAlt";
            this.cbhAlt.NormlBack = null;
            this.cbhAlt.SelectedDownBack = null;
            this.cbhAlt.SelectedMouseBack = null;
            this.cbhAlt.SelectedNormlBack = null;
            this.cbhAlt.Size = new System.Drawing.Size(42, 16);
            this.cbhAlt.TabIndex = 21;
            this.cbhAlt.Tag = "1";
            this.cbhAlt.Text = "Alt";
            this.cbhAlt.UseVisualStyleBackColor = false;
            this.cbhAlt.CheckedChanged += new System.EventHandler(this.cbhAlt_CheckedChanged);
            // 
            // cbhWin
            // 
            this.cbhWin.AutoSize = true;
            this.cbhWin.BackColor = System.Drawing.Color.Transparent;
            this.cbhWin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbhWin.DownBack = null;
            this.cbhWin.LightEffect = false;
            this.cbhWin.Location = new System.Drawing.Point(209, 20);
            this.cbhWin.MouseBack = null;
            this.cbhWin.Name = "cbhWin";
            this.cbhWin.NormlBack = null;
            this.cbhWin.SelectedDownBack = null;
            this.cbhWin.SelectedMouseBack = null;
            this.cbhWin.SelectedNormlBack = null;
            this.cbhWin.Size = new System.Drawing.Size(42, 16);
            this.cbhWin.TabIndex = 20;
            this.cbhWin.Tag = "8";
            this.cbhWin.Text = "Win";
            this.cbhWin.UseVisualStyleBackColor = false;
            this.cbhWin.CheckedChanged += new System.EventHandler(this.cbhWin_CheckedChanged);
            // 
            // cbhCtrl
            // 
            this.cbhCtrl.AutoSize = true;
            this.cbhCtrl.BackColor = System.Drawing.Color.Transparent;
            this.cbhCtrl.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbhCtrl.DownBack = null;
            this.cbhCtrl.LightEffect = false;
            this.cbhCtrl.Location = new System.Drawing.Point(137, 20);
            this.cbhCtrl.MouseBack = null;
            this.cbhCtrl.Name = "cbhCtrl";
            this.cbhCtrl.NormlBack = null;
            this.cbhCtrl.SelectedDownBack = null;
            this.cbhCtrl.SelectedMouseBack = null;
            this.cbhCtrl.SelectedNormlBack = null;
            this.cbhCtrl.Size = new System.Drawing.Size(54, 16);
            this.cbhCtrl.TabIndex = 19;
            this.cbhCtrl.Tag = "2";
            this.cbhCtrl.Text = "Ctrl";
            this.cbhCtrl.UseVisualStyleBackColor = false;
            this.cbhCtrl.CheckedChanged += new System.EventHandler(this.cbhCtrl_CheckedChanged);
            // 
            // cbShift
            // 
            this.cbShift.AutoSize = true;
            this.cbShift.BackColor = System.Drawing.Color.Transparent;
            this.cbShift.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbShift.DownBack = null;
            this.cbShift.LightEffect = false;
            this.cbShift.Location = new System.Drawing.Point(8, 20);
            this.cbShift.MouseBack = null;
            this.cbShift.Name = "cbShift";
            this.cbShift.NormlBack = null;
            this.cbShift.SelectedDownBack = null;
            this.cbShift.SelectedMouseBack = null;
            this.cbShift.SelectedNormlBack = null;
            this.cbShift.Size = new System.Drawing.Size(48, 16);
            this.cbShift.TabIndex = 18;
            this.cbShift.Tag = "4";
            this.cbShift.Text = "Shift";
            this.cbShift.UseVisualStyleBackColor = false;
            this.cbShift.CheckedChanged += new System.EventHandler(this.cbhShift_CheckedChanged);
            // 
            // cbhEnable
            // 
            this.cbhEnable.AutoSize = true;
            this.cbhEnable.BackColor = System.Drawing.Color.Transparent;
            this.cbhEnable.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbhEnable.DownBack = null;
            this.cbhEnable.LightEffect = false;
            this.cbhEnable.Location = new System.Drawing.Point(12, 10);
            this.cbhEnable.MouseBack = null;
            this.cbhEnable.Name = "cbhEnable";
            this.cbhEnable.NormlBack = null;
            this.cbhEnable.SelectedDownBack = null;
            this.cbhEnable.SelectedMouseBack = null;
            this.cbhEnable.SelectedNormlBack = null;
            this.cbhEnable.Size = new System.Drawing.Size(84, 16);
            this.cbhEnable.TabIndex = 16;
            this.cbhEnable.Text = "启用快捷键";
            this.cbhEnable.UseVisualStyleBackColor = false;
            this.cbhEnable.CheckedChanged += new System.EventHandler(this.cbhEnable_CheckedChanged);
            // 
            // grpReading
            // 
            this.grpReading.BackColor = System.Drawing.Color.Transparent;
            this.grpReading.BorderColor = System.Drawing.Color.Gainsboro;
            this.grpReading.Controls.Add(this.cbScroll);
            this.grpReading.Controls.Add(this.cbKeyPress);
            this.grpReading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpReading.Location = new System.Drawing.Point(12, 327);
            this.grpReading.Name = "grpReading";
            this.grpReading.RectBackColor = System.Drawing.Color.White;
            this.grpReading.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.grpReading.Size = new System.Drawing.Size(265, 58);
            this.grpReading.TabIndex = 26;
            this.grpReading.TabStop = false;
            this.grpReading.Text = "阅读设置";
            this.grpReading.TitleBorderColor = System.Drawing.Color.Transparent;
            this.grpReading.TitleRectBackColor = System.Drawing.Color.White;
            this.grpReading.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // cbKeyPress
            // 
            this.cbKeyPress.AutoSize = true;
            this.cbKeyPress.BackColor = System.Drawing.Color.Transparent;
            this.cbKeyPress.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbKeyPress.DownBack = null;
            this.cbKeyPress.LightEffect = false;
            this.cbKeyPress.Location = new System.Drawing.Point(7, 27);
            this.cbKeyPress.MouseBack = null;
            this.cbKeyPress.Name = "cbKeyPress";
            this.cbKeyPress.NormlBack = null;
            this.cbKeyPress.SelectedDownBack = null;
            this.cbKeyPress.SelectedMouseBack = null;
            this.cbKeyPress.SelectedNormlBack = null;
            this.cbKeyPress.Size = new System.Drawing.Size(102, 16);
            this.cbKeyPress.TabIndex = 27;
            this.cbKeyPress.Text = "按键翻页";
            this.cbKeyPress.UseVisualStyleBackColor = false;
            // 
            // cbScroll
            // 
            this.cbScroll.AutoSize = true;
            this.cbScroll.BackColor = System.Drawing.Color.Transparent;
            this.cbScroll.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbScroll.DownBack = null;
            this.cbScroll.LightEffect = false;
            this.cbScroll.Location = new System.Drawing.Point(115, 27);
            this.cbScroll.MouseBack = null;
            this.cbScroll.Name = "cbScroll";
            this.cbScroll.NormlBack = null;
            this.cbScroll.SelectedDownBack = null;
            this.cbScroll.SelectedMouseBack = null;
            this.cbScroll.SelectedNormlBack = null;
            this.cbScroll.Size = new System.Drawing.Size(72, 16);
            this.cbScroll.TabIndex = 29;
            this.cbScroll.Text = "自动滚动";
            this.cbScroll.UseVisualStyleBackColor = false;
            // 
            // Setting
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(77, 145, 223);
            this.CancelButton = this.btn_cal;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F);
            this.CaptionHeight = 30;
            this.ClientSize = new System.Drawing.Size(291, 532);
            this.CloseDownBack = global::LorlaLix.Properties.Resources.Btn_Close_3;
            this.CloseMouseBack = global::LorlaLix.Properties.Resources.Btn_Close_2;
            this.CloseNormlBack = global::LorlaLix.Properties.Resources.Btn_Close_1;
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.skinPanel1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.Padding = new System.Windows.Forms.Padding(-3);
            this.Shadow = true;
            this.ShadowWidth = 5;
            this.ShowInTaskbar = false;
            this.Text = "设置";
            this.TitleOffset = new System.Drawing.Point(0, -1);
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.grpSpeed.ResumeLayout(false);
            this.grpSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinTrackBar1)).EndInit();
            this.grpClose.ResumeLayout(false);
            this.grpClose.PerformLayout();
            this.grp刷新.ResumeLayout(false);
            this.grp刷新.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpReading.ResumeLayout(false);
            this.grpReading.PerformLayout();
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinPanel skinPanel1;
        public CCWin.SkinControl.SkinButton btn_cal;
        public CCWin.SkinControl.SkinButton btn_OK;
        private CCWin.SkinControl.SkinCheckBox cbhEnable;
        private CCWin.SkinControl.SkinGroupBox groupBox1;
        private CCWin.SkinControl.SkinComboBox cmbKey;
        private CCWin.SkinControl.SkinCheckBox cbhAlt;
        private CCWin.SkinControl.SkinCheckBox cbhWin;
        private CCWin.SkinControl.SkinCheckBox cbhCtrl;
        private CCWin.SkinControl.SkinCheckBox cbShift;
        private CCWin.SkinControl.SkinLabel lblKeyTitle;
        private CCWin.SkinControl.SkinLabel lblKeyText;
        private CCWin.SkinControl.SkinCheckBox cbh设置;
        private CCWin.SkinControl.SkinGroupBox grp刷新;
        private CCWin.SkinControl.SkinLabel lblInterval;
        private CCWin.SkinControl.SkinComboBox cmbInterval;
        private CCWin.SkinControl.SkinGroupBox grpClose;
        private CCWin.SkinControl.SkinRadioButton rdoClose;
        private CCWin.SkinControl.SkinRadioButton rdoHide;
        private CCWin.SkinControl.SkinGroupBox grpSpeed;
        private CCWin.SkinControl.SkinTrackBar skinTrackBar1;
        private CCWin.SkinControl.SkinLabel lblFast;
        private CCWin.SkinControl.SkinLabel lblSlow;
        private CCWin.SkinControl.SkinGroupBox grpReading;
        private CCWin.SkinControl.SkinCheckBox cbKeyPress;
        private CCWin.SkinControl.SkinCheckBox cbScroll;
    }
}
