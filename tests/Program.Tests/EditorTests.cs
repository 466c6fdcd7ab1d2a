/*
 * Drives each scheme editor control the way the settings window does. Each test creates the editor
 * by its type name, shows it in a form, loads settings with SetControlValue, spoils one input and
 * reads back with GetControlValue. A refused read returns null, writes the message into the error
 * string and sets the same text as the error-provider hint on that input. The plays and
 * multiplier-scheme names the editors offer come from AppState, which UsePlays fills before each
 * test. The AppState collection groups these tests with any others that touch that state so they
 * never run together. A further test traces the order in which the common settings are checked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IntelligentPlanning;
using IntelligentPlanning.CustomControls;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

namespace Program.Tests
{
    [Collection("AppState")]
    public class EditorTests
    {
        /// <summary> The plays the editors offer: the five single positions and one 任选 play. </summary>
        private static void UsePlays()
        {
            // The dictionary is cleared first so that plays left behind by an earlier test cannot
            // show up in the editors.
            AppState.PlayDic.Clear();
            // Adds one play per character of 万千百十个, named with 位 and pointing at that position;
            // 百位, for example, gets index 2.
            AppState.PlayDic["定位胆"] = "万千百十个".Select((c, i) => new PlayBase { PlayType = "定位胆", PlayName = c + "位", CodeCount = 1, IndexList = new List<int> { i } }).ToList();
            // Common<T> asks for 任二/直选单式 and the scheme name 倍投一, so both must exist here for
            // those values to load.
            AppState.PlayDic["任二"] = new List<PlayBase> { new PlayBase { PlayType = "任二", PlayName = "直选单式", CodeCount = 2, IndexList = new List<int> { 3, 4 } } };
            AppState.BTFNNameList = new List<string> { "倍投一" };
        }

        private static FNBaseLine NewEditor(string name)
        {
            // The editor type is looked up by its full name in the assembly that defines
            // FNBaseLine.
            return (FNBaseLine)typeof(FNBaseLine).Assembly.CreateInstance("IntelligentPlanning.CustomControls." + name);
        }

        /// <summary> GetControlValue as the window calls it, on the editor's own type. </summary>
        private static FNBase Get(FNBaseLine editor, ref string error)
        {
            switch (editor)
            {
                case FNDMLHLine e: return e.GetControlValue(ref error);
                case FNGJDMLHLine e: return e.GetControlValue(ref error);
                case FNGJKMTMLine e: return e.GetControlValue(ref error);
                case FNLRWCHLine e: return e.GetControlValue(ref error);
                case FNWJJHLine e: return e.GetControlValue(ref error);
                case FNSJCHLine e: return e.GetControlValue(ref error);
                case FNYLCHLine e: return e.GetControlValue(ref error);
                case FNZJCHLine e: return e.GetControlValue(ref error);
                case FNCJKMTMLine e: return e.GetControlValue(ref error);
                case FNKMTMLine e: return e.GetControlValue(ref error);
                case FNGDQMLine e: return e.GetControlValue(ref error);
                case FNLHKMTMLine e: return e.GetControlValue(ref error);
                case FNZHFNLTLine e: return e.GetControlValue(ref error);
                case FNZHFNCHLine e: return e.GetControlValue(ref error);
            }
            return null;
        }

        /// <summary> Every common setting away from its default. </summary>
        private static T Common<T>() where T : FNBase, new()
        {
            return new T
            {
                PlayType = "任二", PlayName = "直选单式", Unit = SCUnitType.Jiao, string_3 = "0011", jkmode_0 = JKMode.OnlyStart,
                RXZJ = "2", RXWZList = new List<int> { 1, 3 }, Mode = SchemeMode.WinOrLoseN, ModeExpect = 3, FBInfo = FBType.ZFB,
                IsBetsZJ = false, BTType = SCTimesType.FN, list_0 = new List<string> { "1", "3", "9" }, BTFNName = "倍投一", VisibleMore = true,
                ZSBetsSelect1 = true, MNBetsSelect2 = true, ZSBetsMoney1 = "100", ZSBetsMoney2 = "200", MNBetsMoney1 = "300", MNBetsMoney2 = "400",
                bool_0 = true, bool_1 = true, string_4 = "1000", string_5 = "2000", YLHTID = 2, KSHTID = 3, YLStopSelect = true, KSStopSelect = true,
                string_6 = "5000", string_7 = "6000", BetsTimeType = TimeType.GDBJ, FWBeginTime = "09:30", FWEndTime = "21:15", DJSEndTime = "01:30",
                EndType = StopBetsType.AddFN
            };
        }

        /// <summary>
        /// Pairs each settings object with the name of its editor, formed by appending Line to the
        /// type name, so FNDMLH gives FNDMLHLine. Each object carries the common values plus that
        /// scheme's own fields.
        /// </summary>
        public static IEnumerable<object[]> Settings()
        {
            FNDMLH dmlh = Common<FNDMLH>(); dmlh.DMList = new List<string> { "1 2 3", "4 5 6" };
            FNGJDMLH gjdmlh = Common<FNGJDMLH>(); gjdmlh.GJDMList = new List<string> { "1 2|2|1", "3 4|1" };
            FNGJKMTM gjkmtm = Common<FNGJKMTM>(); gjkmtm.KMWZ = 2; gjkmtm.KMWZList = new List<int> { 3, 0 }; gjkmtm.KMTMList = new List<string> { "1,2=3 4", "*,5=6" };
            FNLRWCH lrwch = Common<FNLRWCH>(); lrwch.LRWExpect = 50; lrwch.LRWType = 2; lrwch.LRWCount = 3;
            FNWJJH wjjh = Common<FNWJJH>(); wjjh.FilePath = "plan.txt";
            FNSJCH sjch = Common<FNSJCH>(); sjch.SJCount = 4;
            FNYLCH ylch = Common<FNYLCH>(); ylch.YLType = 1; ylch.YLCount = 6;
            FNZJCH zjch = Common<FNZJCH>(); zjch.ZJExpect = 3;
            FNKMTM kmtm = Common<FNKMTM>(); kmtm.KMWZ = 2; kmtm.KMTMList = new List<string> { "1=2 3", "4=5" };
            FNGDQM gdqm = Common<FNGDQM>(); gdqm.QMExpect = 2; gdqm.QMWZList = new List<int> { 4, 1 };
            FNLHKMTM lhkmtm = Common<FNLHKMTM>(); lhkmtm.KMWZ = 1; lhkmtm.LHWZ1 = 1; lhkmtm.LHWZ2 = 3; lhkmtm.KMTMList = new List<string> { "龙=1 2", "和=0" };
            FNCJKMTM cjkmtm = Common<FNCJKMTM>(); cjkmtm.KMWZ = 4; cjkmtm.KMTMList = new List<string> { "1,2=3 4" };
            FNZHFNCH zhfnch = Common<FNZHFNCH>(); zhfnch.ZHFNList = new List<string> { "方案B", "方案A" }; zhfnch.ZHFNZJ = "1-2";
            FNZHFNLT zhfnlt = Common<FNZHFNLT>(); zhfnlt.ZHFNList = new List<string> { "方案A", "方案C" }; zhfnlt.ZHFNZJ = "2";
            foreach (FNBase fn in new FNBase[] { dmlh, gjdmlh, gjkmtm, lrwch, wjjh, sjch, ylch, zjch, kmtm, gdqm, lhkmtm, cjkmtm, zhfnch, zhfnlt })
                yield return new object[] { fn.GetType().Name + "Line", fn };
        }

        public static IEnumerable<object[]> BadInputs()
        {
            // editor, the input the user spoils, the text typed into it or the sub-scheme added (null clears a
            // list, unticks every position or picks the other 龙虎 position), the error
            yield return new object[] { "FNDMLHLine", "Txt_DMList", "", "至少要输入一组号码！" };
            // The error quotes the offending group exactly as it was typed.
            yield return new object[] { "FNGJDMLHLine", "Txt_GJDMList", "1 2|5", "号码组【1 2|5】格式错误！" };
            yield return new object[] { "FNGJKMTMLine", "Clb_KMWZ", null, "至少要选择一个开某位置！" };
            yield return new object[] { "FNLRWCHLine", "Txt_LRWExpect", "", "统计期数和号码个数必须大于0！" };
            yield return new object[] { "FNWJJHLine", "Txt_FilePath", "", "请选择外接计划的文件！" };
            yield return new object[] { "FNSJCHLine", "Txt_SJCount", "", "号码个数必须大于0！" };
            yield return new object[] { "FNYLCHLine", "Txt_YLCount", "0", "号码个数必须大于0！" };
            yield return new object[] { "FNZJCHLine", "Txt_ZJExpect", "", "期数必须大于0！" };
            yield return new object[] { "FNKMTMLine", "Txt_KMTMList", "1 2 3", "规则【1 2 3】格式错误！" };
            yield return new object[] { "FNGDQMLine", "Txt_QMExpect", "", "期数必须大于0！" };
            // Here null copies Cbb_LHWZ1's selection into Cbb_LHWZ2, so both positions match.
            yield return new object[] { "FNLHKMTMLine", "Cbb_LHWZ2", null, "龙虎的两个位置不能相同！" };
            yield return new object[] { "FNCJKMTMLine", "Txt_KMTMList", "", "至少要输入一条开某投某规则！" };
            yield return new object[] { "FNZHFNCHLine", "Lsb_ZHFNList", null, "至少要选择一个子方案！" };
            yield return new object[] { "FNZHFNLTLine", "Lsb_ZHFNList", "方案A", "子方案不能重复！" };
        }

        [Theory]
        [MemberData(nameof(BadInputs))]
        public void EditorRefusesABadInputWithItsHint(string editorName, string inputName, string text, string expected)
        {
            UsePlays();
            using (Form form = new Form())
            {
                FNBaseLine editor = NewEditor(editorName);
                form.Controls.Add(editor);
                // Showing the form and pumping messages creates the editor's control handles
                // before any values are loaded.
                form.Show();
                Application.DoEvents();
                // The scheme kind is the editor name without the FN prefix and the Line suffix:
                // FNDMLHLine has ten characters, so Substring(2, 4) gives DMLH.
                FNBase settings = FNBase.CreateFN((SchemeCHType)System.Enum.Parse(typeof(SchemeCHType), editorName.Substring(2, editorName.Length - 6)));
                // 定位胆/万位 is among the plays UsePlays loaded, so the common play check passes and
                // only the spoiled input fails.
                settings.PlayType = "定位胆";
                settings.PlayName = "万位";
                // Settings of type FNZHFNCH start with one sub-scheme, 方案A, which is loaded into
                // the list before the list is spoiled.
                if (settings is FNZHFNCH)
                    ((FNZHFNCH)settings).ZHFNList = new List<string> { "方案A" };
                editor.SetControlValue(settings);
                // Find searches nested containers, and Single also asserts that exactly one
                // control carries the name.
                Control input = editor.Controls.Find(inputName, true).Single();
                // CheckedListBox derives from ListBox, so it is excluded here and handled by the
                // untick branch instead.
                if (input is ListBox && !(input is CheckedListBox))
                {
                    if (text == null)
                        ((ListBox)input).Items.Clear();
                    else
                        ((ListBox)input).Items.Add(text);
                }
                else if (text != null)
                    input.Text = text;
                else if (input is CheckedListBox)
                    for (int i = 0; i < ((CheckedListBox)input).Items.Count; i++)
                        ((CheckedListBox)input).SetItemChecked(i, false);
                else
                    ((ComboBox)input).SelectedIndex = ((ComboBox)editor.Controls.Find("Cbb_LHWZ1", true).Single()).SelectedIndex;
                string error = "";
                FNBase value = Get(editor, ref error);
                Assert.Null(value);
                Assert.Equal(expected, error);
                // The refused input carries the error as its hint.
                ErrorProvider hint = (ErrorProvider)typeof(FNBaseLine).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                Assert.Equal(expected, hint.GetError(input));
            }
        }

        [Fact]
        public void CommonSettingsAreCheckedBeforeTheMethodsOwn()
        {
            UsePlays();
            using (Form form = new Form())
            {
                FNDMLHLine editor = new FNDMLHLine();
                form.Controls.Add(editor);
                form.Show();
                Application.DoEvents();
                // Several common settings are wrong at once and DMList is left unset, so each read
                // reports only the first rule that fails. The order is monitoring combined with
                // AfterLose, then the multiplier 0, then the empty play name, and DMList is read
                // only once all of these pass.
                FNDMLH settings = new FNDMLH { PlayType = "定位胆", PlayName = "万位", BetsJKSelect = true, string_3 = "001", Mode = SchemeMode.AfterLose, list_0 = new List<string> { "1", "0" } };
                editor.SetControlValue(settings);
                string error = "";
                Assert.Null(editor.GetControlValue(ref error));
                Assert.Equal("启动监控形态后只能支持【每期换号】规则！", error);
                // With EveryTime accepted, the 0 in the multiplier list becomes the next failure.
                settings.Mode = SchemeMode.EveryTime;
                editor.SetControlValue(settings);
                Assert.Null(editor.GetControlValue(ref error));
                Assert.Equal("倍数【0】输入错误，只能输入大于0的数字！", error);
                settings.list_0 = new List<string> { "1", "2" };
                settings.PlayName = "";
                editor.SetControlValue(settings);
                Assert.Null(editor.GetControlValue(ref error));
                Assert.Equal("请选择玩法！", error);
                settings.PlayName = "千位";
                settings.DMList = new List<string> { "1 2" };
                editor.SetControlValue(settings);
                // The string is reset so that the final assert reflects only this successful read.
                error = "";
                Assert.Equal(new List<string> { "1 2" }, editor.GetControlValue(ref error).DMList);
                Assert.Equal("", error);
            }
        }
    }
}
