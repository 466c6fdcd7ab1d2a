/*
 * Static helpers for the Windows Forms program, grouped by area. They persist control state under
 * the current user's registry, do UTF-8 file I/O, hold a single-instance lock, parse configuration
 * text, show dialogs and a progress window, adjust grids and combos, work out lottery issue
 * numbers, and hash and encrypt text. Three static fields carry shared state: instanceLock stays
 * open for the life of the process, runProgress is the only progress window, and folderDic
 * remembers the last folder chosen for each owner. Progress is meant to run as ShowProgress, then
 * StepProgress in a loop, then CloseProgress, all on the UI thread. Save and load of control
 * values use matching text formats, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace IntelligentPlanning
{
    public static partial class HelperUtils
    {
        /// <summary> 下一期期号（开奖推送写入） </summary>
        public static string NextExpect = "";

        /// <summary>
        /// Holds the lock file open for the life of the process; closing it would release the
        /// single-instance lock.
        /// </summary>
        private static FileStream instanceLock;

        /// <summary>
        /// The one progress window shared by ShowProgress, StepProgress and CloseProgress; it is
        /// null when none is open.
        /// </summary>
        private static RunProgressForm runProgress;

        /// <summary>
        /// The last folder picked in SelectFolder, keyed by owner name and kept only in memory.
        /// </summary>
        private static Dictionary<string, string> folderDic = new Dictionary<string, string>();

        #region 注册表
        /// <summary> 保存控件值到注册表 </summary>
        public static void SaveControlValues(List<Control> pControlList, string pRegPath)
        {
            // CreateSubKey opens the key or creates it. Each value is named after Control.Name, so
            // two controls with the same name share one value.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(pRegPath))
            {
                foreach (Control control in pControlList)
                {
                    SaveControlValue(key, control);
                }
            }
        }

        /// <summary> 从注册表恢复控件值 </summary>
        public static void LoadControlValues(List<Control> pControlList, string pRegPath)
        {
            // Because this uses CreateSubKey, loading also creates an empty key when none exists;
            // controls whose value is absent keep their current state.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(pRegPath))
            {
                foreach (Control control in pControlList)
                {
                    LoadControlValue(key, control);
                }
            }
        }

        /// <summary> 保存下拉框的值到注册表 </summary>
        public static void SaveComboValues(List<Control> pControlList, string pRegPath)
        {
            SaveControlValues(pControlList, pRegPath);
        }

        /// <summary> 从注册表恢复下拉框的值 </summary>
        public static void LoadComboValues(List<Control> pControlList, string pRegPath)
        {
            LoadControlValues(pControlList, pRegPath);
        }

        /// <summary>
        /// Turns one control's state into a string written under the control's name; unsupported
        /// control types write nothing.
        /// </summary>
        private static void SaveControlValue(RegistryKey pKey, Control pControl)
        {
            string value = null;
            if (pControl is Form form)
            {
                // Only a normal window's bounds are stored, as "left,top,width,height", so closing
                // while minimized or maximized keeps the last normal position.
                if (form.WindowState == FormWindowState.Normal)
                {
                    value = string.Format("{0},{1},{2},{3}", form.Left, form.Top, form.Width, form.Height);
                }
            }
            else if (pControl is NumericUpDown numericUpDown)
            {
                // Invariant culture keeps the decimal point fixed, so LoadControlValue parses the
                // same text on any locale.
                value = numericUpDown.Value.ToString(CultureInfo.InvariantCulture);
            }
            else if (pControl is CheckBox checkBox)
            {
                // Written as "True" or "False", which is the form LoadControlValue compares
                // against.
                value = checkBox.Checked.ToString();
            }
            else if (pControl is RadioButton radioButton)
            {
                value = radioButton.Checked.ToString();
            }
            else if (pControl is DateTimePicker dateTimePicker)
            {
                // TryParseExact on load requires this same fixed format.
                value = dateTimePicker.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            else if (pControl is TabControl tabControl)
            {
                value = tabControl.SelectedIndex.ToString();
            }
            else if (pControl is ComboBox || pControl is TextBoxBase)
            {
                value = pControl.Text;
            }
            if (value != null)
            {
                pKey.SetValue(pControl.Name, value);
            }
        }

        /// <summary>
        /// Reverses SaveControlValue; each branch checks the stored text and leaves the control
        /// unchanged when the text does not fit.
        /// </summary>
        private static void LoadControlValue(RegistryKey pKey, Control pControl)
        {
            object obj = pKey.GetValue(pControl.Name);
            if (obj == null)
            {
                return;
            }
            string value = obj.ToString();
            if (pControl is Form form)
            {
                List<int> list = SplitInts(value, ",");
                // A Rectangle needs exactly four numbers.
                if (list.Count == 4)
                {
                    form.Bounds = new Rectangle(list[0], list[1], list[2], list[3]);
                }
            }
            else if (pControl is NumericUpDown numericUpDown)
            {
                decimal num;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out num))
                {
                    // The value is clamped because a NumericUpDown rejects values outside its
                    // Minimum and Maximum.
                    numericUpDown.Value = Math.Min(Math.Max(num, numericUpDown.Minimum), numericUpDown.Maximum);
                }
            }
            else if (pControl is CheckBox checkBox)
            {
                checkBox.Checked = value == bool.TrueString;
            }
            else if (pControl is RadioButton radioButton)
            {
                radioButton.Checked = value == bool.TrueString;
            }
            else if (pControl is DateTimePicker dateTimePicker)
            {
                DateTime time;
                // The picker would reject dates outside MinDate and MaxDate, so those are skipped.
                if (DateTime.TryParseExact(value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) && time >= dateTimePicker.MinDate && time <= dateTimePicker.MaxDate)
                {
                    dateTimePicker.Value = time;
                }
            }
            else if (pControl is TabControl tabControl)
            {
                int index;
                // An index beyond the current tab count is ignored.
                if (int.TryParse(value, out index) && index >= 0 && index < tabControl.TabCount)
                {
                    tabControl.SelectedIndex = index;
                }
            }
            else if (pControl is ComboBox comboBox)
            {
                // Combo text goes through SelectComboText, so a text missing from a DropDownList
                // combo leaves the combo unchanged.
                SelectComboText(comboBox, value);
            }
            else if (pControl is TextBoxBase)
            {
                pControl.Text = value;
            }
        }

        /// <summary> 读取注册表布尔值 </summary>
        public static bool ReadRegBool(string pRegPath, string pName, string pDefault)
        {
            bool result;
            // TryParse accepts "true" or "false" in any letter case; anything else, including an
            // unparseable default, leaves the result false.
            bool.TryParse(ReadRegValue(pRegPath, pName, pDefault), out result);
            return result;
        }

        /// <summary> 读取注册表值 </summary>
        public static string ReadRegValue(string pRegPath, string pName, string pDefault)
        {
            // OpenSubKey gives null for a missing key, which the null-conditional turns into
            // pDefault without creating the key.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(pRegPath))
            {
                object obj = key?.GetValue(pName);
                return (obj == null) ? pDefault : obj.ToString();
            }
        }

        /// <summary> 写入注册表值 </summary>
        public static void WriteRegValue(string pRegPath, string pName, string pValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(pRegPath))
            {
                // A null value is stored as an empty string.
                key.SetValue(pName, pValue ?? "");
            }
        }

        /// <summary> 加载配置前把当前目录设为程序目录，相对路径的文件都放在程序旁边 </summary>
        public static void UseAppDirectory()
        {
            Directory.SetCurrentDirectory(GetAppDirectory());
        }
        #endregion

        #region 文件
        public static string ReadFileText(string pFile)
        {
            return File.ReadAllText(pFile, Encoding.UTF8);
        }

        public static void WriteFileText(string pFile, string pText)
        {
            // The parent folder is created first, so writes into new subfolders succeed.
            CreateFileFolder(pFile);
            File.WriteAllText(pFile, pText ?? "", Encoding.UTF8);
        }

        /// <summary> 按行读取文件 </summary>
        public static List<string> ReadFileLines(string pFile)
        {
            return File.ReadAllLines(pFile, Encoding.UTF8).ToList();
        }

        /// <summary> 按行写入文件 </summary>
        public static void WriteFileLines(string pFile, List<string> pLineList)
        {
            CreateFileFolder(pFile);
            File.WriteAllLines(pFile, pLineList, Encoding.UTF8);
        }

        /// <summary> 写入 key=value 配置文件 </summary>
        public static void WriteConfigFile(string pFile, Dictionary<string, string> pDic)
        {
            List<string> list = new List<string>();
            foreach (string key in pDic.Keys)
            {
                // Entries are written as key=value lines in dictionary enumeration order.
                list.Add(key + "=" + pDic[key]);
            }
            WriteFileLines(pFile, list);
        }

        /// <summary> 程序目录 </summary>
        public static string GetAppDirectory()
        {
            // BaseDirectory ends with a separator; trimming it lets callers append "\\name", as
            // IsAnotherInstanceRunning does.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary> 创建文件夹 </summary>
        public static void CreateFolder(string pPath)
        {
            if (!Directory.Exists(pPath))
            {
                Directory.CreateDirectory(pPath);
            }
        }

        /// <summary> 复制文件夹下的文件（已有的文件不覆盖） </summary>
        public static void CopyFolderFiles(string pSourcePath, string pTargetPath)
        {
            // A missing source folder copies nothing and creates no target.
            if (!Directory.Exists(pSourcePath))
            {
                return;
            }
            CreateFolder(pTargetPath);
            foreach (string file in Directory.GetFiles(pSourcePath))
            {
                string target = Path.Combine(pTargetPath, Path.GetFileName(file));
                // Only top-level files are copied; subfolders are not walked, and existing targets
                // keep their content.
                if (!File.Exists(target))
                {
                    File.Copy(file, target);
                }
            }
        }

        private static void CreateFileFolder(string pFile)
        {
            // A bare file name has no folder part, so nothing is created.
            string folder = Path.GetDirectoryName(pFile);
            if (!string.IsNullOrEmpty(folder))
            {
                CreateFolder(folder);
            }
        }

        /// <summary> 同一目录下是否已有程序在运行 </summary>
        public static bool IsAnotherInstanceRunning()
        {
            // Once this process holds the lock, later calls report no other instance.
            if (instanceLock != null)
            {
                return false;
            }
            // Sharing is left open so another instance can open the file; exclusivity comes from
            // the byte-range lock below.
            FileStream fileStream = new FileStream(GetAppDirectory() + "\\Instance.lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                // Locking the first byte throws IOException when another process already holds
                // that byte.
                fileStream.Lock(0L, 1L);
            }
            catch (IOException)
            {
                // The handle is released on failure so this process does not keep the file open.
                fileStream.Dispose();
                return true;
            }
            // The stream stays open so the lock lasts until the process exits.
            instanceLock = fileStream;
            return false;
        }
        #endregion

        #region 配置文本
        /// <summary> 解析 "k-v;k-v" </summary>
        public static Dictionary<string, string> ParseKeyValues(string pText, char pSplit)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Entries split on ";" and the key is the text before the first pSplit, so "a-1;b-2-3"
            // with '-' gives a=1 and b=2-3.
            foreach (string item in SplitText(pText, ";", -1))
            {
                int index = item.IndexOf(pSplit);
                // Entries without a separator, or with an empty key, are skipped; repeated keys
                // keep the last value.
                if (index > 0)
                {
                    dictionary[item.Substring(0, index)] = item.Substring(index + 1);
                }
            }
            return dictionary;
        }

        /// <summary> 分割字符串（-1 表示全部），空字符串返回空列表 </summary>
        public static List<string> SplitText(string pText, string pSplit, int pLimit)
        {
            if (string.IsNullOrEmpty(pText))
            {
                return new List<string>();
            }
            // A limit of -1 splits at every occurrence, using case-sensitive binary comparison;
            // empty pieces are kept, so "a;;b" gives "a", "", "b".
            return Strings.Split(pText, pSplit, pLimit, CompareMethod.Binary).ToList();
        }

        /// <summary> 分割成整数 </summary>
        public static List<int> SplitInts(string pText, string pSplit)
        {
            // Blank pieces are dropped before conversion, so "1, 2,,3" gives 1, 2, 3.
            return SplitText(pText, pSplit, -1).Where(s => s.Trim() != "").Select(s => Convert.ToInt32(s.Trim())).ToList();
        }

        /// <summary> 分割成小数 </summary>
        public static List<double> SplitDoubles(string pText, string pSplit)
        {
            // Invariant culture means "." is the decimal separator.
            return SplitText(pText, pSplit, -1).Where(s => s.Trim() != "").Select(s => Convert.ToDouble(s.Trim(), CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary> 用分隔符连接 </summary>
        public static string JoinList(List<string> pList, string pSplit)
        {
            return string.Join(pSplit, pList);
        }

        /// <summary> 用分隔符连接整数 </summary>
        public static string JoinInts(List<int> pList, string pSplit)
        {
            return string.Join(pSplit, pList);
        }

        /// <summary> 直接连接 </summary>
        public static string ConcatList(List<string> pList)
        {
            return string.Concat(pList);
        }

        /// <summary> 合并两个列表 </summary>
        public static List<T> MergeLists<T>(List<T> pList1, List<T> pList2)
        {
            // Returns a new list, so neither input changes.
            List<T> list = new List<T>(pList1);
            list.AddRange(pList2);
            return list;
        }

        /// <summary> 键的快照 </summary>
        public static List<string> GetKeys<T>(Dictionary<string, T> pDic)
        {
            // Returns a copy of the keys, so the dictionary can change while callers loop over the
            // list.
            return new List<string>(pDic.Keys);
        }

        public static List<string> CloneList(List<string> pList)
        {
            return new List<string>(pList);
        }

        /// <summary> 方案名排序（数字按大小） </summary>
        public static void SortNames(List<string> pList)
        {
            pList.Sort(CompareName);
        }

        /// <summary>
        /// Natural-order comparer used by SortNames; null names compare as empty strings.
        /// </summary>
        private static int CompareName(string x, string y)
        {
            // The capture group keeps digit runs in the split output, so odd indexes hold numbers
            // and even indexes hold text: "方案10" splits into "方案", "10", "".
            string[] partsX = Regex.Split(x ?? "", @"(\d+)");
            string[] partsY = Regex.Split(y ?? "", @"(\d+)");
            for (int i = 0; i < partsX.Length && i < partsY.Length; i++)
            {
                int result;
                if (i % 2 == 1)
                {
                    string a = partsX[i].TrimStart('0'), b = partsY[i].TrimStart('0');
                    // With leading zeros removed, a shorter digit string is the smaller number,
                    // and equal lengths compare character by character. This compares numbers of
                    // any length without parsing: "2" sorts before "10", and "007" equals "7".
                    result = (a.Length != b.Length) ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b);
                }
                else
                {
                    result = string.CompareOrdinal(partsX[i], partsY[i]);
                }
                if (result != 0)
                {
                    return result;
                }
            }
            // When all shared parts are equal, the name with fewer parts sorts first.
            return partsX.Length.CompareTo(partsY.Length);
        }
        #endregion

        #region 对话框
        public static void ShowMessageBox(string pText, MessageBoxIcon pIcon, string pCaption)
        {
            ShowMessage(pText, true, pIcon, pCaption);
        }

        /// <summary> 消息框 </summary>
        public static void ShowMessage(string pText, bool pUnused, MessageBoxIcon pIcon, string pCaption)
        {
            // An empty caption becomes 提示.
            MessageBox.Show(pText, (pCaption == "") ? "提示" : pCaption, MessageBoxButtons.OK, pIcon);
        }

        /// <summary> 确认框 </summary>
        public static bool ShowConfirm(string pText, bool pUnused, MessageBoxIcon pIcon, string pCaption)
        {
            // Returns true only for OK; Cancel or closing the box gives false.
            return MessageBox.Show(pText, (pCaption == "") ? "提示" : pCaption, MessageBoxButtons.OKCancel, pIcon) == DialogResult.OK;
        }

        /// <summary> 输入框，取消时返回空 </summary>
        public static string ShowInput(string pPrompt, string pDefault, string pCaption, bool pPassword, string pUnused)
        {
            // The using block disposes the form and its controls once the dialog returns.
            using (Form form = new Form())
            {
                Label label = new Label { Text = pPrompt, AutoSize = true, Location = new Point(12, 12) };
                TextBox textBox = new TextBox { Text = pDefault, Location = new Point(12, 40), Width = 300, UseSystemPasswordChar = pPassword };
                // A button with a DialogResult closes the modal form when clicked; the
                // AcceptButton and CancelButton set below map Enter and Esc to these buttons.
                Button okButton = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(156, 74) };
                Button cancelButton = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(237, 74) };
                form.Text = (pCaption == "") ? "请输入" : pCaption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(324, 110);
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;
                // Cancel returns "", the same result as confirming empty input; confirmed text is
                // trimmed.
                return (form.ShowDialog() == DialogResult.OK) ? textBox.Text.Trim() : "";
            }
        }

        /// <summary> 选择文件夹 </summary>
        public static bool SelectFolder(ref string pPath, string pOwnerName, string pDescription)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = pDescription;
                string path = pPath;
                // When the caller passes no path, the last folder chosen for this owner is
                // offered.
                if (path == "" && folderDic.ContainsKey(pOwnerName))
                {
                    path = folderDic[pOwnerName];
                }
                // Only an existing folder is preselected.
                if (path != "" && Directory.Exists(path))
                {
                    folderBrowserDialog.SelectedPath = path;
                }
                // Cancelling leaves both pPath and the remembered folder unchanged.
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK || folderBrowserDialog.SelectedPath == "")
                {
                    return false;
                }
                // The choice is returned through pPath and also remembered for the owner.
                pPath = folderDic[pOwnerName] = folderBrowserDialog.SelectedPath;
                return true;
            }
        }

        /// <summary> 打开进度窗口 </summary>
        public static void ShowProgress(Form pOwner, string pText, long pMaximum, int pDecimals)
        {
            // Any earlier window is closed first, so only one exists at a time.
            CloseProgress();
            runProgress = new RunProgressForm(pText, pMaximum, pDecimals);
            // The window is shown modeless so the caller's loop keeps running on the UI thread;
            // DoEvents lets it paint before the work starts.
            runProgress.Show(pOwner);
            Application.DoEvents();
        }

        /// <summary> 进度前进一步，返回是否已取消 </summary>
        public static bool StepProgress(ref bool pCancel)
        {
            // A missing, closed or cancelled window reports cancellation without stepping, so
            // callers can loop with while (!StepProgress(ref cancel)).
            if (runProgress == null || runProgress.IsDisposed || runProgress.Cancelled)
            {
                pCancel = true;
            }
            else
            {
                runProgress.Step();
                // Pumping messages here is what lets a Cancel click or a window close set
                // Cancelled during the caller's loop.
                Application.DoEvents();
                pCancel = runProgress.Cancelled;
            }
            return pCancel;
        }

        /// <summary> 关闭进度窗口 </summary>
        public static void CloseProgress()
        {
            // With no window open this does nothing; the field is cleared either way, so
            // StepProgress afterwards reports cancellation.
            if (runProgress != null)
            {
                if (!runProgress.IsDisposed)
                {
                    runProgress.Close();
                    runProgress.Dispose();
                }
                runProgress = null;
            }
        }

        /// <summary> 处理完窗口关闭后的消息 </summary>
        public static void DoEvents()
        {
            Application.DoEvents();
        }

        public static bool SetForegroundWindow(IntPtr pHandle)
        {
            // Control.FromHandle only finds forms of this process, so any other handle returns
            // false.
            Form form = Control.FromHandle(pHandle) as Form;
            if (form == null)
            {
                return false;
            }
            // A minimized form is restored before it is activated.
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Activate();
            return true;
        }

        /// <summary> 提示音 </summary>
        public static void PlayHintSound(string pName)
        {
            // Sounds are off when AppState.IsPlaySound is false.
            if (!AppState.IsPlaySound)
            {
                return;
            }
            try
            {
                // Names containing 失败 play the error sound and all others the information sound;
                // if playback throws, a console beep is used instead.
                if (pName.Contains("失败"))
                {
                    SystemSounds.Hand.Play();
                }
                else
                {
                    SystemSounds.Asterisk.Play();
                }
            }
            catch
            {
                Console.Beep();
            }
        }

        /// <summary> 数量提示文字 </summary>
        public static string GetSchemeCountText(string pText, int pSchemeCount, int pBTFNCount, bool pAsk)
        {
            // ("删除", 3, 2, true) gives 删除3个方案和2个倍投方案？; a zero second count drops the 和 part, and
            // pAsk false ends the text with ！.
            string text = pText + pSchemeCount + "个方案";
            if (pBTFNCount > 0)
            {
                text = text + "和" + pBTFNCount + "个倍投方案";
            }
            return text + (pAsk ? "？" : "！");
        }
        #endregion

        #region 控件
        /// <summary> 控件提示图标 </summary>
        public static void SetErrorHint(ErrorProvider pProvider, Control pControl, string pHint)
        {
            // Blinking is off and the icon sits at the middle right with 2 pixels of padding; an
            // empty hint clears the icon.
            pProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            pProvider.SetIconAlignment(pControl, ErrorIconAlignment.MiddleRight);
            pProvider.SetIconPadding(pControl, 2);
            pProvider.SetError(pControl, pHint);
        }

        /// <summary> 按文字选中下拉项 </summary>
        public static void SelectComboText(ComboBox pComboBox, string pText)
        {
            // Selects the first item whose text matches exactly.
            for (int i = 0; i < pComboBox.Items.Count; i++)
            {
                if (pComboBox.Items[i].ToString() == pText)
                {
                    pComboBox.SelectedIndex = i;
                    return;
                }
            }
            // An editable combo takes unmatched text as typed text; a DropDownList keeps its
            // current selection.
            if (pComboBox.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                pComboBox.Text = pText;
            }
        }

        /// <summary> 填充下拉项，原来选中的文字还在时保持选中 </summary>
        public static void FillCombo(ComboBox pComboBox, List<string> pList)
        {
            // The text is saved before Clear drops the selection, and it is reselected only if the
            // new list contains it.
            string text = pComboBox.Text;
            pComboBox.Items.Clear();
            pComboBox.Items.AddRange(pList.ToArray());
            if (text != "" && pList.Contains(text))
            {
                SelectComboText(pComboBox, text);
            }
        }

        /// <summary> 选中某列文字相同的行 </summary>
        public static void SelectGridRowByText(DataGridView pGrid, string pText, int pColumn)
        {
            // Only the first matching row is selected; null cells never match, and no match leaves
            // the selection as it is.
            for (int i = 0; i < pGrid.RowCount; i++)
            {
                object value = pGrid.Rows[i].Cells[pColumn].Value;
                if (value != null && value.ToString() == pText)
                {
                    SelectGridRow(pGrid, i);
                    return;
                }
            }
        }

        /// <summary> 表格字体大小 </summary>
        public static void SetGridFontSize(DataGridView pGrid, int pSize)
        {
            Font font = new Font(pGrid.Font.FontFamily, pSize);
            pGrid.DefaultCellStyle.Font = font;
            pGrid.ColumnHeadersDefaultCellStyle.Font = font;
            // Row height follows the font plus 8 pixels and applies to rows created from the
            // template after this call.
            pGrid.RowTemplate.Height = font.Height + 8;
        }

        /// <summary> 设置虚拟表格行数并重绘，pTop 时滚动到第一行 </summary>
        public static void SetGridRowCount(DataGridView pGrid, int pCount, bool pTop = false)
        {
            // RowCount is set only when it differs; Invalidate then repaints, so a virtual grid
            // asks for its cell values again.
            if (pGrid.RowCount != pCount)
            {
                pGrid.RowCount = pCount;
            }
            pGrid.Invalidate();
            // An empty grid has no row 0 to scroll to.
            if (pTop && pGrid.RowCount > 0)
            {
                pGrid.FirstDisplayedScrollingRowIndex = 0;
            }
        }

        /// <summary> 选中并显示某行 </summary>
        public static void SelectGridRow(DataGridView pGrid, int pRow)
        {
            // Out-of-range rows are ignored.
            if (pRow < 0 || pRow >= pGrid.RowCount)
            {
                return;
            }
            pGrid.ClearSelection();
            pGrid.Rows[pRow].Selected = true;
            // A hidden row cannot be the first displayed row, so it is selected without scrolling.
            if (pGrid.Rows[pRow].Visible)
            {
                pGrid.FirstDisplayedScrollingRowIndex = pRow;
            }
        }

        /// <summary> 按标题选中标签页 </summary>
        public static void SelectTab(TabControl pTab, string pText)
        {
            // Picks the first page with the exact title; no match keeps the current tab.
            foreach (TabPage tabPage in pTab.TabPages)
            {
                if (tabPage.Text == pText)
                {
                    pTab.SelectedTab = tabPage;
                    return;
                }
            }
        }

        /// <summary> 按钮样式的复选框 </summary>
        public static void ApplyCheckBoxStyles(List<CheckBox> pList)
        {
            foreach (CheckBox checkBox in pList)
            {
                checkBox.Cursor = Cursors.Hand;
                // Checked, hover and pressed states get transparent backgrounds, and the text
                // color comes from AppState.WhiteColor.
                checkBox.FlatAppearance.CheckedBackColor = checkBox.FlatAppearance.MouseOverBackColor = checkBox.FlatAppearance.MouseDownBackColor = Color.Transparent;
                checkBox.ForeColor = AppState.WhiteColor;
            }
        }

        public static void ApplyLabelStyles(List<Label> pList)
        {
            foreach (Label label in pList)
            {
                ControlThemer.ApplyLabelStyle(label);
            }
        }

        /// <summary> 单位和换号规则下拉框：配置去掉厘时删除“厘” </summary>
        public static void SetupUnitCombos(ComboBox pUnit, ComboBox pMode)
        {
            // Remove does nothing when 厘 is already absent.
            if (AppState.AccountData.Configuration.DeleteLiUnit)
            {
                pUnit.Items.Remove("厘");
            }
            foreach (ComboBox comboBox in new ComboBox[] { pUnit, pMode })
            {
                // Each drop-down is made wide enough for its longest item plus a scrollbar, and
                // never narrower than the box itself.
                int width = comboBox.Width;
                foreach (object item in comboBox.Items)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(item.ToString(), comboBox.Font).Width + SystemInformation.VerticalScrollBarWidth);
                }
                comboBox.DropDownWidth = width;
            }
        }
        #endregion

        #region 期号和开奖
        /// <summary> 解析一行开奖数据 "期号\t号码\t时间"，错误行返回 null </summary>
        public static ConfigurationStatus.OpenData ParseOpenData(string pLine, string pLotteryID, ref Dictionary<string, ConfigurationStatus.OpenData> pDic)
        {
            // Fields are tab-separated as issue, code and time; extra fields are ignored.
            string[] array = pLine.Trim().Split('\t');
            if (array.Length < 3)
            {
                return null;
            }
            string expect = array[0].Trim();
            string code = array[1].Trim();
            DateTime time;
            // Lines are rejected when the issue or code is empty, the issue is already in pDic, or
            // the time is not exactly yyyy-MM-dd HH:mm:ss.
            if (expect == "" || code == "" || pDic.ContainsKey(expect) || !DateTime.TryParseExact(array[2].Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return null;
            }
            List<string> codeList = code.Split(',').Select(s => s.Trim()).ToList();
            // Codes are comma-separated, and any empty piece, as in "1,,3", rejects the line.
            if (codeList.Contains(""))
            {
                return null;
            }
            ConfigurationStatus.OpenData openData = new ConfigurationStatus.OpenData
            {
                Expect = expect,
                Code = code,
                CodeList = codeList,
                Time = time
            };
            // Recording the issue makes later lines with the same issue fail, so the first line
            // wins.
            pDic[expect] = openData;
            return openData;
        }

        /// <summary>
        /// Reads a dated issue made of eight digits for the date, an optional "-", then the serial;
        /// groups 1, 2 and 3 hold these parts.
        /// </summary>
        private static Match MatchExpect(string pExpect, out DateTime pDate)
        {
            pDate = DateTime.MinValue;
            Match match = Regex.Match(pExpect ?? "", @"^(\d{8})(-?)(\d+)$");
            // An eight-digit prefix that is not a real date gives Match.Empty, so such all-digit
            // issues are not treated as dated.
            if (match.Success && !DateTime.TryParseExact(match.Groups[1].Value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out pDate))
            {
                return Match.Empty;
            }
            return match;
        }

        /// <summary> 期号所在日（偏移 pDays 天）的第一期，期号不带日期时返回空 </summary>
        public static string GetFirstExpect(string pExpect, int pDays)
        {
            DateTime date;
            Match match = MatchExpect(pExpect, out date);
            if (!match.Success)
            {
                return "";
            }
            // Keeps the same separator and pads serial 1 to the old serial width, so a serial of
            // 023 becomes 001 on the date moved by pDays.
            return date.AddDays(pDays).ToString("yyyyMMdd") + match.Groups[2].Value + "1".PadLeft(match.Groups[3].Value.Length, '0');
        }

        /// <summary> 下一期期号：末尾序号加一；带日期的期号早于今天时为今天第一期 </summary>
        public static string GetNextExpect(string pExpect, string pLotteryID)
        {
            DateTime date;
            Match match = MatchExpect(pExpect, out date);
            // A dated issue from before today jumps to today's first issue, keeping its separator
            // and serial width.
            if (match.Success && date < DateTime.Today)
            {
                return GetFirstExpect(DateTime.Today.ToString("yyyyMMdd") + match.Groups[2].Value + match.Groups[3].Value, 0);
            }
            // The lazy prefix leaves the whole trailing digit run as the serial; issues that do
            // not end in a digit give "".
            match = Regex.Match(pExpect ?? "", @"^(.*?)(\d+)$");
            if (!match.Success)
            {
                return "";
            }
            string serial = match.Groups[2].Value;
            // The serial is incremented and padded to its old width: "ABC099" becomes "ABC100",
            // and "999" becomes "1000". For undashed dated issues, the date digits are part of
            // this run.
            return match.Groups[1].Value + (long.Parse(serial) + 1).ToString().PadLeft(serial.Length, '0');
        }

        /// <summary> 期号转成 "日期-序号" 格式 </summary>
        public static string ToMatchExpect(string pExpect, string pLotteryID)
        {
            DateTime date;
            Match match = MatchExpect(pExpect, out date);
            // Issues that are not dated, or that already hold a dash, are returned as given;
            // otherwise a dash is placed after the date.
            if (!match.Success || match.Groups[2].Value != "")
            {
                return pExpect;
            }
            return match.Groups[1].Value + "-" + match.Groups[3].Value;
        }
        #endregion

        #region 文本
        /// <summary> 是否数字 </summary>
        public static bool IsNumber(string pText)
        {
            double num;
            // The Float style allows a sign, a decimal point and an exponent, with "." as
            // separator, but no thousands separators.
            return double.TryParse(pText, NumberStyles.Float, CultureInfo.InvariantCulture, out num);
        }

        /// <summary> 检查倍数 </summary>
        public static bool CheckTimes(string pText, ref string pError)
        {
            double num;
            // Only numbers greater than 0 pass, and pError is set only on failure.
            if (!double.TryParse(pText, NumberStyles.Float, CultureInfo.InvariantCulture, out num) || num <= 0.0)
            {
                pError = "倍数【" + pText + "】输入错误，只能输入大于0的数字！";
                return false;
            }
            return true;
        }

        /// <summary> 倍数 </summary>
        public static double ToTimes(string pText)
        {
            return Convert.ToDouble(pText, CultureInfo.InvariantCulture);
        }

        /// <summary> 是否只含允许的字符 </summary>
        public static bool ContainsOnly(string pText, string pAllowed)
        {
            // Empty text counts as containing only allowed characters.
            return pText.All(c => pAllowed.IndexOf(c) >= 0);
        }

        public static string GetXmlAttribute(XmlNode pNode, string pName, string pDefault)
        {
            // Nodes without an attribute collection, such as text nodes, give the default.
            XmlAttribute xmlAttribute = pNode.Attributes?[pName];
            return (xmlAttribute == null) ? pDefault : xmlAttribute.Value;
        }

        public static int GetXmlAttributeInt(XmlNode pNode, string pName, int pDefault)
        {
            int result;
            // A missing or non-integer attribute gives pDefault.
            return int.TryParse(GetXmlAttribute(pNode, pName, ""), out result) ? result : pDefault;
        }

        /// <summary> 取两个标记之间的文字，找不到返回空 </summary>
        public static string GetBetween(string pText, string pBegin, string pEnd, int startIndex = 0)
        {
            if (string.IsNullOrEmpty(pText) || startIndex >= pText.Length)
            {
                return "";
            }
            // The search is ordinal and starts at startIndex, so ("a[b]c", "[", "]") gives "b"; an
            // empty pEnd returns everything after pBegin.
            int begin = pText.IndexOf(pBegin, startIndex, StringComparison.Ordinal);
            if (begin < 0)
            {
                return "";
            }
            begin += pBegin.Length;
            if (pEnd == "")
            {
                return pText.Substring(begin);
            }
            int end = pText.IndexOf(pEnd, begin, StringComparison.Ordinal);
            return (end < 0) ? "" : pText.Substring(begin, end - begin);
        }

        /// <summary> 还原 \uXXXX </summary>
        public static string UnescapeUnicode(string pText)
        {
            return Regex.Replace(pText ?? "", @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        public static string GetLotteryName(ConfigurationStatus.LotteryType pType)
        {
            return pType.ToZH();
        }

        /// <summary> MD5（小写十六进制） </summary>
        public static string ComputeHash(string pText)
        {
            using (MD5 md = MD5.Create())
            {
                byte[] array = md.ComputeHash(Encoding.UTF8.GetBytes(pText ?? ""));
                // The 16-byte digest becomes 32 lowercase hex characters; null text is hashed as
                // an empty string.
                return string.Concat(array.Select(b => b.ToString("x2")));
            }
        }

        /// <summary> 加盐哈希 </summary>
        public static string ComputeSaltedHash(string pText, string pSalt)
        {
            // The salt is appended to the text before hashing.
            return ComputeHash(pText + pSalt);
        }

        /// <summary>
        /// Uses AES-256 in CBC mode with PKCS7 padding; the result is Base64 of the IV followed by
        /// the ciphertext.
        /// </summary>
        public static string Encrypt(string pText, string pKey)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = GetAesKey(pKey);
                // A new random IV for each call makes equal texts encrypt differently; Decrypt
                // reads the IV back from the first 16 bytes.
                aes.GenerateIV();
                using (ICryptoTransform cryptoTransform = aes.CreateEncryptor())
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(pText ?? "");
                    byte[] array = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
                    return Convert.ToBase64String(aes.IV.Concat(array).ToArray());
                }
            }
        }

        /// <summary> 解密，错误的内容返回空 </summary>
        public static string Decrypt(string pText, string pKey)
        {
            try
            {
                byte[] array = Convert.FromBase64String((pText ?? "").Trim());
                // Sixteen bytes or fewer can hold only an IV, so there is nothing to decrypt.
                if (array.Length <= 16)
                {
                    return "";
                }
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = GetAesKey(pKey);
                    // The first 16 bytes are the IV and the rest is ciphertext.
                    aes.IV = array.Take(16).ToArray();
                    using (ICryptoTransform cryptoTransform = aes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(cryptoTransform.TransformFinalBlock(array, 16, array.Length - 16));
                    }
                }
            }
            catch
            {
                // Bad Base64, a wrong key or broken padding all throw, and each case ends here as
                // "".
                return "";
            }
        }

        /// <summary>
        /// SHA-256 of the key text always gives 32 bytes, which is the AES-256 key size, whatever
        /// the length of the passphrase.
        /// </summary>
        private static byte[] GetAesKey(string pKey)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(pKey ?? ""));
            }
        }

        /// <summary> 加密一行投注计划 </summary>
        public static string EncryptPlanLine(string pText, string pKey)
        {
            return Encrypt(pText, pKey);
        }

        /// <summary> 解密一行投注计划 </summary>
        public static string DecryptPlanLine(string pText, string pKey)
        {
            return Decrypt(pText, pKey);
        }

        /// <summary> 共享服务请求的 userList：空时为当前账号 </summary>
        public static string GetUserList(string pUser)
        {
            // An empty or null user falls back to the current account's ID.
            return string.IsNullOrEmpty(pUser) ? AppState.AccountData.ID : pUser;
        }

        /// <summary> 共享服务的回复是否成功 </summary>
        public static bool IsShareSuccess(string pResponse)
        {
            // Success needs non-empty text that has no 【错误】 marker and is not "false" in any
            // letter case after trimming.
            return !string.IsNullOrEmpty(pResponse) && !pResponse.Contains("【错误】") && !string.Equals(pResponse.Trim(), bool.FalseString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary> 解析平台线路："ID 名称" 一行，之后每行一条线路，平台之间空一行；返回平台名称 </summary>
        public static List<string> ParsePTLines(ref Dictionary<string, PTLine> pLineDic, string pText)
        {
            // The caller's dictionary is replaced, so entries from a previous call are dropped.
            pLineDic = new Dictionary<string, PTLine>();
            List<string> list = new List<string>();
            PTLine ptLine = null;
            // Splitting on '\n' and then trimming handles both \n and \r\n line ends.
            foreach (string str in (pText ?? "").Split('\n'))
            {
                string line = str.Trim();
                // A blank line closes the current platform, so the next non-blank line is read as
                // a header.
                if (line == "")
                {
                    ptLine = null;
                }
                else if (ptLine == null)
                {
                    // In a header "ID Name", the text before the first space is the ID and the
                    // rest is the name; with no space, both take the whole line.
                    int index = line.IndexOf(' ');
                    ptLine = new PTLine();
                    ptLine.ID = (index < 0) ? line : line.Substring(0, index);
                    ptLine.Name = (index < 0) ? line : line.Substring(index + 1).Trim();
                    // A repeated name replaces the dictionary entry but stays listed once, in
                    // first-seen order.
                    if (!pLineDic.ContainsKey(ptLine.Name))
                    {
                        list.Add(ptLine.Name);
                    }
                    pLineDic[ptLine.Name] = ptLine;
                }
                else
                {
                    // Non-blank lines after a header belong to that platform.
                    ptLine.LineList.Add(line);
                }
            }
            return list;
        }
        #endregion

        /// <summary>
        /// A modeless progress window polled by StepProgress. Its label shows the text, the step
        /// count and the percent, and both the Cancel button and closing the window set Cancelled.
        /// </summary>
        private class RunProgressForm : Form
        {
            private ProgressBar progressBar = new ProgressBar();

            private Label label = new Label();

            private long maximum;

            private long value;

            private int decimals;

            private string text;

            public bool Cancelled;

            public RunProgressForm(string pText, long pMaximum, int pDecimals)
            {
                text = (pText == "") ? "正在处理" : pText;
                // A maximum of at least 1 keeps the divisions in ShowValue away from zero.
                maximum = Math.Max(pMaximum, 1L);
                decimals = pDecimals;
                Text = "请稍候";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = MinimizeBox = MaximizeBox = false;
                ClientSize = new Size(360, 96);
                label.SetBounds(12, 10, 336, 20);
                progressBar.SetBounds(12, 34, 336, 20);
                // A range of 1000 gives the bar tenth-of-a-percent resolution.
                progressBar.Maximum = 1000;
                Button button = new Button { Text = "取消", Location = new Point(273, 62) };
                button.Click += delegate
                {
                    Cancelled = true;
                };
                Controls.AddRange(new Control[] { label, progressBar, button });
                // Closing through the title bar also counts as cancelling.
                FormClosing += delegate
                {
                    Cancelled = true;
                };
                // Shows zero progress before the first Step.
                ShowValue();
            }

            public void Step()
            {
                // Extra steps stay at 100%.
                value = Math.Min(value + 1, maximum);
                ShowValue();
            }

            private void ShowValue()
            {
                // With maximum 3, value 1 and decimals 1, percent 33.33 shows as "33.3" and the
                // bar as 333. Math.Round only accepts 0 to 15 digits, so decimals is clamped to
                // that range, and negative values format with no decimals.
                double percent = value * 100.0 / maximum;
                progressBar.Value = (int)(value * 1000 / maximum);
                label.Text = string.Format("{0}（{1}/{2}）{3}%", text, value, maximum, Math.Round(percent, Math.Max(0, Math.Min(decimals, 15))).ToString("F" + Math.Max(0, decimals)));
            }
        }
    }
}
