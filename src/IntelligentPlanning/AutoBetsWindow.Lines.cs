/*
 * Loads, edits and ranks the server lines of each platform, and sets up the virtual grids that
 * show lines, execution history and plans. ReloadLoginData reads the encrypted line file, or
 * downloads it when the file is missing or will not decrypt, and parses it into LineByName. It
 * then fills the platform and lottery combo boxes and calls ApplyCurrentPt, which rebuilds
 * AppState.CurrentPT and starts one background timing thread per line. The add and delete handlers
 * change both LineByName and CurrentPT.LineList, then rewrite the encrypted file and newlines.txt.
 * The grids run in virtual mode, so their CellValueNeeded handlers read the shared AppState and
 * AppStatus lists by row index after each row-count reset.
 */
using static IntelligentPlanning.ConfigurationStatus;
using IntelligentPlanning.CustomControls;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using Timer = System.Windows.Forms.Timer;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Rebuilds the platform and lottery selection. With an empty ptName, the platform combo
		/// box is refilled, and the choice goes from the startup name, to the saved registry value,
		/// to the first item. With any other ptName the combo box is left alone, and only its
		/// current text is used.
		/// </summary>
		private void ReloadLoginData(string ptName = "")
		{
			string text = AppState.GetPTLineFilePath();
			string lineText;
			if (File.Exists(text))
			{
				lineText = HelperUtils.ReadFileText(text);
				// An empty decryption result marks the cached file as unusable, so it is deleted
				// and downloaded again. The download is written to disk as received and then
				// decrypted, so the server text and the file use the same encrypted form.
				lineText = HelperUtils.Decrypt(lineText, AppInfo.PtKey);
				if (string.IsNullOrEmpty(lineText))
				{
					File.Delete(text);
					lineText = HttpHelper.GetWebData(AppState.GetPTLineUrl(""), "");
					HelperUtils.WriteFileText(text, lineText);
					lineText = HelperUtils.Decrypt(lineText, AppInfo.PtKey);
				}
			}
			else
			{
				lineText = HttpHelper.GetWebData(AppState.GetPTLineUrl(""), "");
				HelperUtils.WriteFileText(text, lineText);
				lineText = HelperUtils.Decrypt(lineText, AppInfo.PtKey);
			}
			// ParsePTLines refills LineByName through the ref argument and returns the names used
			// for the combo box.
			List<string> ptNames = HelperUtils.ParsePTLines(ref LineByName, lineText);
			// CurrentPTName still holds the previously selected platform here, so its settings are
			// saved before the selection changes.
			if (CurrentPTName != "")
			{
				SavePTInfoByReg();
			}
			if (ptName == "")
			{
				// Login counts are fetched only while PTLoginCounts is empty, so the hide filter
				// runs once per fetch. A name with no count is given 0. For example, with
				// HidePTLoginCount 5 and counts {A:10, B:3}, the lists A, B and C keep only A,
				// because C gets 0. The loop runs backwards so RemoveAt does not shift indices
				// that have not been visited yet.
				if (AppState.AccountData.Configuration.PTLoginCountSort)
				{
					if (AppState.PTLoginCounts.Count == 0)
					{
						AppState.PTLoginCounts = FollowPlanHelper.GetPTLoginCounts();
						for (int num = ptNames.Count - 1; num >= 0; num--)
						{
							string name = ptNames[num];
							if (!AppState.PTLoginCounts.ContainsKey(name))
							{
								AppState.PTLoginCounts[name] = 0;
							}
							if (AppState.PTLoginCounts[name] <= AppState.AccountData.Configuration.HidePTLoginCount)
							{
								ptNames.RemoveAt(num);
							}
						}
					}
					SortLoginPtsByCount(ptNames);
				}
				HelperUtils.FillCombo(Cbb_LoginPT, ptNames);
				ptName = HelperUtils.ReadRegValue(ConfigFilePath, "PTNameValue", "");
				// A platform name given at start overrides the saved platform once, then is cleared so later
				// reloads use the saved value.
				if (StartupPTName != "")
				{
					ptName = StartupPTName;
					StartupPTName = "";
				}
				// The first combo item is used when no name was saved, or when the saved name is
				// no longer offered, for example because the count filter hid it.
				if (ptName == "" || !ptNames.Contains(ptName))
				{
					ptName = Cbb_LoginPT?.Items[0]?.ToString();
				}
				HelperUtils.SelectComboText(Cbb_LoginPT, ptName);
				CurrentPTName = ptName;
			}
			else
			{
				// In this branch the ptName argument only selects the path. The platform actually
				// used is whatever the combo box shows.
				CurrentPTName = Cbb_LoginPT.Text;
			}
		    SetPTInfoByReg();
		    Cbb_Lottery.Items.Clear();
			List<string> openList = new List<string>(); 

			// openList stays empty when the configuration has no lottery list, which leaves both
			// the lottery combo box and the new ConfigurationStatus empty.
			if (AppState.AccountData.Configuration.LotteryList!=null && AppState.AccountData.Configuration.LotteryList.Count>0)
			{
				openList = HelperUtils.CloneList(AppState.AccountData.Configuration.LotteryList);
			}

			// The JSON round trip gives a separate copy. Each combo item is the text before the
			// first ',' or ';', so "X,1;2" is shown as "X".
			List<string> list = JsonConvert.DeserializeObject<List<string>>(JsonConvert.SerializeObject(openList));
			list.ForEach(delegate(string _)
			{
				Cbb_Lottery.Items.Add(_.Split(new char[2] { ',', ';' })[0]);
			});
			// ApplyCurrentPt must run before the lines below, because they all read the
			// AppState.CurrentPT it creates.
			ApplyCurrentPt();
			// When an ID is stored for this PTID, it is shown read-only with the hint label.
			// Otherwise the field is editable.
			if (AppState.AccountData.Dictionary_0.ContainsKey(AppState.CurrentPT.PTID))
			{
				string storedID = AppState.AccountData.Dictionary_0[AppState.CurrentPT.PTID];
				Txt_ID.Text = storedID;
				Txt_ID.ReadOnly = true;
				Lbl_IDHint.Visible = true;
			}
			else
			{
				Txt_ID.ReadOnly = false;
				Lbl_IDHint.Visible = false;
			}
			// For SundPT the password field is relabelled as a token field with an error-provider
			// hint, and the paste and clear checkboxes are shown. All other platforms reset the
			// label and hide the checkboxes.
			if (AppState.CurrentPT == AppState.SundPT)
			{
				PasswordLabel.Text = "挂机令牌：";
				string tokenHint = "先去平台申请挂机令牌，以后就可以直接使用挂机";
				HelperUtils.SetErrorHint(InputErrorProvider, PasswordLabel, tokenHint);
				Ckb_PWClear.Visible = (Ckb_PWPaste.Visible = true);
			}
			else
			{
				PasswordLabel.Text = "会员密码：";
				HelperUtils.SetErrorHint(InputErrorProvider, PasswordLabel, "");
				Ckb_PWClear.Visible = (Ckb_PWPaste.Visible = false);
			}
			Ckb_CombinaBets.Visible = AppState.CurrentPT.IsCombinaBets;
			if (AppState.AccountData.Configuration.SkipLotteryNameList.Count > 0)
			{
				foreach (string skiplottery in AppState.AccountData.Configuration.SkipLotteryNameList)
				{
					openList.Remove(skiplottery);
				}
			}
			// ConfigStatus and OpenLotteryList are built after the skip list is removed, so skipped
			// lotteries are left out; LoadLotteryOptions refills the combo box from OpenLotteryList.
			AppState.Config = new ConfigurationStatus(openList);
			OpenLotteryList = HelperUtils.CloneList(openList);
			if (AppState.AccountData.Configuration.LotteryLoginCountSort)
			{
				if (AppState.LotteryLoginCounts.Count == 0)
				{
					AppState.LotteryLoginCounts = FollowPlanHelper.GetLotteryLoginCounts(CurrentPTName);
				}
				// The dictionary gives descending weights by original position. With three
				// lotteries they are 3, 2 and 1, so the sort keeps the configured order except for
				// names found in XYLotteryNameList or CXGLMNameList.
				Dictionary<string, int> dictionary = new Dictionary<string, int>();
				for (int i = 0; i < OpenLotteryList.Count; i++)
				{
					dictionary[OpenLotteryList[i]] = OpenLotteryList.Count - i;
				}
				SortLotteriesByCount(OpenLotteryList, dictionary);
			}
			LoadLotteryOptions();
		}

		
		/// <summary>
		/// Writes LineByName back to the encrypted line file. Each entry is a header "ID Name",
		/// then its lines, then a blank separator, and the last separator is dropped. Every row
		/// ends with CRLF. For example, A(1) with u1 and u2 plus B(2) with u3 gives "1
		/// A\r\nu1\r\nu2\r\n\r\n2 B\r\nu3\r\n". With an empty LineByName it returns early, so the
		/// existing file is left unchanged.
		/// </summary>
		private void SavePTLines()
		{
			string text = AppState.GetPTLineFilePath();
			List<string> list = new List<string>();
			if (LineByName.Count == 0)
			{
				return;
			}
			foreach (string ptName in LineByName.Keys)
			{
				PTLine ptLine = LineByName[ptName];
				string header = ptLine.ID + " " + ptLine.Name;
				list.Add(header);
				foreach (string line in ptLine.LineList)
				{
					list.Add(line);
				}
				list.Add("");
			}
			if (list.Count > 0)
			{
				list.RemoveAt(list.Count - 1);
			}
			StringBuilder stringBuilder = new StringBuilder();
			foreach (string value in list)
			{
				stringBuilder.Append(value);
				stringBuilder.Append("\r\n");
			}
			string encryptedText = HelperUtils.Encrypt(stringBuilder.ToString(), AppInfo.PtKey);
			HelperUtils.WriteFileText(text, encryptedText);
		}

		
		private void Ckb_RrfreshPTLine_Click(object sender, EventArgs e)
		{
			RefreshPTLines(true);
		}

		
		/// <summary>
		/// Deleting the line file and newlines.txt forces ReloadLoginData to download fresh lines.
		/// Errors from the deletion are ignored. IsUIReady is held false during the reload and then
		/// restored. The lottery selection text is saved first so it can be reselected afterwards.
		/// </summary>
		private void RefreshPTLines(bool askUser)
		{
			if (!askUser || HelperUtils.ShowConfirm("是否要更新所有平台的线路？", true, MessageBoxIcon.Asterisk, ""))
			{
				bool wasLoading = IsUIReady;
				IsUIReady = false;
				string text = Cbb_Lottery.Text;
				string lineFilePath = AppState.GetPTLineFilePath();
				string newLinesPath = AppState.GetPTLineDirectory() + "\\newlines.txt";
				try
				{
					File.Delete(lineFilePath);
					File.Delete(newLinesPath);
					AppStatus.NewLines.Clear();
				}
				catch
				{
				}
				// A non-empty CurrentPTName keeps the current combo selection. An empty one makes
				// the reload run the full platform selection again.
				ReloadLoginData(CurrentPTName);
				HelperUtils.SelectComboText(Cbb_Lottery, text);
				ReloadLotterySettings();
				if (askUser)
				{
					HelperUtils.ShowMessage("平台线路更新成功！", true, MessageBoxIcon.Asterisk, "");
				}
				IsUIReady = wasLoading;
			}
		}

		
		private void Ckb_AddLine_Click(object sender, EventArgs e)
		{
			string text;
			while (true)
			{
				text = HelperUtils.ShowInput("请输入添加平台线路", "http://", "", false, "");
				if (text == "")
				{
					return;
				}
				Uri uri;
				if (!Uri.TryCreate(text, UriKind.Absolute, out uri))
				{
					HelperUtils.ShowMessage("线路【" + text + "】格式错误，请重新输入！", true, MessageBoxIcon.Asterisk, "");
					continue;
				}
				text = uri.GetLeftPart(UriPartial.Authority);
				if (!AppState.CurrentPT.LineList.Contains(text))
				{
					break;
				}
				HelperUtils.ShowMessage("线路【" + text + "】已存在，请重新输入！", true, MessageBoxIcon.Asterisk, "");
			}
			// The new line goes to the front of both the LineByName entry and the live list, so
			// the two stay in the same order. It is also recorded in NewLines, which is saved as
			// JSON through Invoke.
			string key = Cbb_LoginPT.Text;
			PTLine pTLine = LineByName[key];
			pTLine.LineList.Insert(0, text);
			AppStatus.NewLines.Add(text);
			Invoke((ThreadStart)delegate
			{
				HelperUtils.WriteFileText("PTLine/newlines.txt", JsonConvert.SerializeObject(AppStatus.NewLines));
			});
			AppState.CurrentPT.LineList.Insert(0, text);
			SetLineGridRowCount();
			SavePTLines();
		}

		
		private void Ckb_DeleteLine_Click(object sender, EventArgs e)
		{
			// The grid row index is used as an index into CurrentPT.LineList, which the grid
			// displays row for row. The line is then removed by value from both lists, and
			// NewLines is rewritten only if the line was user-added.
			int? lineSelectIndex = GetSelectedLineIndex();
			if (lineSelectIndex.HasValue && HelperUtils.ShowConfirm("是否要删除当前选中服务器？", true, MessageBoxIcon.Asterisk, ""))
			{
				string key = Cbb_LoginPT.Text;
				PTLine pTLine = LineByName[key];
				string text = AppState.CurrentPT.LineList.ElementAt(lineSelectIndex.GetValueOrDefault());
				pTLine.LineList.Remove(text);
				AppState.CurrentPT.LineList.Remove(text);
				SetLineGridRowCount();
				SavePTLines();
				if (AppStatus.NewLines.Contains(text))
				{
					AppStatus.NewLines.Remove(text);
					Invoke((ThreadStart)delegate
					{
						HelperUtils.WriteFileText("PTLine/newlines.txt", JsonConvert.SerializeObject(AppStatus.NewLines));
					});
				}
			}
		}

			private int? GetSelectedLineIndex()
			{
				// Returns null when no row is selected. Otherwise it returns the row index of the
				// first selected row.
				return (Egv_PTLineList.SelectedRows.Count == 0) ? default : new int?(Egv_PTLineList.SelectedRows[0].Cells[0].RowIndex);
			}

		
		private string GetSelectedLineText()
		{
			string result = "";
			if (Egv_PTLineList.SelectedRows.Count != 0)
			{
				result = Egv_PTLineList.SelectedRows[0].Cells[0].Value.ToString();
			}
			return result;
		}

		
		/// <summary>
		/// Clicking a line makes it the platform's LoginUrl. The repaint moves the in-use status to
		/// that row.
		/// </summary>
		private void Egv_PTLineList_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (GetSelectedLineText() != "")
			{
				AppState.CurrentPT.LoginUrl = AppState.CurrentPT.LineList[GetSelectedLineIndex().GetValueOrDefault()];
				RefreshLineGrid();
			}
		}

		
		/// <summary>
		/// Three read-only, unsortable columns. Because the grid is in virtual mode, cell text
		/// comes only from egv_ExecutionHistory_CellValueNeeded.
		/// </summary>
		private void InitExecutionHistoryGrid()
		{
			List<int> columnTypes = new List<int>
			{
				1,
				1,
				1
			};
			List<string> headerTexts = new List<string>
			{
				"类型",
				"讯息",
				"时间"
			};
			List<int> columnWidths = new List<int>
			{
				60,
				600,
				200
			};
			List<bool> readOnlyFlags = new List<bool>
			{
				true,
				true,
				true
			};
			List<bool> visibleFlags = new List<bool>
			{
				true,
				true,
				true
			};
			egv_ExecutionHistory.BuildColumns(columnTypes, headerTexts, columnWidths, readOnlyFlags, visibleFlags, null);
			egv_ExecutionHistory.MultiSelect = false;
			egv_ExecutionHistory.VirtualMode = true;
			HelperUtils.SetGridFontSize(egv_ExecutionHistory, 9);
			egv_ExecutionHistory.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			egv_ExecutionHistory.CellValueNeeded += egv_ExecutionHistory_CellValueNeeded;
			for (int i = 0; i < egv_ExecutionHistory.ColumnCount; i++)
			{
				egv_ExecutionHistory.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			egv_ExecutionHistory.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		}

		
		/// <summary>
		/// Two read-only, unsortable columns: server and status. Values come from
		/// Egv_PTLineList_CellValueNeeded.
		/// </summary>
		private void InitPTLineGrid()
		{
			List<int> list = new List<int>();
			list.Add(1);
			list.Add(1);
			List<int> columnTypes = list;
			List<string> list2 = new List<string>();
			list2.Add("服务器");
			list2.Add("状态");
			List<string> headerTexts = list2;
			List<int> list3 = new List<int>();
			list3.Add(10);
			list3.Add(60);
			List<int> columnWidths = list3;
			List<bool> list4 = new List<bool>();
			list4.Add(true);
			list4.Add(true);
			List<bool> readOnlyFlags = list4;
			List<bool> list5 = new List<bool>();
			list5.Add(true);
			list5.Add(true);
			List<bool> visibleFlags = list5;
			Egv_PTLineList.BuildColumns(columnTypes, headerTexts, columnWidths, readOnlyFlags, visibleFlags, null);
			Egv_PTLineList.MultiSelect = false;
			Egv_PTLineList.VirtualMode = true;
			HelperUtils.SetGridFontSize(Egv_PTLineList, 9);
			Egv_PTLineList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Egv_PTLineList.CellValueNeeded += Egv_PTLineList_CellValueNeeded;
			for (int index = 0; index < Egv_PTLineList.ColumnCount; index++)
			{
				Egv_PTLineList.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			Egv_PTLineList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		}

		
		/// <summary>
		/// Builds a new platform object from the selected LineByName entry and copies its ID and
		/// name. LineList is replaced with the entry's lines minus skipped URLs. SpeedLineDic is
		/// cleared so old timings do not count toward the all-measured check in MeasureLineSpeed.
		/// Any exception, such as a name missing from LineByName, is only written to the console.
		/// </summary>
		private void ApplyCurrentPt()
		{
			try
			{
				PTLine pTLine = LineByName[CurrentPTName];
				AppState.CurrentPT = PTBase.CreatePlatform(pTLine);
				AppState.CurrentPT.PTID = pTLine.ID;
				AppState.CurrentPT.PTName = pTLine.Name;
				AppState.CurrentPT.LineList.Clear();
				AppState.CurrentPT.SpeedLineDic.Clear();
				AppState.CurrentPT.LineList = PTBase.ExcludeSkipUrls(pTLine.LineList, AppState.CurrentPT);
				SetLineGridRowCount();
				StartSpeedTests();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		
		/// <summary>
		/// Does nothing unless line timing is enabled. Earlier threads are stopped first. Each URL
		/// gets one background thread, registered in SpeedThreadDic under the URL, so a repeated
		/// URL replaces the earlier entry.
		/// </summary>
		private void StartSpeedTests()
		{
			if (!AppState.AccountData.Configuration.IsSpeedLine)
			{
				return;
			}
			StopSpeedThreads();
			foreach (string url in AppState.CurrentPT.LineList)
			{
				Thread thread = new Thread(MeasureLineSpeed);
				thread.IsBackground = true;
				AppState.SpeedThreadDic[url] = thread;
				thread.Start(url);
			}
		}

		
		/// <summary>
		/// Times one line on a worker thread. The elapsed milliseconds are used only when
		/// SpeedLineMain succeeds. A failure, or a time over MaxSpeedTime, is stored as
		/// MaxSpeedTime. For example, with MaxSpeedTime 3000, both a 4200 ms probe and a failed
		/// probe record 3000.
		/// </summary>
		private void MeasureLineSpeed(object state)
		{
			try
			{
				string text = state.ToString();
				DateTime startTime = DateTime.Now;
				int speedTime = -1;
				if (AppState.CurrentPT.SpeedLineMain(text))
				{
					DateTime endTime = DateTime.Now;
					speedTime = (int)(endTime - startTime).TotalMilliseconds;
				}
				if (speedTime == -1 || speedTime > AppState.MaxSpeedTime)
				{
					speedTime = AppState.MaxSpeedTime;
				}
				if (text == "" || text == null)
				{
					return;
				}
				// The probe threads record and sort one at a time.
				lock (AppState.CurrentPT.SpeedLineDic)
				{
					AppState.CurrentPT.SpeedLineDic[text] = speedTime;
					// Only the thread whose result completes the set goes on to sort LineList and
					// invoke SpeedLineLater on the UI thread. The other threads return from inside
					// the lock.
					if (AppState.CurrentPT.SpeedLineDic.Count != AppState.CurrentPT.LineList.Count)
					{
						return;
					}
					// Sorts ascending by measured time, so 80 ms comes before 120 ms, because 120
					// − 80 = 40 is positive. A left line that contains FirstPriorityLineKeyword
					// compares as smaller than any other line.
					AppState.CurrentPT.LineList.Sort(delegate(string left, string right)
					{
						if (!string.IsNullOrEmpty(left) && !string.IsNullOrEmpty(AppInfo.FirstPriorityLineKeyword) && left.Contains(AppInfo.FirstPriorityLineKeyword))
						{
							return -1000000;
						}
						if (string.IsNullOrEmpty(left) || string.IsNullOrEmpty(right))
						{
							return 0;
						}
						if (!AppState.CurrentPT.SpeedLineDic.ContainsKey(left) || !AppState.CurrentPT.SpeedLineDic.ContainsKey(right))
						{
							return 0;
						}
						int num = AppState.CurrentPT.SpeedLineDic[left];
						int rightSpeed = AppState.CurrentPT.SpeedLineDic[right];
						return num - rightSpeed;
					});
				}
				Invoke(AppState.SpeedLineLater);
			}
			catch
			{
			}
		}

		
		
		private void RefreshLineGrid()
		{
			SetLineGridRowCount();
		}

		
		/// <summary>
		/// Each thread is aborted and joined until it is no longer alive, so the caller waits for
		/// every timing thread to end before the dictionary is cleared.
		/// </summary>
		private void StopSpeedThreads()
		{
			foreach (string key in AppState.SpeedThreadDic.Keys)
			{
				Thread thread = AppState.SpeedThreadDic[key];
				// Keeps aborting until the thread has ended. Join blocks the caller until
				// each test thread ends.
				while (thread.IsAlive)
				{
					thread.Abort();
					thread.Join();
				}
			}
			AppState.SpeedThreadDic.Clear();
		}

		
		/// <summary>
		/// Shows the newest entry first. Row r maps to index Count − r − 1, so with 5 entries row 0
		/// shows index 4 and row 4 shows index 0. Column indexes above 3 are skipped.
		/// </summary>
		private void egv_ExecutionHistory_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (egv_ExecutionHistory.RowCount == 0 || AppStatus.ExecutionHistoryList.Count == 0 || e.ColumnIndex > 3)
			{
				return;
			}
			string value = string.Empty;
			ExecutionHistory executionHistory = AppStatus.ExecutionHistoryList[AppStatus.ExecutionHistoryList.Count - e.RowIndex - 1];
			if (e.ColumnIndex == 0)
			{
				value = executionHistory.Type;
			}
			if (e.ColumnIndex == 1)
			{
				value = executionHistory.Message;
			}
			if (e.ColumnIndex == 2)
			{
				value = executionHistory.DateTime.ToString("yyyy/MM/dd HH:mm:ss");
			}
			e.Value = value;
		}

		
		/// <summary>
		/// Column 0 shows the line text only when GetLineString returns a value listed in NewLines.
		/// Any other line is shown as a numbered label taken from its row index. Column 1 shows the
		/// status of the LoginUrl row, or the measured time for other rows.
		/// </summary>
		private void Egv_PTLineList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (Egv_PTLineList.RowCount == 0 || AppState.CurrentPT.LineList.Count == 0)
			{
				return;
			}
			DataGridViewCell obj = Egv_PTLineList.Rows[e.RowIndex].Cells[e.ColumnIndex];
			string text = "";
			if (e.ColumnIndex == 0)
			{
				text = AppState.CurrentPT.LineList[e.RowIndex];
				text = AppState.CurrentPT.GetLineString(text);
				if (!AppStatus.NewLines.Contains(text))
				{
					text = $"线路{e.RowIndex}";
				}
			}
			else if (e.ColumnIndex == 1)
			{
				if (AppState.CurrentPT.LoginUrl == AppState.CurrentPT.LineList[e.RowIndex])
				{
					text = (AppState.CurrentPT.IsLoginRun ? "登录中..." : "使用");
					Color stateColor = (AppState.CurrentPT.IsLoginRun ? AppState.GetGainColor() : AppState.GetDefaultColor());
					obj.Style.ForeColor = stateColor;
					obj.Style.SelectionForeColor = stateColor;
				}
				else
				{
					string key = AppState.CurrentPT.LineList[e.RowIndex];
					if (AppState.CurrentPT.SpeedLineDic.ContainsKey(key))
					{
						int num = AppState.CurrentPT.SpeedLineDic[key];
						text = $"{num}ms";
						Color color = AppState.GetDefaultColor();
						// MaxSpeedTime is the clamped value for failed or too-slow probes, so it
						// is shown as the delay text. Real times of 1000 ms or more are painted
						// red, so 1500 is shown as "1500ms" in red.
						if (num == AppState.MaxSpeedTime)
						{
							text = "延迟";
							color = AppState.GetGainColor();
						}
						else if (num >= 1000)
						{
							color = AppState.myRed;
						}
						obj.Style.ForeColor = color;
						obj.Style.SelectionForeColor = color;
					}
					else
					{
						text = "";
					}
				}
			}
			e.Value = text;
		}

		
		/// <summary>
		/// The line grid's row count always follows CurrentPT.LineList, which the virtual cells
		/// read by index.
		/// </summary>
		private void SetLineGridRowCount()
		{
			HelperUtils.SetGridRowCount(Egv_PTLineList, AppState.CurrentPT.LineList.Count);
		}

		/// <summary>
		/// Sorts platform names by descending weight. Names in CXGLMNameList weigh int.MaxValue −
		/// index, and names in XYPTNameList weigh int.MaxValue − index − CXGLMNameList.Count. All
		/// other names weigh their login count. For example, with CX=[P,Q] and XY=[R], the order is
		/// P, Q, R, then the others by count. Exceptions from the sort are ignored.
		/// </summary>
		private void SortLoginPtsByCount(List<string> ptNames)
		{
			try
			{
				ptNames.Sort(delegate(string left, string right)
				{
					int num = (AppState.PTLoginCounts.ContainsKey(left) ? AppState.PTLoginCounts[left] : 0);
					if (AppState.AccountData.Configuration.XYPTNameList.Contains(left))
					{
						num = int.MaxValue - AppState.AccountData.Configuration.XYPTNameList.IndexOf(left) - AppState.AccountData.Configuration.CXGLMNameList.Count;
					}
					else if (AppState.AccountData.Configuration.CXGLMNameList.Contains(left))
					{
						num = int.MaxValue - AppState.AccountData.Configuration.CXGLMNameList.IndexOf(left);
					}
					int rightWeight = (AppState.PTLoginCounts.ContainsKey(right) ? AppState.PTLoginCounts[right] : 0);
					if (AppState.AccountData.Configuration.XYPTNameList.Contains(right))
					{
						rightWeight = int.MaxValue - AppState.AccountData.Configuration.XYPTNameList.IndexOf(right) - AppState.AccountData.Configuration.CXGLMNameList.Count;
					}
					else if (AppState.AccountData.Configuration.CXGLMNameList.Contains(right))
					{
						rightWeight = int.MaxValue - AppState.AccountData.Configuration.CXGLMNameList.IndexOf(right);
					}
					return rightWeight - num;
				});
			}
			catch
			{
			}
		}

		/// <summary>
		/// Uses the same weighting as SortLoginPtsByCount, but with XYLotteryNameList and the
		/// caller's weights in place of login counts. A name missing from pExtendCountDic weighs 0.
		/// </summary>
		private void SortLotteriesByCount(List<string> pLotteryList, Dictionary<string, int> pExtendCountDic)
		{
			try
			{
				pLotteryList.Sort(delegate(string left, string right)
				{
					int num = (pExtendCountDic.ContainsKey(left) ? pExtendCountDic[left] : 0);
					if (AppState.AccountData.Configuration.XYLotteryNameList.Contains(left))
					{
						num = int.MaxValue - AppState.AccountData.Configuration.XYLotteryNameList.IndexOf(left) - AppState.AccountData.Configuration.CXGLMNameList.Count;
					}
					else if (AppState.AccountData.Configuration.CXGLMNameList.Contains(left))
					{
						num = int.MaxValue - AppState.AccountData.Configuration.CXGLMNameList.IndexOf(left);
					}
					int rightWeight = (pExtendCountDic.ContainsKey(right) ? pExtendCountDic[right] : 0);
					if (AppState.AccountData.Configuration.XYLotteryNameList.Contains(right))
					{
						rightWeight = int.MaxValue - AppState.AccountData.Configuration.XYLotteryNameList.IndexOf(right) - AppState.AccountData.Configuration.CXGLMNameList.Count;
					}
					else if (AppState.AccountData.Configuration.CXGLMNameList.Contains(right))
					{
						rightWeight = int.MaxValue - AppState.AccountData.Configuration.CXGLMNameList.IndexOf(right);
					}
					return rightWeight - num;
				});
			}
			catch
			{
			}
		}

		
		/// <summary>
		/// Builds 17 read-only, unsortable columns. Column 13, the content column, is type 2, fills
		/// the spare width and is cast to ImageButtonColumn2 so its button clicks open
		/// OnPlanCellMouseClick. Rows size to their cells, and the grid allows multi-select.
		/// </summary>
		private void InitPlanGrid()
		{
			List<int> list = new List<int>();
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			list.Add(2);
			list.Add(1);
			list.Add(1);
			list.Add(1);
			List<int> columnTypes = list;
			List<string> list2 = new List<string>();
			list2.Add("投注时间");
			list2.Add("投注彩种");
			list2.Add("期数");
			list2.Add("方案");
			list2.Add("玩法");
			list2.Add("注数");
			list2.Add("倍数");
			list2.Add("轮次");
			list2.Add("金额");
			list2.Add("盈亏");
			list2.Add("方案盈亏");
			list2.Add("连挂");
			list2.Add("连中");
			list2.Add("内容");
			list2.Add("开奖号码");
			list2.Add("中挂");
			list2.Add("投注");
			List<string> headerTexts = list2;
			List<int> list3 = new List<int>();
			list3.Add(75);
			list3.Add(90);
			list3.Add(130);
			list3.Add(70);
			list3.Add(130);
			list3.Add(45);
			list3.Add(45);
			list3.Add(45);
			list3.Add(80);
			list3.Add(80);
			list3.Add(80);
			list3.Add(70);
			list3.Add(70);
			list3.Add(10);
			list3.Add(65);
			list3.Add(45);
			list3.Add(45);
			List<int> columnWidths = list3;
			List<bool> list4 = new List<bool>();
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			List<bool> readOnlyFlags = list4;
			List<bool> list5 = new List<bool>();
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			list5.Add(true);
			List<bool> visibleFlags = list5;
			Egv_PlanList.BuildColumns(columnTypes, headerTexts, columnWidths, readOnlyFlags, visibleFlags, null);
			Egv_PlanList.MultiSelect = true;
			Egv_PlanList.VirtualMode = true;
			Egv_PlanList.ScrollBars = ScrollBars.Both;
			HelperUtils.SetGridFontSize(Egv_PlanList, 11);
			Egv_PlanList.RowsDefaultCellStyle.ForeColor = AppState.normalFore;
			Egv_PlanList.Columns[13].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Egv_PlanList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			Egv_PlanList.CellValueNeeded += Egv_PlanList_CellValueNeeded;
			for (int num = 0; num < Egv_PlanList.ColumnCount; num++)
			{
				Egv_PlanList.Columns[num].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			((ImageButtonColumn2)Egv_PlanList.Columns[13]).ButtonClick += OnPlanCellMouseClick;
			Egv_PlanList.AllowUserToResizeColumns = true;
		}

		/// <summary>
		/// Returns false only when CJEncryptFollowDic has an entry for the ShareCode saved in the
		/// config and that entry contains SendUserID. In every other case encrypted plan content
		/// stays hidden. The config value is read again on each call, and cell rendering calls this
		/// per cell.
		/// </summary>
		private bool IsEncryptedContentHidden()
		{
			if (AppState.AccountData.CJEncryptFollowDic?.Count > 0)
			{
				string sharecode = HelperUtils.ReadRegValue(ConfigFilePath, "ShareCode", "");
				if (AppState.AccountData.CJEncryptFollowDic.TryGetValue(sharecode, out var value) && !string.IsNullOrEmpty(value) && value.Contains(AppState.AccountData.SendUserID))
				{
					return false;
				}
			}
			return true;
		}

		
		/// <summary>
		/// Fills plan cells by row from PlanViewList. Nothing is drawn while the grid's row count
		/// differs from the list count, as happens between a rebuild and the row reset. A row's
		/// background comes from ExpectBackColorDic by expect, falling back to normalBack. Any
		/// exception leaves the cell empty.
		/// </summary>
		private void Egv_PlanList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (Egv_PlanList.RowCount == 0)
				{
					return;
				}
				AutoBets autoBets = GetOrCreateAutoBets("");
				List<SCPlan> lsPlan = autoBets.PlanViewList;
				if (lsPlan.Count == 0 || Egv_PlanList.RowCount != lsPlan.Count)
				{
					return;
				}
				DataGridViewCell dataGridViewCell = Egv_PlanList.Rows[e.RowIndex].Cells[e.ColumnIndex];
				SCPlan sCPlan = lsPlan[e.RowIndex];
				SCPlan listPlan = autoBets.PlanList[e.RowIndex];
				string text = "";
				if (!sCPlan.IsNull)
				{
					dataGridViewCell.Style.BackColor = ((!autoBets.ExpectBackColorDic.ContainsKey(sCPlan.CurrentExpect)) ? AppState.normalBack : autoBets.ExpectBackColorDic[sCPlan.CurrentExpect]);
					if (e.ColumnIndex == 0)
					{
						text = sCPlan.UploadTime.ToString("HH:mm:ss");
					}
					else if (e.ColumnIndex == 1)
					{
						text = sCPlan.LotteryName;
					}
					else if (e.ColumnIndex == 2)
					{
						text = sCPlan.CurrentExpect;
					}
					else if (e.ColumnIndex == 3)
					{
						text = sCPlan.FNName;
					}
					else if (e.ColumnIndex == 4)
					{
						text = sCPlan.ViewPlay;
					}
					else if (e.ColumnIndex == 5)
					{
						// Columns 5, 6, 7 and 13 are the encrypted fields. While
						// IsEncryptedContentHidden is true they show the 密 marker instead of their
						// values.
						if (sCPlan.IsViewFNEncrypt && IsEncryptedContentHidden())
						{
							text = "密";
						}
						else
						{
							text = sCPlan.ViewFNAutoNumber;
						}
					}
					else if (e.ColumnIndex == 6)
					{
						if (sCPlan.IsViewFNEncrypt && IsEncryptedContentHidden())
						{
							text = "密";
						}
						else
						{
							text = sCPlan.ViewFNAutoTimes;
						}
					}
					else if (e.ColumnIndex == 7)
					{
						if (sCPlan.IsViewFNEncrypt && IsEncryptedContentHidden())
						{
							text = "密";
						}
						else
						{
							text = sCPlan.ViewFNBTIndex;
						}
					}
					else if (e.ColumnIndex == 8)
					{
						text = sCPlan.BetAmount;
					}
					else if (e.ColumnIndex == 9)
					{
						text = sCPlan.BetGain;
						dataGridViewCell.Style.ForeColor = sCPlan.FNAutoGainForeColor;
						dataGridViewCell.Style.SelectionForeColor = sCPlan.FNAutoGainForeColor;
					}
					else if (e.ColumnIndex == 10)
					{
						// Rounded to three places, so 1.23456 is shown as "1.235". Values above
						// zero use the gain color, and zero or negative values use the loss color.
						text = decimal.Round(sCPlan.GetSingleFNGain, 3).ToString("0.000");
						Color color = ((sCPlan.GetSingleFNGain > 0m) ? AppState.GetGainColor() : AppState.GetLossColor());
						dataGridViewCell.Style.ForeColor = color;
						dataGridViewCell.Style.SelectionForeColor = color;
					}
					else if (e.ColumnIndex == 11)
					{
						text = sCPlan.ViewFNLG;
					}
					else if (e.ColumnIndex == 12)
					{
						text = sCPlan.ViewFNLZ;
					}
					else if (e.ColumnIndex == 13)
					{
						if (sCPlan.IsViewFNEncrypt && IsEncryptedContentHidden())
						{
							text = "密";
						}
						else
						{
							// Detail plays that are not encrypted show a click prompt instead of
							// the full number string, which the button dialog then displays.
							text = ((HelperUtils.IsDetailPlay(sCPlan.ViewPlay) && !sCPlan.IsViewFNEncrypt) ? "详细请点击" : sCPlan.ViewFNNumberString);
						}
					}
					else if (e.ColumnIndex == 14)
					{
						text = sCPlan.Code;
					}
					else if (e.ColumnIndex == 15)
					{
						text = sCPlan.State;
					}
					else if (e.ColumnIndex == 16)
					{
						text = sCPlan.BetsState;
					}
				}
				e.Value = text;
			}
			catch
			{
			}
		}

		
		/// <summary>
		/// Opens the number viewer for the clicked row, unless its content is encrypted and hidden.
		/// The same count check as the cell handler guards against a stale row index.
		/// </summary>
		private void OnPlanCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (Egv_PlanList.RowCount == 0)
			{
				return;
			}
			AutoBets autoBets = GetOrCreateAutoBets("");
			List<SCPlan> planViewList = autoBets.PlanViewList;
			if (planViewList.Count != 0 && Egv_PlanList.RowCount == planViewList.Count)
			{
				SCPlan sCPlan = planViewList[e.RowIndex];
				if (sCPlan.IsViewFNEncrypt && IsEncryptedContentHidden())
				{
					return;
				}
				FrmViewValue frmViewValue = new FrmViewValue(sCPlan.ViewFNNumberString, sCPlan.PlayInfo);
				frmViewValue.ShowDialog();
			}
		}

		/// <summary>
		/// Checking the box hides columns 0, 1 and 4 (time, lottery and play), and unchecking shows
		/// them again.
		/// </summary>
		private void Ckb_PlanShowHide_CheckedChanged(object sender, EventArgs e)
		{
			foreach (int item in new List<int> { 0, 1, 4 })
			{
				Egv_PlanList.Columns[item].Visible = !Ckb_PlanShowHide.Checked;
			}
		}

		private void Ckb_BetsSort_CheckedChanged(object sender, EventArgs e)
		{
			RefreshPlanGrid();
		}

		
		/// <summary>
		/// Rebuilds PlanViewList, then resets the row count. The Ckb_BetsSort flag is passed only
		/// when the count changed, or when the first open expect has not been seen yet. That expect
		/// is then recorded in expectsSorted, so the flag is applied at most once per new expect
		/// with an unchanged count.
		/// </summary>
		private void RefreshPlanGrid()
		{
			AutoBets autoBets = GetOrCreateAutoBets("");
			BuildPlanView(autoBets);
			int count = autoBets.PlanViewList.Count;
			string firstExpect = GetOpenDataFirstExpectString;
			if (Egv_PlanList.RowCount != count || (firstExpect != "" && !expectsSorted.ContainsKey(firstExpect)))
			{
				HelperUtils.SetGridRowCount(Egv_PlanList, count, Ckb_BetsSort.Checked);
				if (firstExpect != "")
				{
					expectsSorted[firstExpect] = firstExpect;
				}
			}
			else
			{
				HelperUtils.SetGridRowCount(Egv_PlanList, count);
			}
		}
	}
}
