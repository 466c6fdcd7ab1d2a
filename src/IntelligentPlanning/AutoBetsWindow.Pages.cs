/*
 * Edits, stores and displays multiplier schemes (GJBTScheme), each a named list of rounds that
 * holds a multiple and jump targets. Names are kept in order in AppState.BTFNNameList and contents
 * in AppState.GJBTSchemeDic, and each scheme is saved as a .txt file named after it. The grids run
 * in virtual mode and read these shared collections on demand, so every edit ends with
 * RefreshBTFNGrids or Invalidate to resize or repaint them. A second grid toggles the visible tab
 * pages through ShowTaps, which is built from a saved setting. CalculateTJResults runs on a worker
 * thread: it replays one scheme over past draws from oldest to newest, settles each bet, collects
 * per-draw and per-day rows, and hands both lists to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        #region 高级倍投

        /// <summary>
        /// Virtual-mode grids hold no cell data and ask the handlers below for every value as they
        /// paint. Their row counts must therefore be set separately, which RefreshBTFNGrids does.
        /// </summary>
        private void InitBTFNGrid()
        {
            Egv_BTFNMain.BuildColumns(new List<int> { 1 }, new List<string> { "倍投方案" }, new List<int> { 200 }, new List<bool> { true }, new List<bool> { true }, null);
            Egv_BTFNMain.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_BTFNMain, 9);
            Egv_BTFNMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Choosing another scheme resizes the rounds grid to fit that scheme.
            Egv_BTFNMain.CellValueNeeded += Egv_BTFNMain_CellValueNeeded;
            Egv_BTFNMain.SelectionChanged += Egv_BTFNMain_SelectionChanged;
            Egv_BTFNTimesList.BuildColumns(new List<int> { 1, 1, 1, 1, 1, 1 }, new List<string> { "局数", "倍数", "中后跳转", "挂后跳转", "盈利跳转", "亏损跳转" }, new List<int> { 60, 90, 90, 90, 110, 110 }, new List<bool> { true, true, true, true, true, true }, new List<bool> { true, true, true, true, true, true }, null);
            Egv_BTFNTimesList.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_BTFNTimesList, 9);
            Egv_BTFNTimesList.CellValueNeeded += Egv_BTFNTimesList_CellValueNeeded;
            // Sorting is turned off on both grids, so row order always follows the list indexes
            // that the value handlers read.
            foreach (DataGridViewColumn column in Egv_BTFNMain.Columns.Cast<DataGridViewColumn>().Concat(Egv_BTFNTimesList.Columns.Cast<DataGridViewColumn>()))
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void Egv_BTFNMain_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid can ask for a row past the end of the list while its row count lags behind
            // a removal. Such rows stay blank.
            if (e.RowIndex < AppState.BTFNNameList.Count)
            {
                e.Value = AppState.BTFNNameList[e.RowIndex];
            }
        }

        private void Egv_BTFNTimesList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The selected scheme is looked up again on every cell request, so the rounds grid
            // always shows the current selection.
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            if (gJBTScheme == null || e.RowIndex >= gJBTScheme.TimesSchemeList.Count)
            {
                return;
            }
            ConfigurationStatus.TimesScheme timesScheme = gJBTScheme.TimesSchemeList[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    e.Value = timesScheme.ID;
                    break;
                case 1:
                    e.Value = timesScheme.Times;
                    break;
                case 2:
                    e.Value = timesScheme.YesAfter;
                    break;
                case 3:
                    e.Value = timesScheme.NoAfter;
                    break;
                case 4:
                    // The profit and loss jumps show a blank unless their flag is set. For
                    // example, with IsYLTZ false, column 4 stays empty whatever YLAfter holds.
                    e.Value = timesScheme.IsYLTZ ? timesScheme.YLAfter : "";
                    break;
                case 5:
                    e.Value = timesScheme.IsKSTZ ? timesScheme.KSAfter : "";
                    break;
            }
        }

        private void Egv_BTFNMain_SelectionChanged(object sender, EventArgs e)
        {
            RefreshBTFNGrids(false, false);
        }

        private string GetSelectedBTFNName()
        {
            // Returns "" when no row is selected or the selected row is past the name list.
            // Callers treat that as having no scheme.
            if (Egv_BTFNMain.SelectedRows.Count == 0 || Egv_BTFNMain.SelectedRows[0].Index >= AppState.BTFNNameList.Count)
            {
                return "";
            }
            return AppState.BTFNNameList[Egv_BTFNMain.SelectedRows[0].Index];
        }

        private ConfigurationStatus.GJBTScheme GetSelectedBTFN()
        {
            string text = GetSelectedBTFNName();
            // A name with no dictionary entry gives null, and RefreshBTFNGrids then disables the
            // rounds panel.
            return AppState.GJBTSchemeDic.ContainsKey(text) ? AppState.GJBTSchemeDic[text] : null;
        }

        private int GetSelectedTimesIndex()
        {
            // -1 means that no round is selected. Callers still check the upper bound themselves.
            return (Egv_BTFNTimesList.SelectedRows.Count == 0) ? -1 : Egv_BTFNTimesList.SelectedRows[0].Index;
        }

        /// <summary> 读取文件夹中的高级倍投，返回个数 </summary>
        private int LoadBTFNFolder(string pPath)
        {
            // Counts only the files that parse into a scheme. When GetBTFNByFileValue returns
            // null, the file is skipped without a message.
            int num = 0;
            foreach (FileInfo fileInfo in new DirectoryInfo(pPath).GetFiles("*.txt"))
            {
                // The file name without its extension becomes the scheme name, which matches the
                // pPath + name + ".txt" path that SaveBTFNFolder writes.
                string text = Path.GetFileNameWithoutExtension(fileInfo.Name);
                ConfigurationStatus.GJBTScheme gJBTScheme = ConfigurationStatus.GJBTScheme.GetBTFNByFileValue(HelperUtils.ReadFileText(fileInfo.FullName));
                if (gJBTScheme != null)
                {
                    // A loaded scheme replaces any in-memory scheme of the same name. The name is
                    // added only once, so loading a folder twice adds no duplicate names.
                    AppState.GJBTSchemeDic[text] = gJBTScheme;
                    if (!AppState.BTFNNameList.Contains(text))
                    {
                        AppState.BTFNNameList.Add(text);
                    }
                    num++;
                }
            }
            // The list is sorted and the main grid is resized once, after all files are read.
            HelperUtils.SortNames(AppState.BTFNNameList);
            RefreshBTFNGrids(true, false);
            return num;
        }

        /// <summary> 高级倍投写入文件夹（空为 GJBTScheme 文件夹） </summary>
        private void SaveBTFNFolder(bool pShowHint, string pPath = "")
        {
            if (pPath == "")
            {
                // With no path given, the default BTFNPath is used. The path is joined directly to
                // the name, so pPath must end with a separator.
                pPath = BTFNPath;
            }
            HelperUtils.CreateFolder(pPath);
            // Only names that have a dictionary entry are written. Files are never removed here;
            // the delete handler removes its own file.
            foreach (string text in AppState.BTFNNameList)
            {
                if (AppState.GJBTSchemeDic.ContainsKey(text))
                {
                    HelperUtils.WriteFileText(pPath + text + ".txt", AppState.GJBTSchemeDic[text].GetFileValue());
                }
            }
            if (pShowHint)
            {
                HelperUtils.ShowMessage("保存成功！", true, MessageBoxIcon.Asterisk, "");
            }
        }

        /// <summary> 刷新高级倍投列表（pRefreshList）和所选方案的局数，pSelectLast 时选中最后一个方案 </summary>
        private void RefreshBTFNGrids(bool pRefreshList, bool pSelectLast)
        {
            if (pRefreshList)
            {
                HelperUtils.SetGridRowCount(Egv_BTFNMain, AppState.BTFNNameList.Count);
                if (pSelectLast)
                {
                    // Selecting the last row picks a newly added scheme, because new names are
                    // appended to the end of the list.
                    HelperUtils.SelectGridRow(Egv_BTFNMain, AppState.BTFNNameList.Count - 1);
                }
                // The scheme editors list the advanced multiplier schemes.
                if (!IsEditingScheme && IsUIReady)
                {
                    // Runs the scheme-list click handler with null arguments. It is skipped while
                    // a scheme is being edited and before the UI is ready.
                    Egv_SchemeList_CellClick(null, null);
                }
            }
            // The rounds grid is resized after any list change. When no scheme is selected it gets
            // 0 rows and the edit panel is disabled.
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            HelperUtils.SetGridRowCount(Egv_BTFNTimesList, (gJBTScheme == null) ? 0 : gJBTScheme.TimesSchemeList.Count);
            Pnl_TimesBottom.Enabled = gJBTScheme != null;
        }

        private void SortTimesSchemes(List<ConfigurationStatus.TimesScheme> pList)
        {
            // Sorts in place by ascending ID, so the saved rounds are in ID order.
            pList.Sort((left, right) => left.ID.CompareTo(right.ID));
        }

        /// <summary> 切换到高级倍投并选中方案 </summary>
        public void SwitchToBTFN(string pName)
        {
            // The tab is made visible first and is then selected by its text.
            SetTabSelected(Tap_BTFN.Tag.ToString(), true, true);
            HelperUtils.SelectTab(Tab_Main, Tap_BTFN.Text);
            // This first refresh sets the row count, so the row exists before it is selected. The
            // second refresh then sizes the rounds grid for that row; an unknown name leaves the
            // current selection as it is.
            RefreshBTFNGrids(true, false);
            int index = AppState.BTFNNameList.IndexOf(pName);
            if (index >= 0)
            {
                HelperUtils.SelectGridRow(Egv_BTFNMain, index);
            }
            RefreshBTFNGrids(false, false);
        }

        private void Ckb_AddBTFN_Click(object sender, EventArgs e)
        {
            string text;
            while (true)
            {
                // Proposes the first free default name, starting from count + 1. For example, with
                // "倍投1" and "倍投3" the count is 2, so i starts at 3, which is taken, and "倍投4" is
                // proposed.
                int i = AppState.BTFNNameList.Count + 1;
                while (AppState.BTFNNameList.Contains("倍投" + i))
                {
                    i++;
                }
                text = HelperUtils.ShowInput("请输入倍投方案的名称", "倍投" + i, "", false, "");
                if (text == "")
                {
                    // An empty input cancels the whole add.
                    return;
                }
                // The prompt repeats until the name is new and IsPlainFileName accepts it, because
                // the name becomes a file name.
                if (!AppState.BTFNNameList.Contains(text) && IsPlainFileName(text))
                {
                    break;
                }
                HelperUtils.ShowMessage("倍投方案【" + text + "】已存在或名称不正确，请重新输入！", true, MessageBoxIcon.Asterisk, "");
            }
            ConfigurationStatus.GJBTScheme gJBTScheme = new ConfigurationStatus.GJBTScheme();
            // A new scheme starts with one round: multiple 1, with both jumps going to round 1. It
            // is saved at once, so its file exists before any round is edited.
            gJBTScheme.TimesSchemeList.Add(new ConfigurationStatus.TimesScheme { ID = 1, Times = 1.0, YesAfter = 1, NoAfter = 1 });
            AppState.GJBTSchemeDic[text] = gJBTScheme;
            AppState.BTFNNameList.Add(text);
            SaveBTFNFolder(false, "");
            RefreshBTFNGrids(true, true);
        }

        private void Ckb_DeleteBTFN_Click(object sender, EventArgs e)
        {
            string text = GetSelectedBTFNName();
            if (text == "" || !HelperUtils.ShowConfirm("是否要删除【" + text + "】？", true, MessageBoxIcon.Asterisk, ""))
            {
                return;
            }
            // The file path is built like SaveBTFNFolder's default path. The file is deleted
            // before the scheme leaves memory.
            File.Delete(BTFNPath + text + ".txt");
            AppState.GJBTSchemeDic.Remove(text);
            AppState.BTFNNameList.Remove(text);
            RefreshBTFNGrids(true, false);
        }

        /// <summary> 输入一局："倍数,中后跳转局数,挂后跳转局数" </summary>
        private bool InputTimesScheme(ConfigurationStatus.TimesScheme pTimes, string pDefault)
        {
            // The prompt names the round by its ID. The answer is three comma-separated values.
            string text = HelperUtils.ShowInput("请输入第" + pTimes.ID + "局的 倍数,中后跳转局数,挂后跳转局数", pDefault, "", false, "");
            if (text == "")
            {
                return false;
            }
            // Both the ASCII comma and the full-width comma separate the values.
            string[] parts = text.Split(new char[] { ',', '，' });
            double times;
            int yesAfter;
            int noAfter;
            // Needs exactly three parts, a multiple above 0 and both jumps at least 1. For
            // example, "2,1,3" sets Times 2, YesAfter 1 and NoAfter 3, while "2,0,1" is rejected.
            // pTimes changes only after all three values have parsed, so it stays untouched on
            // cancel or error.
            if (parts.Length != 3 || !double.TryParse(parts[0].Trim(), out times) || times <= 0.0 || !int.TryParse(parts[1].Trim(), out yesAfter) || yesAfter < 1 || !int.TryParse(parts[2].Trim(), out noAfter) || noAfter < 1)
            {
                HelperUtils.ShowMessage("输入格式不正确！", true, MessageBoxIcon.Asterisk, "");
                return false;
            }
            pTimes.Times = times;
            pTimes.YesAfter = yesAfter;
            pTimes.NoAfter = noAfter;
            return true;
        }

        private void Ckb_AddTimes_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            if (gJBTScheme == null)
            {
                return;
            }
            List<ConfigurationStatus.TimesScheme> list = gJBTScheme.TimesSchemeList;
            // The new round is numbered count + 1, and the suggested multiple doubles the last
            // one. For example, a last multiple of 4 suggests "8,1,1", and an empty list suggests
            // "1,1,1".
            ConfigurationStatus.TimesScheme timesScheme = new ConfigurationStatus.TimesScheme { ID = list.Count + 1 };
            double times = (list.Count == 0) ? 1.0 : (list[list.Count - 1].Times * 2.0);
            if (InputTimesScheme(timesScheme, string.Format("{0},1,1", times)))
            {
                // The round is added only after valid input. The grid is then resized and the new
                // row selected.
                list.Add(timesScheme);
                RefreshBTFNGrids(false, false);
                HelperUtils.SelectGridRow(Egv_BTFNTimesList, list.Count - 1);
            }
        }

        private void Ckb_EditTimes_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            int index = GetSelectedTimesIndex();
            if (gJBTScheme == null || index < 0 || index >= gJBTScheme.TimesSchemeList.Count)
            {
                return;
            }
            ConfigurationStatus.TimesScheme timesScheme = gJBTScheme.TimesSchemeList[index];
            // The prompt starts with the current values. The round is changed in place, so the row
            // count stays the same and a repaint is enough.
            if (InputTimesScheme(timesScheme, string.Format("{0},{1},{2}", timesScheme.Times, timesScheme.YesAfter, timesScheme.NoAfter)))
            {
                Egv_BTFNTimesList.Invalidate();
            }
        }

        private void Ckb_DeleteTimes_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            int index = GetSelectedTimesIndex();
            if (gJBTScheme == null || index < 0 || index >= gJBTScheme.TimesSchemeList.Count)
            {
                return;
            }
            List<ConfigurationStatus.TimesScheme> list = gJBTScheme.TimesSchemeList;
            list.RemoveAt(index);
            // The rounds stay numbered 1..n.
            for (int i = 0; i < list.Count; i++)
            {
                // For example, deleting round 2 of four rounds leaves IDs 1, 2, 3.
                list[i].ID = i + 1;
            }
            RefreshBTFNGrids(false, false);
        }

        private void Ckb_ClearTimes_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            if (gJBTScheme != null && HelperUtils.ShowConfirm("是否要清空【" + GetSelectedBTFNName() + "】的全部局数？", true, MessageBoxIcon.Asterisk, ""))
            {
                // Round changes from add, edit, delete and clear stay in memory until
                // Ckb_SaveTimes writes them.
                gJBTScheme.TimesSchemeList.Clear();
                RefreshBTFNGrids(false, false);
            }
        }

        private void Ckb_SaveTimes_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            if (gJBTScheme == null)
            {
                return;
            }
            // A scheme with no rounds is not saved.
            if (gJBTScheme.TimesSchemeList.Count == 0)
            {
                HelperUtils.ShowMessage("请先添加局数！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            SortTimesSchemes(gJBTScheme.TimesSchemeList);
            // Every scheme in the name list is written, not just the selected one.
            SaveBTFNFolder(true, "");
        }

        /// <summary> 批量修改倍数：乘以或加上一个数，可跳过第一局 </summary>
        private void Ckb_BTFNEdit_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.GJBTScheme gJBTScheme = GetSelectedBTFN();
            if (gJBTScheme == null)
            {
                return;
            }
            double value = Convert.ToDouble(Nm_BTFNEdit.Value);
            foreach (ConfigurationStatus.TimesScheme timesScheme in gJBTScheme.TimesSchemeList)
            {
                // The round skipped is the one whose ID is 1, not the one in the first position.
                if (Ckb_BTFNEditSkip.Checked && timesScheme.ID == 1)
                {
                    continue;
                }
                // Index 1 adds the value; any other index multiplies by it. For example, value 2
                // on multiples 1, 2, 4 gives 2, 4, 8 when multiplying and 3, 4, 6 when adding.
                // With skip checked, multiplying gives 1, 4, 8. The change stays in memory until
                // it is saved.
                timesScheme.Times = (Cbb_BTFNEdit.SelectedIndex == 1) ? (timesScheme.Times + value) : (timesScheme.Times * value);
            }
            Egv_BTFNTimesList.Invalidate();
        }

        #endregion

        #region 选项卡

        /// <summary> 读取选项卡的显示设置（ShowTapData），没有设置的选项卡显示 </summary>
        private void LoadShowTaps()
        {
            Dictionary<string, ConfigurationStatus.ShowTap> savedTaps = new Dictionary<string, ConfigurationStatus.ShowTap>();
            // The saved setting is a comma-separated list of entries, each read by the ShowTap
            // constructor. Entries that throw are dropped by the empty catch.
            foreach (string item in HelperUtils.ReadRegValue(ConfigFilePath, "ShowTapData", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    ConfigurationStatus.ShowTap showTap = new ConfigurationStatus.ShowTap(item);
                    // A later entry with the same name overwrites an earlier one.
                    savedTaps[showTap.Name] = showTap;
                }
                catch
                {
                }
            }
            // Builds one entry per page, in AllTabPages order. Pages with no saved entry get index
            // i and are shown. Saved entries whose names match no page are dropped.
            ShowTaps = new List<ConfigurationStatus.ShowTap>();
            for (int i = 0; i < AllTabPages.Count; i++)
            {
                string tabTag = AllTabPages[i].Tag.ToString();
                ShowTaps.Add(savedTaps.ContainsKey(tabTag) ? savedTaps[tabTag] : new ConfigurationStatus.ShowTap(tabTag, i, true));
            }
            HelperUtils.SetGridRowCount(Egv_ShowTapList, ShowTaps.Count);
            // The header check box is updated to match the loaded states.
            Egv_ShowTapList.RefreshHeaderCheckState();
        }

        private void InitShowTapGrid()
        {
            Egv_ShowTapList.BuildColumns(new List<int> { 0, 1 }, new List<string> { "选项卡" }, new List<int> { 24, 200 }, new List<bool> { false, true }, new List<bool> { true, true }, null);
            Egv_ShowTapList.VirtualMode = true;
            HelperUtils.SetGridFontSize(Egv_ShowTapList, 9);
            Egv_ShowTapList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_ShowTapList.CellValueNeeded += Egv_ShowTapList_CellValueNeeded;
            // CellValuePushed receives the user's edits to the virtual cells.
            Egv_ShowTapList.CellValuePushed += Egv_ShowTapList_CellValuePushed;
            for (int i = 0; i < Egv_ShowTapList.ColumnCount; i++)
            {
                Egv_ShowTapList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void Egv_ShowTapList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= ShowTaps.Count)
            {
                return;
            }
            ConfigurationStatus.ShowTap showTap = ShowTaps[e.RowIndex];
            // Column 0 shows the Selected flag and any other column shows the name. The cast gives
            // both branches the same type.
            e.Value = (e.ColumnIndex == 0) ? (object)showTap.Selected : showTap.Name;
        }

        private void Egv_ShowTapList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // The settings page stays, so hidden pages can be shown again.
            if (e.RowIndex < ShowTaps.Count && e.ColumnIndex == 0 && ShowTaps[e.RowIndex].Name != Tap_Setting.Tag.ToString())
            {
                // Only the check column is acted on. The pushed value is converted to bool and
                // passed to SetTabSelected.
                SetTabSelected(ShowTaps[e.RowIndex].Name, Convert.ToBoolean(e.Value), true);
            }
        }

        #endregion

        #region 加载中、统计

        private void RunProgress_ButtonClick(object sender, EventArgs e)
        {
            if (runProgress != null)
            {
                runProgress.Close();
            }
        }

        private void Ckb_TJStop_Click(object sender, EventArgs e)
        {
            // Aborts only a TJThread that is still running. When the abort lands inside the
            // replay, the worker rethrows before its Invoke, so the grids are reset to the
            // previous results.
            Thread thread = AppState.ThreadHolder.TJThread;
            if (thread != null && thread.IsAlive)
            {
                thread.Abort();
                ResetTJRefreshState();
            }
        }

        private void ResetTJRefreshState()
        {
            // Runs on the UI thread both after a stop and when a run finishes. It sizes both
            // virtual grids to the current lists and re-enables refreshing.
            HelperUtils.SetGridRowCount(Egv_TJDataList1, tjDayViews.Count);
            HelperUtils.SetGridRowCount(Egv_TJDataList2, tjExpectViews.Count);
            Egv_TJDataList1.AutoResizeColumns();
            Btn_TJRefresh.Enabled = true;
            Pnl_TJRight3.Visible = false;
        }

        /// <summary> 点击上表的日期，下表转到当天的第一期 </summary>
        private void Egv_TJDataList1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and out-of-range rows give -1. Otherwise FindIndex returns the first
            // draw row with the same date, which is the earliest draw of that day because rows are
            // added in replay order.
            int index = (e.RowIndex < 0 || e.RowIndex >= tjDayViews.Count) ? -1 : tjExpectViews.FindIndex(t => t.Date == tjDayViews[e.RowIndex].Date);
            // Also checked against the grid's row count, in case the grid has not been resized
            // yet.
            if (index >= 0 && index < Egv_TJDataList2.RowCount)
            {
                Egv_TJDataList2.CurrentCell = Egv_TJDataList2.Rows[index].Cells[0];
                // Scrolls the grid so that the matched row is at the top.
                Egv_TJDataList2.FirstDisplayedScrollingRowIndex = index;
            }
        }

        private void Ckb_AutoSizeTJ_Click(object sender, EventArgs e)
        {
            Egv_TJDataList1.AutoResizeColumns();
            Egv_TJDataList2.AutoResizeColumns();
        }

        /// <summary>
        /// 自动统计：在日期（和时段）范围内从旧到新逐期回放方案，按统计的奖金结算，
        /// 得出每期（tjExpectViews）和每天（tjDayViews）的投注、盈亏和炸（最后一轮挂）的记录。
        /// </summary>
        private void CalculateTJResults(object state)
        {
            // state is the TJData passed when the thread starts.
            ConfigurationStatus.TJData tjData = state as ConfigurationStatus.TJData;
            List<ConfigurationStatus.TJDataView1> dayList = new List<ConfigurationStatus.TJDataView1>();
            List<ConfigurationStatus.TJDataView2> expectList = new List<ConfigurationStatus.TJDataView2>();
            // The check methods fill error. It is shown on the UI thread after the run.
            string error = "";
            try
            {
                // An unknown scheme name throws here. The exception is logged below, and empty
                // lists are published.
                ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic[tjData.FNName];
                ConfigurationStatus.FNBase fnBase = scheme.FNInfo;
                ConfigurationStatus.BetsScheme betsScheme = new ConfigurationStatus.BetsScheme();
                betsScheme.SchemeInfo = scheme;
                // The three checks stop at the first failure, which leaves its message in error
                // and replays nothing.
                if (fnBase.CheckCount(betsScheme, ref error) && PrepareMultiplier(betsScheme, ref error) && ValidateTimesJumps(betsScheme, ref error))
                {
                    // A separate AutoBets holds this replay's plans and multiplier state.
                    ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets("自动统计");
                    autoBets.BetsSchemeDic[scheme.Name] = betsScheme;
                    ConfigurationStatus.SCTimesCount times = betsScheme.Times;
                    List<ConfigurationStatus.OpenData> openList = AppState.OpenDataList;
                    // Without a time selection, the window is the whole day, from 0 to one day.
                    TimeSpan beginTime = tjData.TimeSelect ? DateTime.Parse(tjData.StartTime).TimeOfDay : TimeSpan.Zero;
                    TimeSpan endTime = tjData.TimeSelect ? DateTime.Parse(tjData.EndTime).TimeOfDay : TimeSpan.FromDays(1.0);
                    ConfigurationStatus.TJDataView1 day = null;
                    double dayGain = 0.0;
                    double totalGain = 0.0;
                    int loseCount = 0;
                    int cycleBegin = -1;
                    // OpenDataList is newest first, so the replay walks it backwards.
                    for (int index = openList.Count - 2; index >= 0; index--)
                    {
                        ConfigurationStatus.OpenData openData = openList[index];
                        TimeSpan time = openData.Time.TimeOfDay;
                        // The date range and the time window both include their ends.
                        if (openData.Time.Date < tjData.StartDate || openData.Time.Date > tjData.EndDate || time < beginTime || time > endTime)
                        {
                            continue;
                        }
                        string date = openData.Time.ToString("yyyy-MM-dd");
                        // A new day row starts when the date changes, and the day gain and loss
                        // streak are reset. With IsReset, the multiplier state and the run start
                        // are also reset at each new day.
                        if (day == null || day.Date != date)
                        {
                            day = new ConfigurationStatus.TJDataView1 { Date = date };
                            dayList.Add(day);
                            dayGain = 0.0;
                            loseCount = 0;
                            if (tjData.IsReset)
                            {
                                autoBets.DefaultTimes(true);
                                cycleBegin = -1;
                            }
                        }
                        ConfigurationStatus.TJDataView2 view = new ConfigurationStatus.TJDataView2 { Date = date, Time = openData.Time.ToString("HH:mm:ss"), Expect = openData.Expect, CodeList = openData.CodeList };
                        // The codes are counted from the draws older than this one, which start at
                        // index + 1.
                        Dictionary<string, ConfigurationStatus.BetsCode> codeDic = fnBase.CountNumber(betsScheme, openList, index + 1);
                        if (!fnBase.IsBetsZJ)
                        {
                            RebuildCodeLists(ref codeDic, fnBase);
                        }
                        ConfigurationStatus.FNBase.AddFNBTIndex(codeDic, betsScheme.FNBTIndexDic);
                        ConfigurationStatus.SCPlan plan = new ConfigurationStatus.SCPlan();
                        plan.SchemeInfo = betsScheme;
                        plan.FNName = scheme.Name;
                        plan.LotteryID = tjData.LotteryID;
                        plan.LotteryName = tjData.LotteryName;
                        plan.PlayType = betsScheme.PlayType;
                        plan.PlayName = betsScheme.PlayName;
                        plan.RXWZ = betsScheme.RXWZ;
                        plan.RXZJ = betsScheme.RXZJ;
                        plan.BeginExpect = plan.EndExpect = openData.Expect;
                        plan.Unit = times.UnitIndex;
                        plan.UnitType = times.Unit;
                        plan.TimesType = times.BTType;
                        plan.TimesDic = times.GetBetsTimesList;
                        plan.FBDic = times.FBList;
                        plan.BTFNName = times.FNName;
                        // The prize is that of a 2-yuan bet, so the bets are priced at 2 yuan.
                        plan.Mode = tjData.Prize / Math.Pow(10.0, plan.Unit - 1);
                        // With Unit 1 the divisor is 1, so Money is 2 and Mode equals Prize. With
                        // Unit 2 they become 0.2 and Prize / 10.
                        plan.Money = 2.0 / Math.Pow(10.0, plan.Unit - 1);
                        betsScheme.BetsCodeDic = codeDic;
                        betsScheme.BetsNumberDic = betsScheme.ConvertFNBetsCode(autoBets, plan, betsScheme, codeDic);
                        plan.NumberList = betsScheme.GetPTNumberList;
                        // A draw with nothing to bet on still gets a row with the day and total
                        // gains, but no plan is stored in it.
                        if (plan.NumberList.Count > 0)
                        {
                            // row is the index this draw's view will get in expectList.
                            int row = expectList.Count;
                            // The previous plan is read before the current one is added to
                            // PlanList.
                            ConfigurationStatus.SCPlan lastPlan = autoBets.GetLastPlan;
                            plan.Number = HelperUtils.GetBetsCodeCount(plan.NumberList, plan.Play, plan.RXWZ);
                            HelperUtils.SettlePlan(betsScheme, plan, openData.CodeList);
                            plan.Code = openData.Code;
                            plan.TotalMoney = plan.FNAutoTotalMoney;
                            // The previous plan's totals are copied in, and this plan's gain and
                            // money are then added under the scheme name. A missing entry counts
                            // as 0.
                            if (lastPlan != null)
                            {
                                plan.FNGainString = lastPlan.FNGainString;
                                plan.FNMoneyString = lastPlan.FNMoneyString;
                            }
                            double gain;
                            plan.FNGainDic.TryGetValue(scheme.Name, out gain);
                            plan.FNGainDic[scheme.Name] = gain + plan.Gain;
                            double money;
                            plan.FNMoneyDic.TryGetValue(scheme.Name, out money);
                            plan.FNMoneyDic[scheme.Name] = money + plan.TotalMoney;
                            autoBets.PlanList.Add(plan);
                            // Counted after the plan is added, which advances the multiplier state
                            // for the next draw.
                            autoBets.CountAutoTimes(plan);
                            view.ValueDic["0"] = plan;
                            // cycleBegin marks the row where the current run of bets began. It is
                            // set at the first bet after a win or a burst.
                            if (cycleBegin == -1)
                            {
                                cycleBegin = row;
                            }
                            day.BetsCount++;
                            day.XZMoney += plan.TotalMoney;
                            dayGain += plan.Gain;
                            totalGain += plan.Gain;
                            day.Gain = dayGain;
                            // For example, running day gains of 5, -7 and -4 give a MaxYL of at
                            // least 5 and a MaxKS of at most -7.
                            day.MaxYL = Math.Max(day.MaxYL, dayGain);
                            day.MaxKS = Math.Min(day.MaxKS, dayGain);
                            // A win clears the loss streak and the run. A cancelled plan counts as
                            // neither a win nor a loss and leaves the streak unchanged.
                            if (plan.IsWin)
                            {
                                day.YesCount++;
                                loseCount = 0;
                                cycleBegin = -1;
                            }
                            else if (!plan.IsCancel)
                            {
                                day.NoCount++;
                                loseCount++;
                                // For example, lose, lose, win, lose gives a MaxLC of 2.
                                day.MaxLC = Math.Max(day.MaxLC, loseCount);
                            }
                            // A burst: the last round lost. The rows of its run are kept for the search.
                            if (plan.TJBZCountString != "")
                            {
                                day.ZRCount++;
                                day.ZRValue += ((day.ZRValue == "") ? "" : ",") + openData.Expect;
                                // Each entry is "expect|gain|begin-end", where end is one past the
                                // burst row. For example, a run over rows 10 to 12 is stored as
                                // "10-13".
                                day.ZRDic[day.ZRCount.ToString()] = string.Format("{0}|{1}|{2}-{3}", openData.Expect, HelperUtils.FormatMoney(plan.Gain, true), cycleBegin, row + 1);
                                // The next bet starts a new run.
                                cycleBegin = -1;
                            }
                            view.Gain1 = plan.Gain;
                        }
                        // Every draw in the window records the day and total gains, even when
                        // nothing was bet on it.
                        view.Gain2 = dayGain;
                        view.Gain3 = totalGain;
                        expectList.Add(view);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Rethrowing ends the thread without publishing, so the stop handler's reset
                // stands.
                throw;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged, and the partial lists are still published below.
                ErrorLogger.LogException(ex, "");
            }
            // Invoke runs the block on the UI thread. It replaces both lists before the grids are
            // resized, then shows any error.
            Invoke((MethodInvoker)delegate
            {
                tjDayViews = dayList;
                tjExpectViews = expectList;
                ResetTJRefreshState();
                if (error != "")
                {
                    HelperUtils.ShowMessage(error, true, MessageBoxIcon.Asterisk, "");
                }
            });
        }

        #endregion
    }
}
