/*
 * Runs the scheme tab of the betting window. A virtual-mode grid shows the shared scheme set, and
 * handlers add, copy, edit, delete, clear, import, export, upload and download schemes.
 * AppState.SchemeNameList sets the row order and AppState.AccountData.SchemeDic maps each name to
 * its Scheme object, so every handler that changes the set updates both collections together. It
 * then saves through WriteSchemeFile or ExportScheme and refreshes the UI through
 * RefreshSchemeViews and UpdateSchemeButtons. Each scheme lives in one text file named
 * name-CHType.txt under SchemePath. The file also builds the LS statistics grid, whose cells are
 * read on demand from lsDataViews.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using IntelligentPlanning.Properties;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Virtual-mode cell supplier. The row index is looked up in SchemeNameList, so the grid
		/// row count must equal that list's length, which RefreshSchemeList keeps true. Columns 0
		/// to 3 show the selected flag, name, type and play. Any exception, such as a stale row
		/// index during a refresh, is swallowed, so the cell just stays empty.
		/// </summary>
		private void Egv_SchemeList_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			try
			{
				// An empty name list means there is nothing to look up, and indexing it would
				// throw.
				if (this.Egv_SchemeList.RowCount != 0 && AppState.SchemeNameList.Count != 0)
				{
					string text = AppState.SchemeNameList[e.RowIndex];
					ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic[text];
					System.Windows.Forms.DataGridViewCell dataGridViewCell = this.Egv_SchemeList.Rows[e.RowIndex].Cells[e.ColumnIndex];
					if (e.ColumnIndex == 0)
					{
						e.Value = scheme.Selected;
					}
					else if (e.ColumnIndex == 1)
					{
						e.Value = scheme.ViewName;
					}
					else if (e.ColumnIndex == 2)
					{
						e.Value = scheme.ViewCHType;
					}
					else if (e.ColumnIndex == 3)
					{
						e.Value = scheme.ViewPlay;
					}
					// The edit tooltip is set on every requested cell, including columns that get
					// no value here.
					dataGridViewCell.ToolTipText = "双击可编辑修改方案";
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Writes edits back to the scheme, but only for column 0, the selection checkbox; edits to
		/// other columns are ignored.
		/// </summary>
		private void Egv_SchemeList_CellValuePushed(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (this.Egv_SchemeList.RowCount != 0 && AppState.SchemeNameList.Count != 0 && e.ColumnIndex == 0)
				{
					string text = AppState.SchemeNameList[e.RowIndex];
					ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic[text];
					scheme.Selected = System.Convert.ToBoolean(e.Value);
					if (scheme.Selected)
					{
						WebLog.WebLogAgent.Info("加入新方案 " + scheme.Name + " " + scheme.GetFileValue(true, false));
					}
					else
					{
						WebLog.WebLogAgent.Info("移除方案 " + scheme.Name);
					}
					// The selection is saved at once, so a toggled checkbox is kept in the scheme
					// file.
					this.WriteSchemeFile(scheme.Name, "");
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Reads every *.txt file in folderPath into SchemeDic and SchemeNameList and returns how
		/// many files parsed into a scheme. With clearFirst, it first creates the folder, copies in
		/// the files from SchemeOldPath and empties both collections. Without it, loaded schemes
		/// merge into the current set and replace same-named entries. It then adds defaults if
		/// nothing exists, sorts, and refreshes every scheme view.
		/// </summary>
		private int LoadSchemesFromFolder(string folderPath, bool clearFirst)
		{
			int num = 0;
			if (clearFirst)
			{
				HelperUtils.CreateFolder(folderPath);
				string oldSchemePath = this.SchemeOldPath;
				HelperUtils.CopyFolderFiles(oldSchemePath, folderPath);
				AppState.AccountData.SchemeDic.Clear();
				AppState.SchemeNameList.Clear();
			}
			System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(folderPath);
			System.IO.FileInfo[] files = directoryInfo.GetFiles("*.txt");
			foreach (System.IO.FileInfo fileInfo in files)
			{
				try
				{
					// The scheme name is the file name up to the first hyphen. For example,
					// Alpha-Type.txt gives Alpha and A-B-C.txt gives A.
					string text = System.IO.Path.GetFileNameWithoutExtension(fileInfo.FullName);
					text = text.Split(new char[]
					{
						'-'
					})[0];
					string fileValue = HelperUtils.ReadFileText(fileInfo.FullName);
					// A null result from the parser means the content was not a valid scheme; the
					// file is skipped and not counted. The catch below does the same for read or
					// parse errors, so one bad file does not stop the rest.
					ConfigurationStatus.Scheme schemeByFileValue = ConfigurationStatus.Scheme.GetSchemeByFileValue(fileValue, text);
					if (schemeByFileValue != null)
					{
						// The indexer overwrites, and the Contains check keeps the list free of
						// duplicates. Two files Alpha-x.txt and Alpha-y.txt both map to Alpha, so
						// the one read last wins, yet num counts both.
						AppState.AccountData.SchemeDic[text] = schemeByFileValue;
						if (!AppState.SchemeNameList.Contains(text))
						{
							AppState.SchemeNameList.Add(text);
						}
						num++;
					}
				}
				catch
				{
				}
			}
			// Defaults are created only when NoDefaultSchemes is false and no scheme exists at
			// all. One scheme is made per DefaultSchemeCHTypes entry, numbered from 1, so three
			// types give schemes 1, 2 and 3 with those types in order. They are exported at once
			// so they exist on disk, and they are not counted in the return value.
			if (!AppState.NoDefaultSchemes && AppState.AccountData.SchemeDic.Count == 0)
			{
				for (int j = 1; j <= this.DefaultSchemeCHTypes.Count; j++)
				{
					string defaultName = string.Format("方案{0}", j);
					string chType = this.DefaultSchemeCHTypes[j - 1];
					ConfigurationStatus.Scheme scheme = new ConfigurationStatus.Scheme(false, defaultName, chType, "", false, false, false, "", "", "");
					AppState.AccountData.SchemeDic[defaultName] = scheme;
					AppState.SchemeNameList.Add(defaultName);
				}
				this.ExportAllSchemes("");
			}
			// The list must be sorted before the grid refresh, because grid rows are read from it
			// by index.
			HelperUtils.SortNames(AppState.SchemeNameList);
			this.RefreshSchemeViews();
			this.UpdateSchemeButtons();
			this.UpdateBetsShareControls();
			this.UpdateShareControls();
			// Called with null arguments to load the now-selected scheme into the editing
			// controls.
			this.Egv_SchemeList_CellClick(null, null);
			return num;
		}
		/// <summary>
		/// Writes every scheme file into path, which defaults to SchemePath. Names are appended
		/// directly to path, so path must end with a directory separator.
		/// </summary>
		private void ExportAllSchemes(string path = "")
		{
			if (path == "")
			{
				path = this.SchemePath;
			}
			foreach (string key in AppState.AccountData.SchemeDic.Keys)
			{
				this.ExportScheme(key, path);
			}
		}
		/// <summary>
		/// Saves one scheme with GetFileValue(true, false). Unlike WriteSchemeFile it catches
		/// nothing, so a missing name or an I/O error reaches the caller.
		/// </summary>
		private void ExportScheme(string schemeName, string path)
		{
			if (path == "")
			{
				path = this.SchemePath;
			}
			ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic[schemeName];
			string fileValue = scheme.GetFileValue(true, false);
			string filePath = path + schemeName + "-" + scheme.CHType + ".txt";
			System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(path);
			// Deletes every existing name-*.txt file first. After a CHType change, this leaves
			// only the file with the new type suffix instead of two files for one scheme.
			System.IO.FileInfo[] files = directoryInfo.GetFiles(schemeName + "-*.txt");
			for (int i = 0; i < files.Length; i++)
			{
				System.IO.FileInfo fileInfo = files[i];
				fileInfo.Delete();
			}
			HelperUtils.WriteFileText(filePath, fileValue);
		}
		/// <summary>
		/// Saves one scheme with GetFileValue(false, false), using the same delete-then-write steps
		/// as ExportScheme. Errors are only written to the console, so callers carry on even if the
		/// save failed.
		/// </summary>
		private void WriteSchemeFile(string schemeName, string folderPath = "")
		{
			try
			{
				if (folderPath == "")
				{
					folderPath = this.SchemePath;
				}
				ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic[schemeName];
				string fileValue = scheme.GetFileValue(false, false);
				string path = folderPath + schemeName + "-" + scheme.CHType + ".txt";
				System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(folderPath);
				System.IO.FileInfo[] files = directoryInfo.GetFiles(schemeName + "-*.txt");
				for (int i = 0; i < files.Length; i++)
				{
					System.IO.FileInfo fileInfo = files[i];
					fileInfo.Delete();
				}
				HelperUtils.WriteFileText(path, fileValue);
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(string.Format("WriteSchemeFile ex: {0}", ex));
			}
		}
		/// <summary>
		/// Setting the row count to the list length makes the virtual grid ask for its cells again
		/// through CellValueNeeded.
		/// </summary>
		private void RefreshSchemeList()
		{
			HelperUtils.SetGridRowCount(this.Egv_SchemeList, AppState.SchemeNameList.Count);
			this.Egv_SchemeList.RefreshHeaderCheckState();
		}
		/// <summary>
		/// Returns an empty string when the grid has no rows or no selection. Otherwise it maps the
		/// first selected row's index through SchemeNameList, which relies on grid order matching
		/// list order.
		/// </summary>
		private string GetSelectedSchemeName()
		{
			string result = "";
			if (this.Egv_SchemeList.Rows.Count != 0 && this.Egv_SchemeList.SelectedRows.Count != 0)
			{
				int index = this.Egv_SchemeList.SelectedRows[0].Index;
				result = AppState.SchemeNameList[index];
			}
			return result;
		}
		/// <summary>
		/// An empty schemeName means use the grid selection. It returns null only when no name is
		/// given and no row is selected.
		/// </summary>
		private ConfigurationStatus.Scheme GetSchemeOrSelected(string schemeName = "")
		{
			if (schemeName == "")
			{
				schemeName = this.GetSelectedSchemeName();
			}
			if (schemeName == "")
			{
				return null;
			}
			return AppState.AccountData.SchemeDic[schemeName];
		}
		/// <summary>
		/// Ignores its arguments, so other methods call it with nulls to reload the selected scheme
		/// into the editor.
		/// </summary>
		private void Egv_SchemeList_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
			if (scheme != null)
			{
				this.LoadScheme(scheme);
			}
		}
		/// <summary>
		/// After confirmation, it deletes the scheme's file and removes the scheme from both
		/// collections. The file path is built from the scheme's current CHType, matching the name
		/// the writers use.
		/// </summary>
		private void Ckb_DeleteScheme_Click(object sender, System.EventArgs e)
		{
			ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
			if (scheme != null)
			{
				string schemePath = this.SchemePath;
				string text = scheme.Name;
				if (HelperUtils.ShowConfirm("是否要删除【" + text + "】？", true, System.Windows.Forms.MessageBoxIcon.Asterisk, ""))
				{
					string path = schemePath + text + "-" + scheme.CHType + ".txt";
					System.IO.File.Delete(path);
					AppState.AccountData.SchemeDic.Remove(text);
					AppState.SchemeNameList.Remove(text);
					this.RefreshSchemeViews();
					this.UpdateSchemeButtons();
				}
			}
		}
		/// <summary>
		/// The confirmation text shows both the scheme count and the BTFN count, since clearing
		/// removes both kinds.
		/// </summary>
		private void Ckb_ClearScheme_Click(object sender, System.EventArgs e)
		{
			int count = AppState.AccountData.SchemeDic.Count;
			int btfnCount = AppState.BTFNNameList.Count;
			if (HelperUtils.ShowConfirm(HelperUtils.GetSchemeCountText("是否要清空当前", count, btfnCount, true), false, System.Windows.Forms.MessageBoxIcon.Asterisk, ""))
			{
				this.ClearAllSchemes();
			}
		}
		/// <summary>
		/// Deletes every scheme file and every BTFN file and empties all related collections.
		/// Scheme files are deleted before SchemeDic is cleared because each path needs that
		/// scheme's CHType.
		/// </summary>
		private void ClearAllSchemes()
		{
			foreach (string current in AppState.AccountData.SchemeDic.Keys)
			{
				ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected(current);
				string path = this.SchemePath + current + "-" + scheme.CHType + ".txt";
				System.IO.File.Delete(path);
			}
			AppState.AccountData.SchemeDic.Clear();
			AppState.SchemeNameList.Clear();
			this.RefreshSchemeViews();
			this.UpdateSchemeButtons();
			// BTFN files sit under the static BTFNPath and are named by the BTFN name alone, with
			// no type suffix.
			foreach (string btfnName in AppState.BTFNNameList)
			{
				string btfnFilePath = AutoBetsWindow.BTFNPath + btfnName + ".txt";
				System.IO.File.Delete(btfnFilePath);
			}
			AppState.BTFNNameList.Clear();
			AppState.GJBTSchemeDic.Clear();
			this.RefreshBTFNGrids(true, false);
		}
		/// <summary>
		/// The clear prompt appears only when a scheme or BTFN exists, and it comes before the
		/// folder dialog. Clearing runs only after a folder is chosen, so cancelling the dialog
		/// keeps the current set.
		/// </summary>
		private void Ckb_ImportScheme_Click(object sender, System.EventArgs e)
		{
			bool clearSchemes = AppState.AccountData.SchemeDic.Count + AppState.BTFNNameList.Count > 0 && HelperUtils.ShowConfirm("在导入方案之前是否要清空当前全部方案？\r\n确定：清空当前全部方案，取消：不清空", false, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
			string text = "";
			if (HelperUtils.SelectFolder(ref text, this.Name, "请选择导入方案的文件夹"))
			{
				if (clearSchemes)
				{
					this.ClearAllSchemes();
				}
				// Loads without clearFirst so imports merge. ExportAllSchemes then copies the
				// merged set into SchemePath, so imported schemes persist apart from the source
				// folder.
				int num = this.LoadSchemesFromFolder(text, false);
				this.ExportAllSchemes("");
				// BTFN schemes are imported only when the chosen folder has a GJBTScheme
				// subfolder. They are saved locally with SaveBTFNFolder, and their count is added
				// to the success message.
				string btfnFolder = text + "\\GJBTScheme\\";
				int btfnCount = 0;
				if (System.IO.Directory.Exists(btfnFolder))
				{
					btfnCount = this.LoadBTFNFolder(btfnFolder);
					this.SaveBTFNFolder(false, "");
				}
				HelperUtils.ShowMessage(HelperUtils.GetSchemeCountText("成功导入", num, btfnCount, false), true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
			}
		}
		/// <summary>
		/// Writes all schemes to a chosen folder, plus a GJBTScheme subfolder when any GJBT scheme
		/// exists.
		/// </summary>
		private void Ckb_ExportScheme_Click(object sender, System.EventArgs e)
		{
			string text = "";
			if (HelperUtils.SelectFolder(ref text, this.Name, "请选择保存导出方案的文件夹"))
			{
				// ExportAllSchemes appends file names directly, so a separator is added to the
				// chosen folder path.
				text += "\\";
				this.ExportAllSchemes(text);
				if (AppState.GJBTSchemeDic.Count > 0)
				{
					string btfnFolder = text + "\\GJBTScheme\\";
					this.SaveBTFNFolder(false, btfnFolder);
				}
				HelperUtils.ShowMessage("导出成功！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
			}
		}
		/// <summary>
		/// Prompts until the name is unused. An empty entry, or cancelling the input, leaves
		/// without changes.
		/// </summary>
		private void Ckb_AddScheme_Click(object sender, System.EventArgs e)
		{
			string text;
			while (true)
			{
				text = HelperUtils.ShowInput("请输入方案的名称", this.GetDefultSchemeName(), "", false, "");
				if (text == "")
				{
					return;
				}
				if (!AppState.SchemeNameList.Contains(text))
				{
					break;
				}
				HelperUtils.ShowMessage("方案名【" + text + "】已存在，请重新输入？", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
			}
			string cHType = this.Cbb_FNCHType.Text;
			string creator = string.Empty;
			// The creator field is filled with the encoded share code only when this account
			// shares as a sender; otherwise it stays empty.
			if (AppState.AccountData.Configuration.IsSendUserID)
			{
				creator = ConfigurationStatus.ShareBets.GetEncodeShareCode(AppState.AccountData.SendUserID);
			}
			ConfigurationStatus.Scheme value = new ConfigurationStatus.Scheme(false, text, cHType, "", false, false, false, "", "", creator);
			AppState.AccountData.SchemeDic[text] = value;
			AppState.SchemeNameList.Add(text);
			// Sorts before refreshing so the new name lands at its sorted row. It then selects
			// that row by matching column 1, the name column.
			HelperUtils.SortNames(AppState.SchemeNameList);
			this.WriteSchemeFile(text, "");
			this.RefreshSchemeViews();
			HelperUtils.SelectGridRowByText(this.Egv_SchemeList, text, 1);
			this.UpdateSchemeButtons();
		}
		/// <summary>
		/// Copies the selected scheme under a new unique name. Nothing is copied when no row is
		/// selected or CheckFNEncrypt returns true.
		/// </summary>
		private void Ckb_CopyScheme_Click(object sender, System.EventArgs e)
		{
			ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
			if (scheme != null && !this.CheckFNEncrypt(scheme))
			{
				string text;
				while (true)
				{
					text = HelperUtils.ShowInput("请输入方案的名称", this.GetDefultSchemeName(), "", false, "");
					if (text == "")
					{
						return;
					}
					if (!AppState.SchemeNameList.Contains(text))
					{
						break;
					}
					HelperUtils.ShowMessage("方案名【" + text + "】已存在，请重新输入？", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
				}
				AppState.AccountData.SchemeDic[text] = scheme.GetNewScheme(text, true);
				AppState.SchemeNameList.Add(text);
				HelperUtils.SortNames(AppState.SchemeNameList);
				this.WriteSchemeFile(text, "");
				this.RefreshSchemeViews();
				HelperUtils.SelectGridRowByText(this.Egv_SchemeList, text, 1);
				this.UpdateSchemeButtons();
			}
		}
		/// <summary>
		/// Rebinds both scheme combos, the scheme grid and the BT list, so every view of the set
		/// matches the collections.
		/// </summary>
		private void RefreshSchemeViews()
		{
			this.BindLSSchemeCombo();
			this.BindTJSchemeCombo();
			this.RefreshSchemeList();
			BT_Main.RefreshBTList();
		}
		private void Egv_SchemeList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			this.Ckb_EditScheme_Click(null, null);
		}
		/// <summary>
		/// NZJH schemes cannot be edited, and an encrypted scheme is stopped by CheckFNEncrypt.
		/// Otherwise editing mode is set, and UpdateSchemeButtons switches which panels are usable.
		/// </summary>
		private void Ckb_EditScheme_Click(object sender, System.EventArgs e)
		{
			ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
			if (scheme != null)
			{
				if (scheme.FNCHType == ConfigurationStatus.SchemeCHType.NZJH)
				{
					HelperUtils.ShowMessage("暂时不支持内置计划！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
					return;
				}
				if (this.CheckFNEncrypt(scheme))
				{
					return;
				}
				this.IsEditingScheme = true;
				this.UpdateSchemeButtons();
			}
		}
		/// <summary>
		/// The combo's type and, for senders, the creator code are set on the scheme before the
		/// controls are read, so they change in memory even when ReadSchemeControlValue fails. Only
		/// on success is the file written and editing mode left; otherwise the user stays in the
		/// editor.
		/// </summary>
		private void Ckb_SaveScheme_Click(object sender, System.EventArgs e)
		{
			ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
			scheme.CHType = this.Cbb_FNCHType.Text;
			if (AppState.AccountData.Configuration.IsSendUserID)
			{
				string encodeShareCode = ConfigurationStatus.ShareBets.GetEncodeShareCode(AppState.AccountData.SendUserID);
				scheme.SchemeCreator = encodeShareCode;
			}
			if (this.ReadSchemeControlValue(ref scheme))
			{
				this.WriteSchemeFile(scheme.Name, "");
				this.IsEditingScheme = false;
				this.UpdateSchemeButtons();
				this.RefreshSchemeList();
			}
			// Whatever the save result, a scheme changed while the plan is running is logged with
			// its full content.
			ConfigurationStatus.AutoBets autoBets = this.GetOrCreateAutoBets("");
			if (autoBets.PlanRun)
			{
				WebLog.WebLogAgent.Info("方案在執行中更變: " + scheme.GetFileValue(true, false));
			}
		}
		private void Ckb_CancelScheme_Click(object sender, System.EventArgs e)
		{
			this.IsEditingScheme = false;
			this.UpdateSchemeButtons();
		}
		/// <summary>
		/// Enables list actions only when at least one scheme exists. The editing flag splits the
		/// UI: the list, top and bottom panels work only outside editing, and the info and second
		/// top panels only during editing. It finishes by reloading the selected scheme through
		/// CellClick.
		/// </summary>
		private void UpdateSchemeButtons()
		{
			int count = AppState.SchemeNameList.Count;
			this.Ckb_DeleteScheme.Enabled = (count > 0);
			this.Ckb_CopyScheme.Enabled = (count > 0);
			this.Ckb_EditScheme.Enabled = (!this.IsEditingScheme && count > 0);
			this.Ckb_BatchEdit.Enabled = (count > 0);
			this.Ckb_ExportScheme.Enabled = (count > 0);
			this.Ckb_ClearScheme.Enabled = (count > 0);
			this.Pnl_SchemeTop1.Enabled = (this.Pnl_SchemeBottom.Enabled = (this.Egv_SchemeList.Enabled = !this.IsEditingScheme));
			this.Pnl_SchemeInfo.Enabled = (this.Pnl_SchemeTop2.Enabled = this.IsEditingScheme);
			this.Pnl_SchemeMain.Visible = (count > 0);
			this.Egv_SchemeList_CellClick(null, null);
		}
		/// <summary>
		/// Hides the share panel when SendUserID is empty. Otherwise IsSendUserID picks upload mode
		/// or download mode. The button text set here is later compared by
		/// Ckb_ShareSchemeManage_Click and SyncSharedSchemesClick to pick their action, so these
		/// strings must stay in step.
		/// </summary>
		private void UpdateShareControls()
		{
			if (AppState.AccountData.SendUserID != "")
			{
				if (AppState.AccountData.Configuration.IsSendUserID)
				{
					this.Ckb_ShareScheme.Text = "上传";
					this.Ckb_ShareScheme.Image = Resources.WindowUp;
					this.Ckb_ShareSchemeManage.Text = "共享管理";
					this.MainToolTip.SetToolTip(this.Ckb_ShareSchemeManage, "添加或删除方案共享的下级");
					this.MainToolTip.SetToolTip(this.Ckb_ShareScheme, "上传共享的方案，不在发送方案文件给下级");
					this.GbqkckCheckBox.Visible = true;
				}
				else
				{
					this.Ckb_ShareScheme.Text = "下载";
					this.Ckb_ShareScheme.Image = Resources.WindowDown;
					this.Ckb_ShareSchemeManage.Text = "下载设置";
					this.MainToolTip.SetToolTip(this.Ckb_ShareSchemeManage, "设置上级的信息");
					this.MainToolTip.SetToolTip(this.Ckb_ShareScheme, "下载上级共享的方案");
					this.GbqkckCheckBox.Visible = false;
				}
				this.Pnl_SchemeShare.Visible = true;
				return;
			}
			this.Pnl_SchemeShare.Visible = false;
		}
		/// <summary>
		/// Same pattern for bet sharing. It also sets AppState.IsShareBetsShown to whether the
		/// panel is visible, and Ckb_ShareBetsManage_Click reads the radio label it sets.
		/// </summary>
		private void UpdateBetsShareControls()
		{
			if (AppState.AccountData.SendUserID != "")
			{
				if (AppState.AccountData.Configuration.IsSendUserID)
				{
					this.Rdb_ShareBets.Text = "共享投注";
					this.MainToolTip.SetToolTip(this.Rdb_ShareBets, "将投注数据共享给指定的会员，建议开启模拟投注");
					this.Ckb_ShareBetsManage.Text = "共享管理";
					this.MainToolTip.SetToolTip(this.Ckb_ShareBetsManage, "添加或删除投注共享的下级");
					HelperUtils.SetErrorHint(this.InputErrorProvider, this.Rdb_ShareBets, "上级投注什么，下级跟单投注，不用再担心方案的泄密");
				}
				else
				{
					this.Rdb_ShareBets.Text = "跟单投注";
					this.MainToolTip.SetToolTip(this.Rdb_ShareBets, "跟随上级投注");
					this.Ckb_ShareBetsManage.Text = "跟单设置";
					this.MainToolTip.SetToolTip(this.Ckb_ShareBetsManage, "设置上级的信息");
					HelperUtils.SetErrorHint(this.InputErrorProvider, this.Rdb_ShareBets, "输入上级发给你的共享码，即可跟着上级投注，不在进行方案的设置");
				}
				this.Pnl_BetsType.Visible = true;
				AppState.IsShareBetsShown = true;
				return;
			}
			this.Pnl_BetsType.Visible = false;
			AppState.IsShareBetsShown = false;
		}
		/// <summary>
		/// An encrypted scheme is not handed to the batch editor, which then gets null. When the
		/// dialog returns OK, every scheme is re-exported to save its changes.
		/// </summary>
		private void Ckb_BatchEdit_Click(object sender, System.EventArgs e)
		{
			ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
			if (scheme != null && scheme.IsViewFNEncrypt)
			{
				scheme = null;
			}
			FrmBatchEdit frmBatchEdit = new FrmBatchEdit(scheme);
			if (frmBatchEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.ExportAllSchemes("");
				this.UpdateSchemeButtons();
			}
		}
		/// <summary>
		/// Handled only once the UI is ready and while editing, so combo changes during setup do
		/// nothing. The selected scheme is replaced by a fresh one of the new type that keeps only
		/// its name. The file is rewritten under the new suffix, and the old file goes through the
		/// pattern delete.
		/// </summary>
		private void Cbb_FNCHType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.IsUIReady && this.IsEditingScheme)
			{
				ConfigurationStatus.Scheme scheme = this.GetSchemeOrSelected("");
				scheme.CHType = this.Cbb_FNCHType.Text;
				scheme = new ConfigurationStatus.Scheme(false, scheme.Name, scheme.CHType, "", false, false, false, "", "", "");
				AppState.AccountData.SchemeDic[scheme.Name] = scheme;
				this.WriteSchemeFile(scheme.Name, "");
				this.UpdateSchemeButtons();
			}
		}
		/// <summary>
		/// The radio label set by UpdateBetsShareControls chooses the dialog: the sender management
		/// form, or the follow form. After the follow form returns OK, its hint is shown if one is
		/// set.
		/// </summary>
		private void Ckb_ShareBetsManage_Click(object sender, System.EventArgs e)
		{
			if (AppState.AccountData.SendUserID != "")
			{
				if (this.Rdb_ShareBets.Text == "共享投注")
				{
					FrmSendBets frmSendBets = new FrmSendBets(true, this.ConfigFilePath, ClientManageMode.Default);
					frmSendBets.ShowDialog();
					return;
				}
				FrmFollowBets frmFollowBets = new FrmFollowBets(this.ConfigFilePath, "");
				if (frmFollowBets.ShowDialog() == System.Windows.Forms.DialogResult.OK && AppState.AccountData.Configuration.FollowFNDSHint != "")
				{
					HelperUtils.ShowMessage(AppState.AccountData.Configuration.FollowFNDSHint, true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
				}
			}
		}
		/// <summary>
		/// The share button label chooses the dialog: the sender form in scheme mode, or the
		/// follow-scheme setup form.
		/// </summary>
		private void Ckb_ShareSchemeManage_Click(object sender, System.EventArgs e)
		{
			if (AppState.AccountData.SendUserID != "")
			{
				if (this.Ckb_ShareScheme.Text == "上传")
				{
					FrmSendBets frmSendBets = new FrmSendBets(false, this.ConfigFilePath, ClientManageMode.Default);
					frmSendBets.ShowDialog();
					return;
				}
				FrmFollowFN frmFollowFN = new FrmFollowFN(this.ConfigFilePath);
				frmFollowFN.ShowDialog();
			}
		}
		/// <summary>
		/// Uploads or downloads shared schemes, depending on the share button label. Exceptions are
		/// swallowed, and the progress dialog is closed afterwards.
		/// </summary>
		private void SyncSharedSchemesClick(object sender, System.EventArgs e)
		{
			if (AppState.AccountData.SendUserID != "")
			{
				try
				{
					if (this.Ckb_ShareScheme.Text == "上传")
					{
						int count = AppState.AccountData.SchemeDic.Count;
						int btfnCount = AppState.BTFNNameList.Count;
						int num = 0;
						int uploadedBtfnCount = 0;
						// One progress step per scheme and per BTFN name.
						long progressMax = (long)count + btfnCount;
						if (HelperUtils.ShowConfirm(HelperUtils.GetSchemeCountText("是否要上传当前", count, btfnCount, true), false, System.Windows.Forms.MessageBoxIcon.Asterisk, ""))
						{
							// Existing shared rows are deleted first so the upload replaces the
							// old set; if that fails, nothing is uploaded.
							if (!FollowPlanHelper.DeleteShareSchemeRow())
							{
								HelperUtils.ShowMessage("删除之前方案失败，请重新上传！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
								return;
							}
							HelperUtils.ShowProgress(this, "", progressMax, 2);
							bool flag = false;
							foreach (string current in AppState.AccountData.SchemeDic.Keys)
							{
								// StepProgress returns true when the user cancels. The loops then
								// stop early, and the count check below reports an incomplete
								// upload.
								if (HelperUtils.StepProgress(ref flag))
								{
									break;
								}
								ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic[current];
								if (FollowPlanHelper.AddShareScheme(AppState.Config.Lottery.GroupString, scheme.Name, scheme.CHType, scheme.FNInfo.Play, scheme.GetFileValue(false, true)))
								{
									num++;
								}
							}
							foreach (string btfnName in AppState.GJBTSchemeDic.Keys)
							{
								if (HelperUtils.StepProgress(ref flag))
								{
									break;
								}
								ConfigurationStatus.GJBTScheme gJBTScheme = AppState.GJBTSchemeDic[btfnName];
								// BTFN entries are uploaded under the fixed group BTFN, with a
								// placeholder type and play.
								if (FollowPlanHelper.AddShareScheme("BTFN", btfnName, "无", "无", gJBTScheme.GetFileValue()))
								{
									uploadedBtfnCount++;
								}
							}
							HelperUtils.CloseProgress();
							// Only a complete upload, with both counts matching, records the new
							// share state through AddShareSchemeState.
							if (count != num || btfnCount != uploadedBtfnCount)
							{
								HelperUtils.ShowMessage("方案没有全部上传，请重新上传！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
								return;
							}
							else
							{
								if (FollowPlanHelper.AddShareSchemeState(num, uploadedBtfnCount))
								{
									HelperUtils.ShowMessage(HelperUtils.GetSchemeCountText("成功上传", num, uploadedBtfnCount, false), true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
								}
								else
								{
									HelperUtils.ShowMessage("上传失败，请重新上传！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
								}
							}
						}
					}
					else
					{
						// The share code is read from the settings at ConfigFilePath. An empty
						// code or one that decodes to an empty string opens the settings dialog
						// instead of downloading.
						string text = HelperUtils.ReadRegValue(this.ConfigFilePath, "ShareCode", "");
						string decodeShareCode = ConfigurationStatus.ShareBets.GetDecodeShareCode(text);
						if (text == "")
						{
							HelperUtils.ShowMessage("请输入上级发给你的共享码！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
							this.Ckb_ShareSchemeManage_Click(null, null);
							return;
						}
						else
						{
							if (decodeShareCode == "")
							{
								HelperUtils.ShowMessage("您输入的共享码错误，请重新输入！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
								this.Ckb_ShareSchemeManage_Click(null, null);
								return;
							}
							else
							{
								string followUserList = FollowPlanHelper.GetFollowUserList(decodeShareCode);
								// The sender's allowed list is comma-separated, and this account's
								// ID must match one entry exactly.
								string[] source = followUserList.Split(new char[]
								{
									','
								});
								if (!source.Contains(AppState.AccountData.ID))
								{
									HelperUtils.ShowMessage("您不在上级允许的清单中！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
									return;
								}
								else
								{
									int sharedSchemeCount = 0;
									int sharedBtfnCount = 0;
									string data = "";
									// On failure, data holds the message to show; on success, the
									// two counts say how many items to fetch.
									if (!FollowPlanHelper.TryGetShareSchemeCount(decodeShareCode, text, ref data, ref sharedSchemeCount, ref sharedBtfnCount))
									{
										HelperUtils.ShowMessage(data, true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
										return;
									}
									else
									{
										// The clear question comes before the download
										// confirmation, but clearing runs only if the user then
										// confirms the download.
										bool clearSchemes = AppState.AccountData.SchemeDic.Count + AppState.BTFNNameList.Count > 0 && HelperUtils.ShowConfirm("在下载方案之前是否要清空当前全部方案？\r\n确定：清空当前全部方案，取消：不清空", false, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
										int downloadedSchemeCount = 0;
										int downloadedBtfnCount = 0;
										long progressMax = sharedSchemeCount + sharedBtfnCount;
										if (HelperUtils.ShowConfirm(HelperUtils.GetSchemeCountText("是否要下载上级共享的", sharedSchemeCount, sharedBtfnCount, true), false, System.Windows.Forms.MessageBoxIcon.Asterisk, ""))
										{
											if (clearSchemes)
											{
												this.ClearAllSchemes();
											}
											HelperUtils.ShowProgress(this, "", progressMax, 2);
											bool cancelled = false;
											// Items are fetched by index from 0 to the reported
											// count minus 1, and each reply is an XML document.
											for (int i = 0; i < sharedSchemeCount; i++)
											{
												if (HelperUtils.StepProgress(ref cancelled))
												{
													break;
												}
												string schemeXml = "";
												if (FollowPlanHelper.TryGetShareSchemeList(AppState.Config.Lottery.GroupString, decodeShareCode, i, ref data, ref schemeXml))
												{
													XmlDocument xmlDocument = new XmlDocument();
													// With no resolver, the parser fetches no external
													// resources, such as a DTD, that the received XML
													// refers to.
													xmlDocument.XmlResolver = null;
													xmlDocument.LoadXml(schemeXml);
													// Only the first Scheme/Item node is used, and it
													// must have FNName and Value children. A missing
													// child throws, which ends the whole download in the
													// outer catch.
													XmlNodeList xmlNodeList = xmlDocument.SelectNodes("Scheme/Item");
													XmlNode xmlNode = xmlNodeList[0];
													string schemeName = xmlNode.SelectSingleNode("FNName").InnerText;
													string schemeValue = xmlNode.SelectSingleNode("Value").InnerText;
													ConfigurationStatus.Scheme schemeByFileValue = ConfigurationStatus.Scheme.GetSchemeByFileValue(schemeValue, schemeName);
													// Both the name and the CHType become parts of a
													// local file name, so entries failing
													// IsPlainFileName are skipped and not counted.
													if (schemeByFileValue != null && this.IsPlainFileName(schemeName) && this.IsPlainFileName(schemeByFileValue.CHType))
													{
														AppState.AccountData.SchemeDic[schemeName] = schemeByFileValue;
														if (!AppState.SchemeNameList.Contains(schemeName))
														{
															AppState.SchemeNameList.Add(schemeName);
														}
														downloadedSchemeCount++;
													}
												}
											}
											for (int j = 0; j < sharedBtfnCount; j++)
											{
												if (HelperUtils.StepProgress(ref cancelled))
												{
													break;
												}
												string btfnXml = "";
												if (FollowPlanHelper.TryGetShareSchemeList("BTFN", decodeShareCode, j, ref data, ref btfnXml))
												{
													XmlDocument xmlDocument = new XmlDocument();
													xmlDocument.XmlResolver = null;
													xmlDocument.LoadXml(btfnXml);
													XmlNodeList xmlNodeList = xmlDocument.SelectNodes("Scheme/Item");
													XmlNode xmlNode = xmlNodeList[0];
													string btfnName = xmlNode.SelectSingleNode("FNName").InnerText;
													string btfnValue = xmlNode.SelectSingleNode("Value").InnerText;
													ConfigurationStatus.GJBTScheme bTFNByFileValue = ConfigurationStatus.GJBTScheme.GetBTFNByFileValue(btfnValue);
													// The BTFN name also becomes a file name, so it gets
													// the same check.
													if (bTFNByFileValue != null && this.IsPlainFileName(btfnName))
													{
														AppState.GJBTSchemeDic[btfnName] = bTFNByFileValue;
														if (!AppState.BTFNNameList.Contains(btfnName))
														{
															AppState.BTFNNameList.Add(btfnName);
														}
														downloadedBtfnCount++;
													}
												}
											}
											HelperUtils.CloseProgress();
											// A partial download still saves and shows whatever
											// did arrive; only the message differs.
											if (sharedSchemeCount != downloadedSchemeCount || sharedBtfnCount != downloadedBtfnCount)
											{
												HelperUtils.ShowMessage("方案没有全部下载，请重新下载！", true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
											}
											else
											{
												HelperUtils.ShowMessage(HelperUtils.GetSchemeCountText("成功下载", downloadedSchemeCount, downloadedBtfnCount, false), true, System.Windows.Forms.MessageBoxIcon.Asterisk, "");
											}
											// Downloaded items exist only in memory until these
											// calls write them to SchemePath and the BTFN folder.
											this.ExportAllSchemes("");
											this.SaveBTFNFolder(false, "");
											HelperUtils.SortNames(AppState.SchemeNameList);
											this.RefreshSchemeViews();
											this.UpdateSchemeButtons();
											this.Egv_SchemeList_CellClick(null, null);
										}
									}
								}
							}
						}
					}
				}
				catch
				{
				}
				// Also runs after a swallowed exception, so an error during a transfer does not
				// leave the progress dialog open.
				HelperUtils.CloseProgress();
			}
		}
		/// <summary>
		/// True only for a non-empty name that is neither . nor .. and contains no invalid
		/// file-name character. For example, a\b or ..\x is rejected, which keeps a received name
		/// from pointing outside the target folder.
		/// </summary>
		private bool IsPlainFileName(string name)
		{
			return !string.IsNullOrEmpty(name) && name != "." && name != ".." && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
		}
		/// <summary>
		/// Opens the sender management form in CJEncrypt mode.
		/// </summary>
		private void CJEncryptManage_Click(object sender, System.EventArgs e)
		{
			FrmSendBets frmSendBets = new FrmSendBets(true, this.ConfigFilePath, ClientManageMode.CJEncrypt);
			frmSendBets.ShowDialog();
		}
		/// <summary>
		/// Sets up the read-only LS statistics grid in virtual mode. Column 0, the scheme name, is
		/// hidden, and column 1, the content, fills the spare width.
		/// </summary>
		private void InitLSDataGrid()
		{
			List<int> widthList = new List<int>
			{
				1,
				1,
				1,
				1,
				1,
				1,
				1,
				1,
				1
			};
			List<string> names = new List<string>
			{
				"方案名称",
				"内容",
				"目前连中",
				"上次连中",
				"目前连错",
				"上次开出",
				"今日未出",
				"昨日未出",
				"一周未出"
			};
			List<int> columnWidths = new List<int>
			{
				90,
				130,
				71,
				71,
				71,
				71,
				71,
				71,
				71,
				71
			};
			List<bool> readOnlyFlags = new List<bool>
			{
				true,
				true,
				true,
				true,
				true,
				true,
				true,
				true,
				true
			};
			List<bool> visibleFlags = new List<bool>
			{
				false,
				true,
				true,
				true,
				true,
				true,
				true,
				true,
				true
			};
			this.Egv_LSDataList.BuildColumns(widthList, names, columnWidths, readOnlyFlags, visibleFlags, null);
			this.Egv_LSDataList.MultiSelect = false;
			this.Egv_LSDataList.VirtualMode = true;
			HelperUtils.SetGridFontSize(this.Egv_LSDataList, 9);
			this.Egv_LSDataList.Columns[1].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Egv_LSDataList.CellValueNeeded += this.Egv_LSDataList_CellValueNeeded;
			List<string> list = new List<string>
			{
				"方案名称",
				"下期投注内容",
				"目前连中N轮",
				"上次连中N轮",
				"目前连错N轮",
				"上次第N轮开出",
				"今日最长N轮未出",
				"昨日最长N轮未出",
				"一周最长N轮未出",
				"一月最长N轮未出"
			};
			// Sorting is turned off because virtual-mode rows map by index to lsDataViews, and a
			// sort would not reorder that list. Each header also gets a tooltip with a longer
			// column title.
			for (int i = 0; i < this.Egv_LSDataList.ColumnCount; i++)
			{
				this.Egv_LSDataList.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
				this.Egv_LSDataList.Columns[i].HeaderCell.ToolTipText = list[i];
			}
		}
		/// <summary>
		/// Fills LS cells from lsDataViews by row index. Column 0 shows GetSelectLSFN for every
		/// row. Column 2 uses the gain color when IsBJ is set and the loss color otherwise. All
		/// other columns use the gain color or LSTextColor. Errors are swallowed, leaving the cell
		/// empty.
		/// </summary>
		private void Egv_LSDataList_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (this.Egv_LSDataList.RowCount != 0 && lsDataViews.Count != 0)
				{
					System.Windows.Forms.DataGridViewCell dataGridViewCell = this.Egv_LSDataList.Rows[e.RowIndex].Cells[e.ColumnIndex];
					ConfigurationStatus.LSDataView lSDataView = lsDataViews[e.RowIndex];
					string value = "";
					if (e.ColumnIndex == 0)
					{
						value = GetSelectLSFN();
					}
					else if (e.ColumnIndex == 1)
					{
						value = lSDataView.Value;
					}
					else if (e.ColumnIndex == 2)
					{
						dataGridViewCell.Style.SelectionForeColor = (dataGridViewCell.Style.ForeColor = (lSDataView.IsBJ ? AppState.GetGainColor() : AppState.GetLossColor()));
						value = lSDataView.LZExpect;
					}
					else if (e.ColumnIndex == 3)
					{
						value = lSDataView.LastLZExpect;
					}
					else if (e.ColumnIndex == 4)
					{
						value = lSDataView.LGExpect;
					}
					else if (e.ColumnIndex == 5)
					{
						value = lSDataView.PerExpect;
					}
					else if (e.ColumnIndex == 6)
					{
						value = lSDataView.TodayExpect;
					}
					else if (e.ColumnIndex == 7)
					{
						value = lSDataView.YesterdayExpect;
					}
					else if (e.ColumnIndex == 8)
					{
						value = lSDataView.WeekExpect;
					}
					e.Value = value;
					// Column 2 already got its color above, so the general color is applied only
					// to the other columns.
					if (e.ColumnIndex != 2)
					{
						dataGridViewCell.Style.ForeColor = (dataGridViewCell.Style.SelectionForeColor = (lSDataView.IsBJ ? AppState.GetGainColor() : AppState.LSTextColor));
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Sets the row count to the number of LS views, then auto-sizes columns to fit the new
		/// content.
		/// </summary>
		private void ResizeLSDataGrid()
		{
			int rowsCount = this.lsDataViews.Count;
			HelperUtils.SetGridRowCount(this.Egv_LSDataList, rowsCount);
			this.Egv_LSDataList.AutoResizeColumns();
		}
		/// <summary>
		/// The LSBJ type and expect controls are usable only while the checkbox is checked.
		/// Rdb_LSBJType_CheckedChanged then runs again so the controls that depend on the radio
		/// state update too.
		/// </summary>
		private void Ckb_LSBJ_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Cbb_LSBJType.Enabled = (this.Rdb_LSBJType.Enabled = (this.Rdb_LSBJExpect.Enabled = (this.Lbl_LSBJExpect2.Enabled = this.Ckb_LSBJ.Checked)));
			this.Rdb_LSBJType_CheckedChanged(null, null);
		}
	}
}
