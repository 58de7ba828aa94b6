/*
 * Lets the user choose an archive folder, indexes the data files in it, and starts a backtest over
 * them. Changing the folder text scans two folder levels and builds a map from pair key to sorted
 * file timestamps, which is stored with the folder path in static FrmBoard fields. Starting a run
 * sets the start time and working flag on FrmBoard, resets every enabled rule, clears profit
 * totals, and launches a background loop that shows BaseProcess.DateTimeNow once a second. The
 * shown code only ever sets Working to true, so a started run keeps the buttons disabled and the
 * loop running for the form's life.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ControlLibs;
using ControlLibs.ButtonEx;
using ControlLibs.DateTimePickerEx;
using ControlLibs.GroupBoxEx;
using ControlLibs.LabelEx;
using ControlLibs.TextBoxEx;
using DataProcess;
using Entity;
using FuncUtility;

namespace IxriVex
{
	public class FrmRuleBackTest : BaseForm
	{
		public FrmRuleBackTest()
		{
			this.InitializeComponent();
		}

		private void FrmRuleBackTest_Load(object sender, EventArgs e)
		{
		}

		private void btnSelectFolder_Click(object sender, EventArgs e)
		{
			if (this.fbdData.ShowDialog() == DialogResult.OK)
			{
				this.txtArchiveFolder.Text = this.fbdData.SelectedPath;
			}
		}

		private void txtArchiveFolder_TextChanged(object sender, EventArgs e)
		{
			// The box is read-only and filled only from the folder dialog, so an empty value means
			// no folder has been chosen yet and no scan is done.
			if (this.txtArchiveFolder.Text != "")
			{
				// Only the second folder level holds data: each top folder names one side of the
				// pair and each of its subfolders the other, and files sit inside those
				// subfolders.
				string[] coinFolders = Directory.GetDirectories(this.txtArchiveFolder.Text);
				Dictionary<string, ArrayList> index = new Dictionary<string, ArrayList>();
				string symbols = "";
				for (int i = 0; i < coinFolders.Length; i++)
				{
					string coinFolder = coinFolders[i];
					string[] quoteFolders = Directory.GetDirectories(coinFolder);
					string symbol = new DirectoryInfo(coinFolder).Name.ToLower();
					// A top folder with no subfolders adds nothing to the index, even if it holds
					// files directly.
					if (quoteFolders.Length != 0)
					{
						for (int j = 0; j < quoteFolders.Length; j++)
						{
							string name = new DirectoryInfo(quoteFolders[j]).Name;
							// Keys join the folder and subfolder names in lower case, e.g. folders
							// BTC\USDT give "btc_usdt".
							string key = symbol + "_" + name.ToLower();
							string[] files = Directory.GetFiles(quoteFolders[j]);
							ArrayList times = new ArrayList();
							for (int k = 0; k < files.Length; k++)
							{
								FileInfo fileInfo = new FileInfo(files[k]);
								// Each file name minus ".dat" is read as a long, and sorting puts
								// the times in ascending order.
								times.Add(Utils.GetLong(fileInfo.Name.ToLower().Replace(".dat", "")));
							}
							times.Sort();
							// If two folders give the same lower-cased key, only the first is
							// kept, so txtSymbols lists each key once, each followed by a comma.
							if (!index.ContainsKey(key))
							{
								index.Add(key, times);
								symbols = symbols + key + ",";
							}
						}
					}
				}
				// The index is published only after the whole scan, and it replaces any earlier
				// one.
				FrmBoard.BackTestDataFolder = this.txtArchiveFolder.Text;
				FrmBoard.BackTestDataIndex = index;
				this.txtSymbols.Text = symbols;
			}
		}

		private void btnTestStart_Click(object sender, EventArgs e)
		{
			if (this.txtArchiveFolder.Text == "")
			{
				// Without a folder the index was never built, so the run stops here with a
				// message.
				BaseProcess.Msg("请选择数据目录");
				return;
			}
			// This guard stops a second click from resetting the rules again and starting a second
			// status thread.
			if (this.Working)
			{
				return;
			}
			this.Working = true;
			// The picker shows local time, so it is converted to UTC before the Unix timestamp is
			// taken. It is set before BackTestWorking, so no data call runs on the last run's.
			FrmBoard.BackTestStartTime = Utils.Unix_TimeStamp(this.dtpStartTime.Value.ToUniversalTime());
			FrmBoard.BackTestWorking = true;
			// Every rule from GetEnableList is reset to zero and given the same fixed pull stop
			// time before totals are cleared, so each run starts from an equal state.
			CoinsRule coinsRule = new CoinsRule();
			CoinsRuleInfo[] enableList = coinsRule.GetEnableList();
			for (int i = 0; i < enableList.Length; i++)
			{
				coinsRule.Reset(enableList[i].ID, 0);
				coinsRule.SetPullStopTime(enableList[i].ID, Utils.From_UnixTime(946656000L));
			}
			coinsRule.ClearProfitTotal();
			// The button text warns not to close the window while the run is going, and both
			// buttons stay disabled so neither the folder nor the run can change.
			this.btnTestStart.Text = "回测中...勿关闭本窗口";
			this.btnTestStart.Enabled = false;
			this.btnSelectFolder.Enabled = false;
			new Thread(new ThreadStart(this.WorkStatusThread))
			{
				// As a background thread, it does not keep the process alive after the form
				// closes.
				IsBackground = true
			}.Start();
		}

		private void WorkStatusThread()
		{
			while (this.Working)
			{
				// The label shows BaseProcess.DateTimeNow, which the prefix presents as the time
				// of the data being replayed.
				this.UpdateReport("当前数据:" + BaseProcess.DateTimeNow.ToString());
				Thread.Sleep(1000);
			}
		}

		private void UpdateReport(string str)
		{
			// Invoke waits until the label is set on the UI thread, so the status loop is paced by
			// the UI. Errors are swallowed, as after the form is closed, while the loop goes on.
			try
			{
			if (base.InvokeRequired)
			{
				FrmRuleBackTest.UpdateReportCallBack d = new FrmRuleBackTest.UpdateReportCallBack(this.UpdateReport);
				base.Invoke(d, new object[]
				{
					str
				});
				return;
			}
			this.lblReport.Text = str;
			}
			catch { }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmRuleBackTest));
			this.groupBoxEx1 = new GroupBoxEx();
			this.txtSymbols = new TextBoxEx();
			this.btnSelectFolder = new ButtonEx();
			this.txtArchiveFolder = new TextBoxEx();
			this.labelEx1 = new LabelEx();
			this.btnTestStart = new ButtonEx();
			this.lblReport = new LabelEx();
			this.labelEx2 = new LabelEx();
			this.fbdData = new FolderBrowserDialog();
			this.dtpStartTime = new DateTimePickerEx();
			this.labelEx3 = new LabelEx();
			this.groupBoxEx1.SuspendLayout();
			base.SuspendLayout();
			this.groupBoxEx1.Controls.Add(this.txtSymbols);
			this.groupBoxEx1.Location = new Point(28, 136);
			this.groupBoxEx1.Name = "groupBoxEx1";
			this.groupBoxEx1.Size = new Size(879, 159);
			this.groupBoxEx1.TabIndex = 11;
			this.groupBoxEx1.TabStop = false;
			this.groupBoxEx1.Text = "测试交易对";
			this.txtSymbols.Dock = DockStyle.Fill;
			this.txtSymbols.Location = new Point(3, 27);
			this.txtSymbols.Multiline = true;
			this.txtSymbols.Name = "txtSymbols";
			this.txtSymbols.ReadOnly = true;
			this.txtSymbols.ScrollBars = ScrollBars.Both;
			this.txtSymbols.Size = new Size(873, 129);
			this.txtSymbols.TabIndex = 0;
			this.btnSelectFolder.Location = new Point(771, 19);
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new Size(136, 42);
			this.btnSelectFolder.TabIndex = 10;
			this.btnSelectFolder.Text = "浏览...";
			this.btnSelectFolder.UseVisualStyleBackColor = true;
			this.btnSelectFolder.Click += this.btnSelectFolder_Click;
			this.txtArchiveFolder.Location = new Point(149, 24);
			this.txtArchiveFolder.Name = "txtArchiveFolder";
			this.txtArchiveFolder.ReadOnly = true;
			this.txtArchiveFolder.Size = new Size(617, 31);
			this.txtArchiveFolder.TabIndex = 9;
			this.txtArchiveFolder.TextChanged += this.txtArchiveFolder_TextChanged;
			this.labelEx1.AutoSize = true;
			this.labelEx1.Location = new Point(24, 30);
			this.labelEx1.Name = "labelEx1";
			this.labelEx1.Size = new Size(115, 21);
			this.labelEx1.TabIndex = 8;
			this.labelEx1.Text = "数据目录：";
			this.btnTestStart.Location = new Point(626, 340);
			this.btnTestStart.Name = "btnTestStart";
			this.btnTestStart.Size = new Size(281, 46);
			this.btnTestStart.TabIndex = 14;
			this.btnTestStart.Text = "开始回测...";
			this.btnTestStart.UseVisualStyleBackColor = true;
			this.btnTestStart.Click += this.btnTestStart_Click;
			this.lblReport.AutoSize = true;
			this.lblReport.Location = new Point(107, 314);
			this.lblReport.Name = "lblReport";
			this.lblReport.Size = new Size(106, 21);
			this.lblReport.TabIndex = 13;
			this.lblReport.Text = "未开始...";
			this.labelEx2.AutoSize = true;
			this.labelEx2.Location = new Point(36, 314);
			this.labelEx2.Name = "labelEx2";
			this.labelEx2.Size = new Size(73, 21);
			this.labelEx2.TabIndex = 12;
			this.labelEx2.Text = "状态：";
			this.dtpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dtpStartTime.Format = DateTimePickerFormat.Custom;
			this.dtpStartTime.Location = new Point(149, 74);
			this.dtpStartTime.Name = "dtpStartTime";
			this.dtpStartTime.Size = new Size(273, 31);
			this.dtpStartTime.TabIndex = 16;
			this.dtpStartTime.Value = new DateTime(2019, 10, 8, 11, 23, 50, 740);
			this.dtpStartTime.ValueType = "normal";
			this.labelEx3.AutoSize = true;
			this.labelEx3.Location = new Point(25, 79);
			this.labelEx3.Name = "labelEx3";
			this.labelEx3.Size = new Size(115, 21);
			this.labelEx3.TabIndex = 15;
			this.labelEx3.Text = "开始时间：";
			base.AutoScaleDimensions = new SizeF(11f, 21f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(938, 400);
			base.Controls.Add(this.dtpStartTime);
			base.Controls.Add(this.labelEx3);
			base.Controls.Add(this.groupBoxEx1);
			base.Controls.Add(this.btnSelectFolder);
			base.Controls.Add(this.txtArchiveFolder);
			base.Controls.Add(this.labelEx1);
			base.Controls.Add(this.btnTestStart);
			base.Controls.Add(this.lblReport);
			base.Controls.Add(this.labelEx2);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmRuleBackTest";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "高频现货回测";
			base.Load += this.FrmRuleBackTest_Load;
			this.groupBoxEx1.ResumeLayout(false);
			this.groupBoxEx1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Set by the start click and read by the status thread; it stops a second start and keeps
		/// the status loop running.
		/// </summary>
		private bool Working;

		private IContainer components;

		private GroupBoxEx groupBoxEx1;

		private TextBoxEx txtSymbols;

		private ButtonEx btnSelectFolder;

		private TextBoxEx txtArchiveFolder;

		private LabelEx labelEx1;

		private ButtonEx btnTestStart;

		private LabelEx lblReport;

		private LabelEx labelEx2;

		private FolderBrowserDialog fbdData;

		private DateTimePickerEx dtpStartTime;

		private LabelEx labelEx3;

		/// <summary>
		/// Lets UpdateReport re-invoke itself on the UI thread when called from the status thread.
		/// </summary>
		private delegate void UpdateReportCallBack(string str);
	}
}
