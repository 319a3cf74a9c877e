using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
namespace LorlaLix
{
	public class ExportFile : BasicFrm
	{
		public ExportFile()
		{
			outputLines = new System.Collections.Generic.List<string>();
			initUI();
			LoadSet();
		}

		protected override void _refresh(string key, params object[] data)
		{
			if (!string.IsNullOrEmpty(key) && key == "SetProgressBar")
			{
				progressBar.Value = 100 * (((Int32)(data[0]))) / (((Int32)(data[1])));
				return;
			}
		}

		private static string ToFileName(string name)
		{
			char[] invalid = System.IO.Path.GetInvalidFileNameChars();
			System.Text.StringBuilder sb = new System.Text.StringBuilder(name ?? "");
			for (int i = 0; i < sb.Length; i++)
			{
				if (Array.IndexOf(invalid, sb[i]) >= 0) sb[i] = '_';
			}
			string s = sb.ToString().Trim();
			if (s.Trim('.').Length == 0) s = new string('_', Math.Max(1, s.Length));
			return s;
		}

		private void LoadSet()
		{
			exportPath = YouData.LocalManage.Cfg.PathTxt;
            if (!System.IO.Directory.Exists(exportPath))
            {
                YouData.LocalManage.Cfg.PathTxt = exportPath = YouData.LocalManage.Path_base + @"Txt\";
                YouData.LocalManage.saveCfg();
            }
			if (!System.IO.Directory.Exists(exportPath))
			{
				System.IO.Directory.CreateDirectory(exportPath);
			}
			txtPath.Text = exportPath;

			#region //筛选
			if (YouData.LocalManage.Cfg.FilterTxt == 1)
			{
				rdoFiltered.Checked = true;
				rdoUnfiltered.Checked = false;
			}
			else if (YouData.LocalManage.Cfg.FilterTxt == 2)
			{
				rdoUnfiltered.Checked = true;
				rdoFiltered.Checked = false;
			}
			#endregion

			#region //合并
			if (YouData.LocalManage.Cfg.AllInOneTxt == 1)
			{
				rdoAllInOne.Checked = true;
				rdoByChapter.Checked = false;
			}
			else if (YouData.LocalManage.Cfg.AllInOneTxt == 2)
			{
				rdoAllInOne.Checked = false;
				rdoByChapter.Checked = true;
			}
			#endregion

			#region //编码
			if (YouData.LocalManage.Cfg.CodeTxt == 1)
			{
				rdoGb2312.Checked = true;
				rdoUnicode.Checked = false;
				rdoUtf8.Checked = false;
			}
			else if (YouData.LocalManage.Cfg.CodeTxt == 2)
			{
				rdoGb2312.Checked = false;
				rdoUnicode.Checked = true;
				rdoUtf8.Checked = false;
			}
			else if (YouData.LocalManage.Cfg.CodeTxt == 3)
			{
				rdoGb2312.Checked = false;
				rdoUnicode.Checked = false;
				rdoUtf8.Checked = true;
			}
			#endregion
		}

		private void InitThread_oK(Amib.Threading.IWorkItemResult result)
		{
			System.Threading.Interlocked.Increment(ref doneCount);
			Refresh("SetProgressBar", doneCount, totalCount);
		}

		private void InitThread_allComplete(Amib.Threading.IWorkItemsGroup group)
		{
			if (!isClosing)
			{
				//不分章节
				string head = System.Environment.NewLine;
				head += "";
				head += System.Environment.NewLine;
				head += "全书大章数:";
				outputLines.Add(head);
				string dir = txtPath.Text;
				if (!System.IO.Directory.Exists(dir))
				{
					System.IO.Directory.CreateDirectory(dir);
				}

				string strPath = "";
				if (dir.EndsWith(@"\"))
				{
					strPath = dir + ToFileName(this.book.Title) + ".txt";
				}
				else
				{
					strPath = dir + @"\" + ToFileName(this.book.Title) + ".txt";
				}
				string strContent = string.Join("", outputLines.ToArray());
				outputLines = new System.Collections.Generic.List<string>();
				System.Text.Encoding co = System.Text.Encoding.GetEncoding("gb2312");
				if (YouData.LocalManage.Cfg.CodeTxt == 2)
				{
					co = System.Text.Encoding.Unicode;
				}
				else if (YouData.LocalManage.Cfg.CodeTxt == 3)
				{
					co = System.Text.Encoding.UTF8;
				}
				YouData.LocalManage.WriteFile(strPath, strContent, co);
				System.Diagnostics.Process.Start(dir);
			}

			this.DialogResult = DialogResult.OK;
		}

		private void det_article_allComplete(Amib.Threading.IWorkItemsGroup group)
		{
			if (isClosing) return;

			System.Diagnostics.Process.Start(txtPath.Text);
			this.DialogResult = DialogResult.OK;
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (this.book == null) return;

			this.CancelButton = null;
			this.AcceptButton = null;
			btn_OK.Visible = false;
			btn_cal.Visible = false;
			progressIndicator.Visible = true;


			#region //保存状态
			Boolean boolNeedFilter = false;
			Boolean boolAllInone = true;
			if (rdoFiltered.Checked)
			{
				boolNeedFilter = true;
				YouData.LocalManage.Cfg.FilterTxt = 1;
			}
			else if (rdoUnfiltered.Checked)
			{
				boolNeedFilter = false;
				YouData.LocalManage.Cfg.FilterTxt = 2;
			}

			if (rdoByChapter.Checked)
			{
				boolAllInone = false;
				YouData.LocalManage.Cfg.AllInOneTxt = 2;
			}
			else if (rdoAllInOne.Checked)
			{
				boolAllInone = true;
				YouData.LocalManage.Cfg.AllInOneTxt = 1;
			}

			if (rdoUtf8.Checked)
			{
				YouData.LocalManage.Cfg.CodeTxt = 3;
			}
			else if (rdoUnicode.Checked)
			{
				YouData.LocalManage.Cfg.CodeTxt = 2;
			}
			else if (rdoGb2312.Checked)
			{
				YouData.LocalManage.Cfg.CodeTxt = 1;
			}
			YouData.LocalManage.saveCfg();
			#endregion

			if (boolAllInone)
			{
				workGroup = YouData.ThreadHelp.Init_Group(BookDownloads.BookDownloader.threadPool, InitThread_oK, InitThread_allComplete, 10,true, Amib.Threading.WorkItemPriority.AboveNormal);

				string strAllPath = txtPath.Text;
				if (!System.IO.Directory.Exists(strAllPath))
				{
					System.IO.Directory.CreateDirectory(strAllPath);
				}

                System.Collections.Generic.List<YouData.Chapter> chs = new System.Collections.Generic.List<YouData.Chapter>();
				if (!boolNeedFilter)
				{
                    chs = this.book.ChapterList.FindAll(a => (a.IsDel == false));
				}
				else
				{
                    chs = this.book.ChapterList.FindAll(a => (a.IsDel == false && a.Offset >= this.book.lastReadOffSet));
				}
			
				int intNum = chs.Count;
				string bookMd =this.book.MD;
				System.Threading.Interlocked.Exchange(ref totalCount, intNum);

				string strMsg = @"全书名称:" + this.book.Title + "" + System.Environment.NewLine + System.Environment.NewLine;
				outputLines = new System.Collections.Generic.List<string>();
				outputLines.Add(strMsg);
				for (int i = 0; i < intNum; i++)
				{
                 
					outputLines.Add("");
					YouData.Chapter c = chs[i];
                    workGroup.QueueWorkItem(new Amib.Threading.Func<YouData.Chapter, string, int, int>((ch, bmd, index) =>
                    {
                        if (!isClosing)
                        {
                            string strMsgChapter = ch.Title;
                            strMsgChapter += YouData.LocalManage.FilterText(c.LoadContent(bmd));
						    strMsgChapter += System.Environment.NewLine;

						    outputLines[index + 1] = strMsgChapter;
                        }
                        return ch.Offset;
                    }), c, bookMd, i);
				}
			}
			else
			{
				string bookPath = txtPath.Text;
				string bookMd = book.MD;
				System.Collections.Generic.List<YouData.Chapter> chs = new System.Collections.Generic.List<YouData.Chapter>();
				if (!boolNeedFilter)
				{
					chs = this.book.ChapterList.FindAll(a => (a.IsDel == false));
				}
				else
				{
					chs = this.book.ChapterList.FindAll(a => (a.IsDel == false && a.Offset >= this.book.lastReadOffSet));
				}
				int intNum = chs.Count;
				if (bookPath.EndsWith(@"\"))
				{
					bookPath = bookPath + ToFileName(this.book.Title) + @"\";
				}
				else
				{
					bookPath = bookPath + @"\" + ToFileName(this.book.Title) + @"\";
				}

                if (System.IO.Directory.Exists(bookPath))
                {
                    System.IO.Directory.Delete(bookPath, true);
                }

				string strFormat = @"{0:d" + this.book.ChapterNum.ToString().Length.ToString() + "}";


				workGroup = YouData.ThreadHelp.Init_Group(BookDownloads.BookDownloader.threadPool, InitThread_oK, det_article_allComplete, 10,true, Amib.Threading.WorkItemPriority.AboveNormal);
				System.Threading.Interlocked.Exchange(ref totalCount, intNum);
				for (int i = 0; i < intNum; i++)
				{
					YouData.Chapter c = chs[i];
					workGroup.QueueWorkItem(new Amib.Threading.Func<string, string, YouData.Chapter, string, string>((d_path, BMD, ch, strformat) =>
					{
						if (!isClosing)
						{
							if (!System.IO.Directory.Exists(d_path))
							{
								System.IO.Directory.CreateDirectory(d_path);
							}
                            string path = d_path + string.Format(strformat, ch.Offset) + "." + ToFileName(ch.Title) + ".txt";
							string strMsgChapter = ch.Title + YouData.LocalManage.FilterText(c.LoadContent(BMD));
							strMsgChapter += System.Environment.NewLine;
							strMsgChapter += "——————————";
							strMsgChapter += System.Environment.NewLine;
							strMsgChapter += "";

							System.Text.Encoding co = System.Text.Encoding.GetEncoding("gb2312");
							if (YouData.LocalManage.Cfg.CodeTxt == 2)
							{
								co = System.Text.Encoding.Unicode;
							}
							else if (YouData.LocalManage.Cfg.CodeTxt == 3)
							{
								co = System.Text.Encoding.UTF8;
							}
							YouData.LocalManage.WriteFile(path, strMsgChapter, co);
						}
						return d_path;
					}), bookPath, bookMd, c, strFormat);
				}
			}
			progressBar.Visible = true;
			workGroup.Start();
		}

		private void skinButton1_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fb = new FolderBrowserDialog();
			if (!System.IO.Directory.Exists(txtPath.Text))
			{
				System.IO.Directory.CreateDirectory(txtPath.Text);
			}
			fb.SelectedPath = txtPath.Text;
			fb.Description = "请选择基础目录";
			fb.ShowDialog();
			if (!string.IsNullOrEmpty(fb.SelectedPath))
			{
				exportPath = txtPath.Text = fb.SelectedPath;
				YouData.LocalManage.Cfg.PathTxt = exportPath;
				YouData.LocalManage.saveCfg();
			}
			fb.Dispose();

		}

		private void ExportFile_Load(object sender, EventArgs e)
		{
			lblBookTitle.Text = @"书籍：《" + this.book.Title + "》";
		}

		private void ExportFile_FormClosing(object sender, FormClosingEventArgs e)
		{
			isClosing = true;
			if (workGroup != null)
			{
				workGroup.Cancel();//取消队列中的任务
			}
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void initUI()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportFile));
			this.btn_OK = new CCWin.SkinControl.SkinButton();
			this.btn_cal = new CCWin.SkinControl.SkinButton();
			this.mainPanel = new CCWin.SkinControl.SkinPanel();
			this.grpEncoding = new CCWin.SkinControl.SkinGroupBox();
			this.rdoUtf8 = new CCWin.SkinControl.SkinRadioButton();
			this.rdoUnicode = new CCWin.SkinControl.SkinRadioButton();
			this.rdoGb2312 = new CCWin.SkinControl.SkinRadioButton();
			this.lblBookTitle = new CCWin.SkinControl.SkinLabel();
			this.progressBar = new CCWin.SkinControl.SkinProgressBar();
			this.progressIndicator = new CCWin.SkinControl.ProgressIndicator();
			this.grpChapters = new CCWin.SkinControl.SkinGroupBox();
			this.rdoUnfiltered = new CCWin.SkinControl.SkinRadioButton();
			this.rdoFiltered = new CCWin.SkinControl.SkinRadioButton();
			this.grpType = new CCWin.SkinControl.SkinGroupBox();
			this.skinButton1 = new CCWin.SkinControl.SkinButton();
			this.txtPath = new CCWin.SkinControl.SkinWaterTextBox();
			this.lblTargetPath = new CCWin.SkinControl.SkinLabel();
			this.rdoByChapter = new CCWin.SkinControl.SkinRadioButton();
			this.rdoAllInOne = new CCWin.SkinControl.SkinRadioButton();
			this.mainPanel.SuspendLayout();
			this.grpEncoding.SuspendLayout();
			this.grpChapters.SuspendLayout();
			this.grpType.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_OK
			// 
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_OK.BackColor = System.Drawing.Color.Transparent;
			this.btn_OK.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btn_OK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_OK.DownBack = global::LorlaLix.Properties.Resources.Btn_Blue_Press;
			this.btn_OK.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btn_OK.ForeColor = System.Drawing.Color.White;
			this.btn_OK.Location = new System.Drawing.Point(242, 332);
			this.btn_OK.MouseBack = global::LorlaLix.Properties.Resources.Btn_Blue_Hover;
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.NormlBack = global::LorlaLix.Properties.Resources.Btn_Blue_Normal;
			this.btn_OK.Radius = 6;
			this.btn_OK.Size = new System.Drawing.Size(48, 24);
			this.btn_OK.TabIndex = 14;
			this.btn_OK.Text = "导出";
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
			this.btn_cal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(94)))), ((int)(((byte)(118)))));
			this.btn_cal.Location = new System.Drawing.Point(299, 332);
			this.btn_cal.MouseBack = global::LorlaLix.Properties.Resources.Btn_Gray_Hover;
			this.btn_cal.Name = "btn_cal";
			this.btn_cal.NormlBack = global::LorlaLix.Properties.Resources.Btn_Gray_Normal;
			this.btn_cal.Radius = 6;
			this.btn_cal.Size = new System.Drawing.Size(48, 24);
			this.btn_cal.TabIndex = 15;
			this.btn_cal.Text = "取消";
			this.btn_cal.UseVisualStyleBackColor = false;
			// 
			// mainPanel
			// 
			this.mainPanel.BackColor = System.Drawing.Color.White;
			this.mainPanel.Controls.Add(this.grpEncoding);
			this.mainPanel.Controls.Add(this.lblBookTitle);
			this.mainPanel.Controls.Add(this.progressBar);
			this.mainPanel.Controls.Add(this.progressIndicator);
			this.mainPanel.Controls.Add(this.grpChapters);
			this.mainPanel.Controls.Add(this.grpType);
			this.mainPanel.Controls.Add(this.btn_cal);
			this.mainPanel.Controls.Add(this.btn_OK);
			this.mainPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.DownBack = null;
			this.mainPanel.Location = new System.Drawing.Point(1, 31);
			this.mainPanel.MouseBack = null;
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.NormlBack = null;
			this.mainPanel.Size = new System.Drawing.Size(359, 368);
			this.mainPanel.TabIndex = 0;
			// 
			// grpEncoding
			// 
			this.grpEncoding.BackColor = System.Drawing.Color.Transparent;
			this.grpEncoding.BorderColor = System.Drawing.Color.Gainsboro;
			this.grpEncoding.Controls.Add(this.rdoUtf8);
			this.grpEncoding.Controls.Add(this.rdoUnicode);
			this.grpEncoding.Controls.Add(this.rdoGb2312);
			this.grpEncoding.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpEncoding.Location = new System.Drawing.Point(12, 267);
			this.grpEncoding.Name = "grpEncoding";
			this.grpEncoding.RectBackColor = System.Drawing.Color.White;
			this.grpEncoding.RoundStyle = CCWin.SkinClass.RoundStyle.None;
			this.grpEncoding.Size = new System.Drawing.Size(336, 58);
			this.grpEncoding.TabIndex = 27;
			this.grpEncoding.TabStop = false;
			this.grpEncoding.Text = "编码";
			this.grpEncoding.TitleBorderColor = System.Drawing.Color.Transparent;
			this.grpEncoding.TitleRectBackColor = System.Drawing.Color.White;
			this.grpEncoding.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
			// 
			// rdoUtf8
			// 
			this.rdoUtf8.AutoSize = true;
			this.rdoUtf8.BackColor = System.Drawing.Color.Transparent;
			this.rdoUtf8.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoUtf8.DownBack = null;
			this.rdoUtf8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoUtf8.IsEnabledDraw = false;
			this.rdoUtf8.LightEffect = false;
			this.rdoUtf8.Location = new System.Drawing.Point(238, 26);
			this.rdoUtf8.MouseBack = null;
			this.rdoUtf8.Name = "rdoUtf8";
			this.rdoUtf8.NormlBack = null;
			this.rdoUtf8.SelectedDownBack = null;
			this.rdoUtf8.SelectedMouseBack = null;
			this.rdoUtf8.SelectedNormlBack = null;
			this.rdoUtf8.Size = new System.Drawing.Size(55, 21);
			this.rdoUtf8.TabIndex = 4;
			this.rdoUtf8.Text = "UTF8";
			this.rdoUtf8.UseVisualStyleBackColor = false;
			// 
			// rdoUnicode
			// 
			this.rdoUnicode.AutoSize = true;
			this.rdoUnicode.BackColor = System.Drawing.Color.Transparent;
			this.rdoUnicode.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoUnicode.DownBack = null;
			this.rdoUnicode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoUnicode.IsEnabledDraw = false;
			this.rdoUnicode.LightEffect = false;
			this.rdoUnicode.Location = new System.Drawing.Point(140, 26);
			this.rdoUnicode.MouseBack = null;
			this.rdoUnicode.Name = "rdoUnicode";
			this.rdoUnicode.NormlBack = null;
			this.rdoUnicode.SelectedDownBack = null;
			this.rdoUnicode.SelectedMouseBack = null;
			this.rdoUnicode.SelectedNormlBack = null;
			this.rdoUnicode.Size = new System.Drawing.Size(74, 21);
			this.rdoUnicode.TabIndex = 2;
			this.rdoUnicode.Text = "Unicode";
			this.rdoUnicode.UseVisualStyleBackColor = false;
			// 
			// rdoGb2312
			// 
			this.rdoGb2312.AutoSize = true;
			this.rdoGb2312.BackColor = System.Drawing.Color.Transparent;
			this.rdoGb2312.Checked = true;
			this.rdoGb2312.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoGb2312.DownBack = null;
			this.rdoGb2312.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoGb2312.LightEffect = false;
			this.rdoGb2312.LightEffectWidth = 2;
			this.rdoGb2312.Location = new System.Drawing.Point(13, 26);
			this.rdoGb2312.MouseBack = null;
			this.rdoGb2312.Name = "rdoGb2312";
			this.rdoGb2312.NormlBack = null;
			this.rdoGb2312.SelectedDownBack = null;
			this.rdoGb2312.SelectedMouseBack = null;
			this.rdoGb2312.SelectedNormlBack = null;
			this.rdoGb2312.Size = new System.Drawing.Size(103, 21);
			this.rdoGb2312.TabIndex = 1;
			this.rdoGb2312.TabStop = true;
			this.rdoGb2312.Text = "GB2312";
			this.rdoGb2312.UseVisualStyleBackColor = false;
			// 
			// lblBookTitle
			// 
			this.lblBookTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.lblBookTitle.AutoSize = true;
			this.lblBookTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblBookTitle.BorderColor = System.Drawing.Color.White;
			this.lblBookTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblBookTitle.Location = new System.Drawing.Point(8, 14);
			this.lblBookTitle.Name = "lblBookTitle";
			this.lblBookTitle.Size = new System.Drawing.Size(0, 17);
			this.lblBookTitle.TabIndex = 33;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressBar.Back = null;
			this.progressBar.BackColor = System.Drawing.Color.Transparent;
			this.progressBar.BarBack = null;
			this.progressBar.BarGlass = false;
			this.progressBar.BarRadius = 1;
			this.progressBar.BarRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.progressBar.Border = System.Drawing.Color.Silver;
			this.progressBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.progressBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(60)))), ((int)(((byte)(121)))));
			this.progressBar.FormatString = "进度：{0}%";
			this.progressBar.Glass = false;
			this.progressBar.Location = new System.Drawing.Point(12, 338);
			this.progressBar.Name = "progressBar";
			this.progressBar.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.progressBar.Size = new System.Drawing.Size(100, 18);
			this.progressBar.TabIndex = 32;
			this.progressBar.TrackBack = System.Drawing.Color.White;
			this.progressBar.Visible = false;
			// 
			// progressIndicator
			// 
			this.progressIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.progressIndicator.AnimationSpeed = 70;
			this.progressIndicator.AutoStart = true;
			this.progressIndicator.BackColor = System.Drawing.Color.Transparent;
			this.progressIndicator.CircleColor = System.Drawing.Color.RoyalBlue;
			this.progressIndicator.CircleSize = 0.8F;
			this.progressIndicator.ForeColor = System.Drawing.Color.Silver;
			this.progressIndicator.Location = new System.Drawing.Point(323, 332);
			this.progressIndicator.Name = "progressIndicator";
			this.progressIndicator.NumberOfCircles = 10;
			this.progressIndicator.NumberOfVisibleCircles = 10;
			this.progressIndicator.Percentage = 0F;
			this.progressIndicator.Size = new System.Drawing.Size(24, 24);
			this.progressIndicator.TabIndex = 31;
			this.progressIndicator.Text = "progressIndicator1";
			this.progressIndicator.Visible = false;
			// 
			// grpChapters
			// 
			this.grpChapters.BackColor = System.Drawing.Color.Transparent;
			this.grpChapters.BorderColor = System.Drawing.Color.Gainsboro;
			this.grpChapters.Controls.Add(this.rdoUnfiltered);
			this.grpChapters.Controls.Add(this.rdoFiltered);
			this.grpChapters.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpChapters.Location = new System.Drawing.Point(12, 44);
			this.grpChapters.Name = "grpChapters";
			this.grpChapters.RectBackColor = System.Drawing.Color.White;
			this.grpChapters.RoundStyle = CCWin.SkinClass.RoundStyle.None;
			this.grpChapters.Size = new System.Drawing.Size(336, 58);
			this.grpChapters.TabIndex = 26;
			this.grpChapters.TabStop = false;
			this.grpChapters.Text = "目录";
			this.grpChapters.TitleBorderColor = System.Drawing.Color.Transparent;
			this.grpChapters.TitleRectBackColor = System.Drawing.Color.White;
			this.grpChapters.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
			// 
			// rdoUnfiltered
			// 
			this.rdoUnfiltered.AutoSize = true;
			this.rdoUnfiltered.BackColor = System.Drawing.Color.Transparent;
			this.rdoUnfiltered.Checked = true;
			this.rdoUnfiltered.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoUnfiltered.DownBack = null;
			this.rdoUnfiltered.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoUnfiltered.IsEnabledDraw = false;
			this.rdoUnfiltered.LightEffect = false;
			this.rdoUnfiltered.Location = new System.Drawing.Point(136, 26);
			this.rdoUnfiltered.MouseBack = null;
			this.rdoUnfiltered.Name = "rdoUnfiltered";
			this.rdoUnfiltered.NormlBack = null;
			this.rdoUnfiltered.SelectedDownBack = null;
			this.rdoUnfiltered.SelectedMouseBack = null;
			this.rdoUnfiltered.SelectedNormlBack = null;
			this.rdoUnfiltered.Size = new System.Drawing.Size(74, 21);
			this.rdoUnfiltered.TabIndex = 2;
			this.rdoUnfiltered.TabStop = true;
			this.rdoUnfiltered.Text = "未筛选";
			this.rdoUnfiltered.UseVisualStyleBackColor = false;
			// 
			// rdoFiltered
			// 
			this.rdoFiltered.AutoSize = true;
			this.rdoFiltered.BackColor = System.Drawing.Color.Transparent;
			this.rdoFiltered.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoFiltered.DownBack = null;
			this.rdoFiltered.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoFiltered.LightEffect = false;
			this.rdoFiltered.LightEffectWidth = 2;
			this.rdoFiltered.Location = new System.Drawing.Point(13, 26);
			this.rdoFiltered.MouseBack = null;
			this.rdoFiltered.Name = "rdoFiltered";
			this.rdoFiltered.NormlBack = null;
			this.rdoFiltered.SelectedDownBack = null;
			this.rdoFiltered.SelectedMouseBack = null;
			this.rdoFiltered.SelectedNormlBack = null;
			this.rdoFiltered.Size = new System.Drawing.Size(74, 21);
			this.rdoFiltered.TabIndex = 1;
			this.rdoFiltered.Text = "已筛选";
			this.rdoFiltered.UseVisualStyleBackColor = false;
			// 
			// grpType
			// 
			this.grpType.BackColor = System.Drawing.Color.Transparent;
			this.grpType.BorderColor = System.Drawing.Color.Gainsboro;
			this.grpType.Controls.Add(this.skinButton1);
			this.grpType.Controls.Add(this.txtPath);
			this.grpType.Controls.Add(this.lblTargetPath);
			this.grpType.Controls.Add(this.rdoByChapter);
			this.grpType.Controls.Add(this.rdoAllInOne);
			this.grpType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpType.Location = new System.Drawing.Point(12, 116);
			this.grpType.Name = "grpType";
			this.grpType.RectBackColor = System.Drawing.Color.White;
			this.grpType.RoundStyle = CCWin.SkinClass.RoundStyle.None;
			this.grpType.Size = new System.Drawing.Size(336, 137);
			this.grpType.TabIndex = 19;
			this.grpType.TabStop = false;
			this.grpType.Text = "类型";
			this.grpType.TitleBorderColor = System.Drawing.Color.Transparent;
			this.grpType.TitleRectBackColor = System.Drawing.Color.White;
			this.grpType.TitleRoundStyle = CCWin.SkinClass.RoundStyle.None;
			// 
			// skinButton1
			// 
			this.skinButton1.BackColor = System.Drawing.Color.Transparent;
			this.skinButton1.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.skinButton1.DownBack = global::LorlaLix.Properties.Resources.Btn_Gray_Press;
			this.skinButton1.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.skinButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(94)))), ((int)(((byte)(118)))));
			this.skinButton1.Location = new System.Drawing.Point(274, 105);
			this.skinButton1.MouseBack = global::LorlaLix.Properties.Resources.Btn_Gray_Hover;
			this.skinButton1.Name = "skinButton1";
			this.skinButton1.NormlBack = global::LorlaLix.Properties.Resources.Btn_Gray_Normal;
			this.skinButton1.Radius = 6;
			this.skinButton1.Size = new System.Drawing.Size(48, 24);
			this.skinButton1.TabIndex = 31;
			this.skinButton1.Text = "选择";
			this.skinButton1.UseVisualStyleBackColor = false;
			this.skinButton1.Click += new System.EventHandler(this.skinButton1_Click);
			// 
			// txtPath
			// 
			this.txtPath.Enabled = false;
			this.txtPath.Location = new System.Drawing.Point(9, 107);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(259, 21);
			this.txtPath.TabIndex = 30;
			this.txtPath.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.txtPath.WaterText = "";
			// 
			// lblTargetPath
			// 
			this.lblTargetPath.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.lblTargetPath.AutoSize = true;
			this.lblTargetPath.BackColor = System.Drawing.Color.Transparent;
			this.lblTargetPath.BorderColor = System.Drawing.Color.White;
			this.lblTargetPath.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTargetPath.Location = new System.Drawing.Point(6, 84);
			this.lblTargetPath.Name = "lblTargetPath";
			this.lblTargetPath.Size = new System.Drawing.Size(56, 17);
			this.lblTargetPath.TabIndex = 29;
			this.lblTargetPath.Text = "目标路径";
			// 
			// rdoByChapter
			// 
			this.rdoByChapter.AutoSize = true;
			this.rdoByChapter.BackColor = System.Drawing.Color.Transparent;
			this.rdoByChapter.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoByChapter.DownBack = null;
			this.rdoByChapter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoByChapter.IsEnabledDraw = false;
			this.rdoByChapter.LightEffect = false;
			this.rdoByChapter.LightEffectWidth = 2;
			this.rdoByChapter.Location = new System.Drawing.Point(9, 50);
			this.rdoByChapter.MouseBack = null;
			this.rdoByChapter.Name = "rdoByChapter";
			this.rdoByChapter.NormlBack = null;
			this.rdoByChapter.SelectedDownBack = null;
			this.rdoByChapter.SelectedMouseBack = null;
			this.rdoByChapter.SelectedNormlBack = null;
			this.rdoByChapter.Size = new System.Drawing.Size(163, 21);
			this.rdoByChapter.TabIndex = 3;
			this.rdoByChapter.Text = "分章节导出(兼容性强)";
			this.rdoByChapter.UseVisualStyleBackColor = false;
			// 
			// rdoAllInOne
			// 
			this.rdoAllInOne.AutoSize = true;
			this.rdoAllInOne.BackColor = System.Drawing.Color.Transparent;
			this.rdoAllInOne.Checked = true;
			this.rdoAllInOne.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.rdoAllInOne.DownBack = null;
			this.rdoAllInOne.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.rdoAllInOne.LightEffect = false;
			this.rdoAllInOne.LightEffectWidth = 2;
			this.rdoAllInOne.Location = new System.Drawing.Point(9, 23);
			this.rdoAllInOne.MouseBack = null;
			this.rdoAllInOne.Name = "rdoAllInOne";
			this.rdoAllInOne.NormlBack = null;
			this.rdoAllInOne.SelectedDownBack = null;
			this.rdoAllInOne.SelectedMouseBack = null;
			this.rdoAllInOne.SelectedNormlBack = null;
			this.rdoAllInOne.Size = new System.Drawing.Size(151, 21);
			this.rdoAllInOne.TabIndex = 2;
			this.rdoAllInOne.TabStop = true;
			this.rdoAllInOne.Text = "整书打包(兼容性差)";
			this.rdoAllInOne.UseVisualStyleBackColor = false;
			// 
			// ExportFile
			// 
			this.AcceptButton = this.btn_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(145)))), ((int)(((byte)(223)))));
			this.CancelButton = this.btn_cal;
			this.CaptionFont = new System.Drawing.Font("宋体", 9F);
			this.CaptionHeight = 30;
			this.ClientSize = new System.Drawing.Size(361, 400);
			this.CloseDownBack = global::LorlaLix.Properties.Resources.Btn_Close_3;
			this.CloseMouseBack = global::LorlaLix.Properties.Resources.Btn_Close_2;
			this.CloseNormlBack = global::LorlaLix.Properties.Resources.Btn_Close_1;
			this.ControlBoxOffset = new System.Drawing.Point(8, 8);
			this.Controls.Add(this.mainPanel);
			this.EffectCaption = CCWin.TitleType.EffectTitle;
			this.EffectWidth = 1;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportFile";
			this.Padding = new System.Windows.Forms.Padding(-3);
			this.Shadow = true;
			this.ShadowWidth = 5;
			this.ShowInTaskbar = false;
			this.Text = "导出";
			this.TitleOffset = new System.Drawing.Point(0, -1);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportFile_FormClosing);
			this.Load += new System.EventHandler(this.ExportFile_Load);
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.grpEncoding.ResumeLayout(false);
			this.grpEncoding.PerformLayout();
			this.grpChapters.ResumeLayout(false);
			this.grpChapters.PerformLayout();
			this.grpType.ResumeLayout(false);
			this.grpType.PerformLayout();
			this.ResumeLayout(false);

		}

		internal System.Collections.Generic.List<string> outputLines;
		public YouData.Book book;
		private string exportPath;
		private Amib.Threading.IWorkItemsGroup workGroup;
		int totalCount = 0;
		int doneCount = 0;
		bool isClosing = false;
		 
		#region 组件
		private CCWin.SkinControl.SkinPanel mainPanel;
		public CCWin.SkinControl.SkinButton btn_cal;
		public CCWin.SkinControl.SkinButton btn_OK;
        private CCWin.SkinControl.SkinGroupBox grpChapters;
        private CCWin.SkinControl.SkinRadioButton rdoUnfiltered;
        private CCWin.SkinControl.SkinRadioButton rdoFiltered;
        private CCWin.SkinControl.SkinGroupBox grpType;
        private CCWin.SkinControl.SkinLabel lblTargetPath;
        private CCWin.SkinControl.SkinRadioButton rdoByChapter;
        private CCWin.SkinControl.SkinRadioButton rdoAllInOne;
        private CCWin.SkinControl.SkinWaterTextBox txtPath;
        public CCWin.SkinControl.SkinButton skinButton1;
        private CCWin.SkinControl.ProgressIndicator progressIndicator;
        private CCWin.SkinControl.SkinProgressBar progressBar;
        private CCWin.SkinControl.SkinLabel lblBookTitle;
        private CCWin.SkinControl.SkinGroupBox grpEncoding;
        private CCWin.SkinControl.SkinRadioButton rdoUnicode;
        private CCWin.SkinControl.SkinRadioButton rdoGb2312;
        private CCWin.SkinControl.SkinRadioButton rdoUtf8;
		#endregion
	}
}
