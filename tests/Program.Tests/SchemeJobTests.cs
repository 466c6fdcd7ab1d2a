using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IntelligentPlanning;
using IntelligentPlanning.CustomControls;
using PlatformServer;
using VendorServer;
using Xunit;

namespace Program.Tests
{
    // The scheme jobs of the window as Launcher builds it, against the stand-ins: the scheme list, its
    // editors and files, batch edit, import and export, the multiplier plan and sharing. The dialogs
    // the window opens are answered as a user would.
    [Collection("AppState")]
    public class SchemeJobTests : WindowTestBase, IDisposable
    {
        private readonly VendorService vendor = new VendorService();

        private readonly PlatformService platform = new PlatformService();

        public SchemeJobTests()
        {
            FreshSettings();
            Start(() => vendor.Start(VendorService.DefaultPort));
            Start(() => platform.Start(PlatformService.DefaultBasePort));
            AppState.AccountData.Configuration.LotteryList = new List<string> { "腾讯分分彩" };
            // Clearing before the window opens keeps schemes left by an earlier run from being
            // loaded.
            ClearFolders();
            Open();
        }

        public void Dispose()
        {
            CloseWindow();
            ClearFolders();
            // Undoes the sharing settings that the share test turns on, because AccountData is
            // shared static state.
            AppState.AccountData.Configuration.IsSendUserID = false;
            AppState.AccountData.SendUserID = "";
            vendor.Stop();
            platform.Stop();
        }

        /// <summary>
        /// Deletes both folders recursively and clears their in-memory lists as well, so the
        /// window's view and the disk agree.
        /// </summary>
        private static void ClearFolders()
        {
            foreach (string folder in new[] { "Scheme", "GJBTScheme" })
            {
                string path = Path.Combine(HelperUtils.GetAppDirectory(), folder);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            AppState.BTFNNameList.Clear();
            AppState.GJBTSchemeDic.Clear();
        }

        private void Open()
        {
            OpenWindow();
            Get<TabControl>("Tab_Main").SelectedTab = Get<TabPage>("Tap_Scheme");
            // Lets the messages raised by the tab switch be processed before the test acts on the
            // page.
            Application.DoEvents();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree under parent. Single throws unless exactly one
            // control has that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private string SchemeFile(string name, string chType)
        {
            // The file of a scheme is named after the scheme and its method, for example
            // 甲-定码轮换.txt.
            return window.SchemePath + name + "-" + chType + ".txt";
        }

        private FNDMLHLine AddScheme(string name, string codes)
        {
            // Adds the scheme with its name given in the input dialog, edits it, sets its codes
            // and the first play type, and saves. The editor is returned for later edits.
            Handle("Ckb_AddScheme_Click", Input(name));
            Handle("Ckb_EditScheme_Click");
            FNDMLHLine editor = Get<FNDMLHLine>("DmlhLine");
            Find<TextBox>(editor, "Txt_DMList").Text = codes;
            Find<ComboBox>(editor, "Cbb_PlayType").SelectedIndex = 0;
            Handle("Ckb_SaveScheme_Click");
            return editor;
        }

        private void LogIn(string id)
        {
            HelperUtils.SelectComboText(Get<ComboBox>("Cbb_LoginPT"), "DD演示1");
            Get<TextBox>("Txt_ID").Text = id;
            Get<TextBox>("Txt_PW").Text = AccountBook.DemoPassword;
            Click(Get<CheckBox>("Ckb_Login"));
            // Waits up to 20 seconds for the login hint to report success.
            Assert.True(WaitFor(() => Get<Label>("Lbl_LoginHint").Text == "登录成功", 20000));
        }

        [Fact]
        public void SchemeListAddsCopiesEditsCancelsDeletesAndClearsInTheSchemeFolder()
        {
            FNDMLHLine editor = AddScheme("甲", "01234");
            Assert.Contains("<Item>01234</Item>", File.ReadAllText(SchemeFile("甲", "定码轮换")));
            Assert.Equal("甲", Get<TextBox>("Txt_FNName").Text);
            // The grid shows one row per name in SchemeNameList.
            Assert.Equal(AppState.SchemeNameList.Count, Get<DataGridView>("Egv_SchemeList").RowCount);

            // A cancelled edit leaves the scheme and its file as they were.
            Handle("Ckb_EditScheme_Click");
            Find<TextBox>(editor, "Txt_DMList").Text = "56789";
            Handle("Ckb_CancelScheme_Click");
            Assert.Equal("01234", Find<TextBox>(editor, "Txt_DMList").Text);
            Assert.DoesNotContain("56789", File.ReadAllText(SchemeFile("甲", "定码轮换")));

            // The copy becomes the current scheme, so the delete that follows removes 乙 and not 甲.
            Handle("Ckb_CopyScheme_Click", Input("乙"));
            Assert.Contains("<Item>01234</Item>", File.ReadAllText(SchemeFile("乙", "定码轮换")));
            Handle("Ckb_DeleteScheme_Click", Ok);
            Assert.False(File.Exists(SchemeFile("乙", "定码轮换")));
            Assert.DoesNotContain("乙", AppState.SchemeNameList);

            // The schemes come back on the next start.
            CloseWindow();
            Open();
            Assert.Contains("甲", AppState.SchemeNameList);
            Assert.Equal(new List<string> { "01234" }, ((ConfigurationStatus.FNDMLH)AppState.AccountData.SchemeDic["甲"].FNInfo).DMList);

            Handle("Ckb_ClearScheme_Click", Ok);
            Assert.Empty(AppState.SchemeNameList);
            // Clearing removes the files as well as the list, leaving the scheme folder empty.
            Assert.Empty(Directory.GetFiles(window.SchemePath));
        }

        [Fact]
        public void EachPickMethodShowsItsEditorRefusesEmptyInputAndSavesItsSettings()
        {
            // Sample settings for each pick method, keyed by settings type. FNZGCH is replaced
            // with fixed values so its times and codes are known.
            Dictionary<Type, ConfigurationStatus.FNBase> settings = EditorTests.Settings().Select(t => (ConfigurationStatus.FNBase)t[1]).ToDictionary(t => t.GetType());
            settings[typeof(ConfigurationStatus.FNZGCH)] = new ConfigurationStatus.FNZGCH { PlayType = "定位胆", PlayName = "万位", ZGCount = "1-2", zgchType = ConfigurationStatus.ZGCHType.Fixed, BetCode = "1 2", FWBeginTime = "09:30", FWEndTime = "21:15", DJSEndTime = "01:30" };
            // Collects the window's editors as its private UserControl fields whose type names
            // start with FN.
            List<Control> editors = typeof(AutoBetsWindow).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(t => t.GetValue(window)).OfType<UserControl>().Where(t => t.GetType().Name.StartsWith("FN")).Cast<Control>().ToList();
            ComboBox chType = Get<ComboBox>("Cbb_FNCHType");
            // Row 0 is the default scheme 方案1, the only one after the constructor.
            HelperUtils.SelectGridRow(Get<CustomGrid>("Egv_SchemeList"), 0);
            Handle("Ckb_EditScheme_Click");
            Assert.Equal(15, chType.Items.Count);
            for (int i = 0; i < chType.Items.Count; i++)
            {
                // Choosing a method changes the scheme's CHType at once. Exactly one editor is
                // then visible, and its type name is FN, the scheme's FNCHType and Line.
                chType.SelectedIndex = i;
                ConfigurationStatus.Scheme scheme = AppState.AccountData.SchemeDic["方案1"];
                Assert.Equal(chType.Text, scheme.CHType);
                Control editor = editors.Single(t => t.Visible);
                Assert.Equal("FN" + scheme.FNCHType + "Line", editor.GetType().Name);
                string file = SchemeFile("方案1", scheme.CHType);
                string empty = File.ReadAllText(file);

                // The new method's empty settings are refused and the file keeps them.
                Handle("Ckb_SaveScheme_Click", Ok);
                Assert.Equal(empty, File.ReadAllText(file));

                ConfigurationStatus.FNBase value = settings[scheme.FNInfo.GetType()];
                editor.GetType().GetMethod("SetControlValue").Invoke(editor, new object[] { value });
                Handle("Ckb_SaveScheme_Click");
                // Reloading from the folder proves the saved file, not just memory, holds the
                // settings. The GetValue(true) texts are compared.
                Call("LoadSchemesFromFolder", window.SchemePath, true);
                Assert.Equal(value.GetValue(true).ToString(), AppState.AccountData.SchemeDic["方案1"].FNInfo.GetValue(true).ToString());
                // Saving ends edit mode, so the next method needs a new edit.
                Handle("Ckb_EditScheme_Click");
            }
        }

        [Fact]
        public void TickingWritesTheSchemeAndAClickOrDoubleClickOpensThatScheme()
        {
            AddScheme("甲", "01234");
            CustomGrid grid = Get<CustomGrid>("Egv_SchemeList");
            int row = AppState.SchemeNameList.IndexOf("甲");
            // Ticking the first cell writes Selected="true" into the scheme's file at once.
            grid.Rows[row].Cells[0].Value = true;
            Assert.Contains("Selected=\"true\"", File.ReadAllText(SchemeFile("甲", "定码轮换")));

            // A click on another row shows that row's scheme, as the runtime raises the click
            // before or after it selects the row.
            HelperUtils.SelectGridRow(grid, AppState.SchemeNameList.IndexOf("方案1"));
            // The click is raised on 甲's row while 方案1 is selected, so the shown scheme must
            // follow the clicked row and not the selection.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
            Assert.Equal("甲", Get<TextBox>("Txt_FNName").Text);

            Call("Egv_SchemeList_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, row));
            // A double-click opens the scheme for editing: the info panel is enabled and the edit
            // button is disabled.
            Assert.True(Get<Panel>("Pnl_SchemeInfo").Enabled);
            Assert.False(Get<CheckBox>("Ckb_EditScheme").Enabled);
        }

        [Fact]
        public void BatchEditChangesOnlyTheTickedSchemes()
        {
            AddScheme("甲", "01234");
            // With no row selected, the dialog opens with nothing ticked.
            Get<DataGridView>("Egv_SchemeList").ClearSelection();
            Handle("Ckb_BatchEdit_Click", form =>
            {
                CheckedListBox list = Find<CheckedListBox>(form, "Ckl_Schemes");
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SetItemChecked(i, list.Items[i].ToString() == "甲");
                }
                // Only 甲 is ticked, with the multiplier plan 1,3,9, so 方案1's file must not gain
                // those values.
                Find<CheckBox>(form, "Ckb_BTPlan").Checked = true;
                Find<TextBox>(form, "Txt_BTPlan").Text = "1,3,9";
                Find<Button>(form, "Btn_OK").PerformClick();
            });
            Assert.Equal(new List<string> { "1", "3", "9" }, AppState.AccountData.SchemeDic["甲"].FNInfo.list_0);
            Assert.Contains("<Item>9</Item>", File.ReadAllText(SchemeFile("甲", "定码轮换")));
            Assert.DoesNotContain("<Item>9</Item>", File.ReadAllText(SchemeFile("方案1", "定码轮换")));
        }

        [Fact]
        public void ExportAndImportCarryTheSchemesAndTheAdvancedMultiplierSchemes()
        {
            AddScheme("甲", "01234");
            Handle("Ckb_AddBTFN_Click", Input("倍投1"));
            // Agreeing to clear and then choosing no folder clears nothing.
            Handle("Ckb_ImportScheme_Click", Ok, Cancel);
            Assert.Contains("甲", AppState.SchemeNameList);
            // A fresh folder in the temp directory receives the export, so no files from an
            // earlier run are counted.
            string folder = Path.Combine(Path.GetTempPath(), "SchemeExport");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);

            // What Ckb_ExportScheme_Click and Ckb_ImportScheme_Click do once the folder is chosen.
            Call("ExportAllSchemes", folder + "\\");
            Call("SaveBTFNFolder", false, folder + "\\GJBTScheme\\");
            Assert.True(File.Exists(Path.Combine(folder, "甲-定码轮换.txt")));
            Assert.True(File.Exists(Path.Combine(folder, "GJBTScheme", "倍投1.txt")));
            Call("ClearAllSchemes");
            Assert.Empty(AppState.BTFNNameList);
            // The two schemes loaded are 方案1 and 甲. ClearAllSchemes also emptied the multiplier
            // list, so its single reload can be counted.
            Assert.Equal(2, (int)Call("LoadSchemesFromFolder", folder, false));
            // An empty path is passed here and to SaveBTFNFolder below. The asserts that follow
            // find both files in the window's own folders.
            Call("ExportAllSchemes", "");
            Assert.Equal(1, (int)Call("LoadBTFNFolder", folder + "\\GJBTScheme\\"));
            Call("SaveBTFNFolder", false, "");
            Assert.Equal(new List<string> { "01234" }, ((ConfigurationStatus.FNDMLH)AppState.AccountData.SchemeDic["甲"].FNInfo).DMList);
            Assert.True(File.Exists(SchemeFile("甲", "定码轮换")));
            Assert.True(File.Exists(AutoBetsWindow.BTFNPath + "倍投1.txt"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MultiplierPlanGoesToTheCalculatorAndBackIntoTheScheme()
        {
            FNDMLHLine editor = AddScheme("甲", "01234");
            Handle("Ckb_AddBTFN_Click", Input("倍投1"));
            // Selects the scheme tab again before editing, after the multiplier scheme was added.
            Get<TabControl>("Tab_Main").SelectedTab = Get<TabPage>("Tap_Scheme");
            Handle("Ckb_EditScheme_Click");
            Find<TextBox>(editor, "Txt_BTPlan").Text = "1,2,4";
            // Ticking the button opens the calculator tab with the scheme's name and one row per
            // value of 1,2,4.
            Click(Find<CheckBox>(editor, "Ckb_BTCount"));
            BTCount calculator = Get<BTCount>("BT_Main");
            Assert.Same(Get<TabPage>("Tap_BTCount"), Get<TabControl>("Tab_Main").SelectedTab);
            Assert.Equal("甲", Find<ComboBox>(calculator, "Cbb_FN").Text);
            Assert.Equal(3, Find<DataGridView>(calculator, "Egv_BTList").RowCount);

            Find<TextBox>(calculator, "Txt_BTPlan").Text = "1,3,9,27";
            // Applying returns to the scheme tab and puts the four values into the open editor.
            // The save then stores them in list_0.
            Find<Button>(calculator, "Btn_Apply").PerformClick();
            Assert.Same(Get<TabPage>("Tap_Scheme"), Get<TabControl>("Tab_Main").SelectedTab);
            Handle("Ckb_SaveScheme_Click");
            Assert.Equal(new List<string> { "1", "3", "9", "27" }, AppState.AccountData.SchemeDic["甲"].FNInfo.list_0);

            // The advanced multiplier scheme is opened on its tab.
            window.SwitchToBTFN("倍投1");
            Assert.Same(Get<TabPage>("Tap_BTFN"), Get<TabControl>("Tab_Main").SelectedTab);
            // The only multiplier scheme is row 0 of its grid.
            Assert.Equal(0, Get<DataGridView>("Egv_BTFNMain").SelectedRows[0].Index);
        }

        [Fact]
        public void SchemesUploadedAreDownloadedByShareCodeInASecondRun()
        {
            AddScheme("甲", "01234");
            Handle("Ckb_AddBTFN_Click", Input("倍投1"));
            // The upload path needs IsSendUserID on and the owner logged in.
            AppState.AccountData.Configuration.IsSendUserID = true;
            LogIn(AccountBook.DemoUser);
            Assert.Equal("上传", Get<CheckBox>("Ckb_ShareScheme").Text);
            Answer(() => Click(Get<CheckBox>("Ckb_ShareScheme")), Ok, Ok);
            string shareCode = "";
            // The manage dialog shows the owner's share code, which is captured here. The
            // follower's user id is added and saved, and the trailing Ok answers the message that
            // follows.
            Answer(() => Click(Get<CheckBox>("Ckb_ShareSchemeManage")), form =>
            {
                shareCode = Find<TextBox>(form, "Txt_ShareCode").Text;
                Find<TextBox>(form, "Txt_UserID").Text = "follower";
                Find<Button>(form, "Btn_Add").PerformClick();
                Find<Button>(form, "Btn_Save").PerformClick();
                form.Close();
            }, Ok);
            // The share code is the owner's name as encoded by ShareBets.
            Assert.Equal(ConfigurationStatus.ShareBets.GetEncodeShareCode(AccountBook.DemoUser), shareCode);

            // A second run: the folders are wiped and the window reopened, and the follower logs
            // in, so the schemes can only come from the download.
            CloseWindow();
            ClearFolders();
            AppState.AccountData.Configuration.IsSendUserID = false;
            Open();
            LogIn("follower");
            Assert.Equal("下载", Get<CheckBox>("Ckb_ShareScheme").Text);
            Answer(() => Click(Get<CheckBox>("Ckb_ShareSchemeManage")), form =>
            {
                // The follower enters the owner's code, after which the share button offers the
                // download.
                Find<TextBox>(form, "Txt_ShareCode").Text = shareCode;
                Find<Button>(form, "Btn_OK").PerformClick();
            });
            // Agreeing to clear and then declining the download keeps the schemes.
            List<string> own = AppState.SchemeNameList.ToList();
            Assert.NotEmpty(own);
            Answer(() => Click(Get<CheckBox>("Ckb_ShareScheme")), Ok, Cancel);
            Assert.Equal(own, AppState.SchemeNameList);
            // Confirming each dialog downloads the owner's schemes. A downloaded scheme is marked
            // IsViewFNEncrypt, and the multiplier scheme file arrives too.
            Answer(() => Click(Get<CheckBox>("Ckb_ShareScheme")), Ok, Ok, Ok);
            Assert.True(AppState.AccountData.SchemeDic["甲"].IsViewFNEncrypt);
            Assert.True(File.Exists(SchemeFile("甲", "定码轮换")));
            Assert.True(File.Exists(AutoBetsWindow.BTFNPath + "倍投1.txt"));
            // Clears the share code stored in the config file, so a later run does not start with
            // the follower's code.
            HelperUtils.WriteRegValue(window.ConfigFilePath, "ShareCode", "");
        }
    }
}
