/*
 * Covers HelperUtils' small parsers and converters with fixed inputs. These include draw lines
 * turned into OpenData records, expect numbers, delimited lists, input checks, text extraction,
 * encryption of the platform line list, and saving control values to the registry. Each test feeds
 * in edge cases such as repeats, empty parts, bad formats and wrong keys, and asserts the exact
 * value or refusal, so the tests show the precise formats these helpers accept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IntelligentPlanning;
using Microsoft.Win32;
using Xunit;

namespace Program.Tests
{
    public class HelperTests
    {
        [Fact]
        public void DrawLineBecomesOpenDataAndBadLinesAreDropped()
        {
            Dictionary<string, ConfigurationStatus.OpenData> dic = new Dictionary<string, ConfigurationStatus.OpenData>();
            // A draw line holds the expect, the comma-separated numbers and the time, separated by
            // tabs; accepted records are added to dic.
            ConfigurationStatus.OpenData data = HelperUtils.ParseOpenData("20240105-0123\t1,0,9,3,5\t2024-01-05 10:23:00", "CQSSC", ref dic);
            Assert.Equal("20240105-0123", data.Expect);
            Assert.Equal("1,0,9,3,5", data.Code);
            Assert.Equal(new List<string> { "1", "0", "9", "3", "5" }, data.CodeList);
            Assert.Equal(new DateTime(2024, 1, 5, 10, 23, 0), data.Time);
            // A repeated expect, a missing field, a bad time and an empty number are all refused.
            Assert.Null(HelperUtils.ParseOpenData("20240105-0123\t1,1,1,1,1\t2024-01-05 10:23:00", "CQSSC", ref dic));
            Assert.Null(HelperUtils.ParseOpenData("20240105-0124\t1,0,9,3,5", "CQSSC", ref dic));
            Assert.Null(HelperUtils.ParseOpenData("20240105-0124\t1,0,9,3,5\t05/01/2024", "CQSSC", ref dic));
            Assert.Null(HelperUtils.ParseOpenData("20240105-0124\t1,,9,3,5\t2024-01-05 10:24:00", "CQSSC", ref dic));
            // Only the first line was accepted, so none of the refused lines added anything.
            Assert.Single(dic);
        }

        [Fact]
        public void NextExpectCountsUpAndStartsTodayAfterAnOldDay()
        {
            // The counter keeps its width, so 0099 becomes 0100, while a number with no date part
            // simply grows, so 999999 becomes 1000000.
            Assert.Equal("20991231-0100", HelperUtils.GetNextExpect("20991231-0099", ""));
            Assert.Equal("1000000", HelperUtils.GetNextExpect("999999", ""));
            string today = DateTime.Today.ToString("yyyyMMdd");
            // A 12-digit expect from a day before today restarts at today's date with the counter
            // 0001.
            Assert.Equal(today + "0001", HelperUtils.GetNextExpect("201901011440", ""));
            // The first expect of the day keeps the width of the given counter, which is three
            // digits here.
            Assert.Equal(today + "-001", HelperUtils.GetFirstExpect(today + "-057", 0));
            // The date and the counter are separated by a dash, so 20240105057 becomes
            // 20240105-057.
            Assert.Equal("20240105-057", HelperUtils.ToMatchExpect("20240105057", "XJSSC"));
        }

        [Fact]
        public void SplitsAndJoinsFollowTheSettingFormats()
        {
            Assert.Empty(HelperUtils.SplitText("", ";", -1));
            // Empty pieces between separators are kept, and a count limits the number of parts,
            // leaving the rest of the text in the last one.
            Assert.Equal(new List<string> { "a", "", "b" }, HelperUtils.SplitText("a;;b", ";", -1));
            Assert.Equal(new List<string> { "a", "b;c" }, HelperUtils.SplitText("a;b;c", ";", 2));
            // Entries are split at semicolons and empty ones are dropped. Each entry is cut at its
            // first dash only, so the URL keeps the dash in a-b.com.
            Dictionary<string, string> links = HelperUtils.ParseKeyValues("官网-http://a-b.com;;下载-http://c", '-');
            Assert.Equal("http://a-b.com", links["官网"]);
            Assert.Equal(2, links.Count);
            Assert.Equal(new List<int> { 12, 15 }, HelperUtils.SplitInts("12-15", "-"));
            // A trailing separator adds no entry, but text that is not a number throws
            // FormatException.
            Assert.Equal(new List<double> { 100, 2.5 }, HelperUtils.SplitDoubles("100;2.5;", ";"));
            Assert.Throws<FormatException>(() => HelperUtils.SplitDoubles("100;abc", ";"));
            Assert.Equal("01,02", HelperUtils.JoinList(new List<string> { "01", "02" }, ","));
            Assert.Equal("0102", HelperUtils.ConcatList(new List<string> { "01", "02" }));
            Assert.Equal("1,3", HelperUtils.JoinInts(new List<int> { 1, 3 }, ","));
        }

        [Fact]
        public void TextRulesRefuseBadInput()
        {
            string error = "";
            Assert.True(HelperUtils.CheckTimes("2.5", ref error));
            // The error message names the refused value.
            Assert.False(HelperUtils.CheckTimes("0", ref error));
            Assert.Contains("0", error);
            Assert.False(HelperUtils.IsNumber("abc"));
            Assert.True(HelperUtils.ContainsOnly("0110", "01"));
            Assert.False(HelperUtils.ContainsOnly("012", "01"));
            // GetBetween returns the text between the start marker and the next end marker, and an
            // empty string when the start marker is missing.
            Assert.Equal("0.95", HelperUtils.GetBetween("{\"a\":1,\"UserReturnPoint\":0.95,}", "\"UserReturnPoint\":", ","));
            Assert.Equal("", HelperUtils.GetBetween("{\"a\":1}", "\"message\":\"", "\""));
            Assert.Equal("投注成功", HelperUtils.UnescapeUnicode("\\u6295\\u6ce8\\u6210\\u529f"));
            Assert.True(HelperUtils.IsShareSuccess("True"));
            Assert.False(HelperUtils.IsShareSuccess("【错误】-共享码不存在"));
            Assert.False(HelperUtils.IsShareSuccess(""));
            List<string> names = new List<string> { "方案10", "方案2", "方案1", "A" };
            HelperUtils.SortNames(names);
            // Runs of digits compare as numbers, so 方案2 sorts before 方案10.
            Assert.Equal(new List<string> { "A", "方案1", "方案2", "方案10" }, names);
        }

        [Fact]
        public void PlatformLinesSurviveEncryptionAndParse()
        {
            string text = "QIYI 七彩\r\nhttp://127.0.0.1:18081\r\nhttp://127.0.0.1:18082\r\n\r\nSUND 顺达 二号\r\nhttp://127.0.0.1:18083\r\n";
            string secret = HelperUtils.Encrypt(text, "pt-key");
            // The same text and key give different output on each call, so two ciphertexts cannot
            // be compared directly.
            Assert.NotEqual(secret, HelperUtils.Encrypt(text, "pt-key"));
            // A wrong key, or input that is not Base64, gives an empty string rather than an
            // exception.
            Assert.Equal("", HelperUtils.Decrypt(secret, "other-key"));
            Assert.Equal("", HelperUtils.Decrypt("not base64!", "pt-key"));
            Dictionary<string, PTLine> lines = null;
            // Blocks are separated by a blank line. A block's first line holds the ID, then a
            // space and the name, which may itself contain spaces, and the lines after it are its
            // URLs.
            List<string> names = HelperUtils.ParsePTLines(ref lines, HelperUtils.Decrypt(secret, "pt-key"));
            Assert.Equal(new List<string> { "七彩", "顺达 二号" }, names);
            Assert.Equal("QIYI", lines["七彩"].ID);
            Assert.Equal(new List<string> { "http://127.0.0.1:18081", "http://127.0.0.1:18082" }, lines["七彩"].LineList);
            Assert.Equal("SUND", lines["顺达 二号"].ID);
            Assert.Single(lines["顺达 二号"].LineList);
        }

        [Fact]
        public void ControlValuesGoThroughTheRegistryAndBack()
        {
            // A fresh GUID subkey keeps each run's values apart, and finally deletes it whether or
            // not the test got that far.
            string regPath = @"software\GARVERIA\CXGGJ\DlgConfig\Tests\" + Guid.NewGuid().ToString("N");
            try
            {
                using (Form form = new Form())
                {
                    TextBox textBox = new TextBox { Name = "Txt_KSStopBets", Text = "500" };
                    CheckBox checkBox = new CheckBox { Name = "Ckb_PlaySound", Checked = true };
                    ComboBox comboBox = new ComboBox { Name = "Cbb_Lottery", DropDownStyle = ComboBoxStyle.DropDownList };
                    HelperUtils.FillCombo(comboBox, new List<string> { "重庆时时彩", "腾讯分分彩" });
                    HelperUtils.SelectComboText(comboBox, "腾讯分分彩");
                    form.Controls.AddRange(new Control[] { textBox, checkBox, comboBox });
                    HelperUtils.SaveControlValues(new List<Control> { textBox, checkBox }, regPath);
                    HelperUtils.SaveComboValues(new List<Control> { comboBox }, regPath);
                    textBox.Text = "";
                    checkBox.Checked = false;
                    // The values are changed before loading so that the asserts can pass only if
                    // the values came back from the registry.
                    comboBox.SelectedIndex = 0;
                    HelperUtils.LoadControlValues(new List<Control> { textBox, checkBox }, regPath);
                    HelperUtils.LoadComboValues(new List<Control> { comboBox }, regPath);
                    Assert.Equal("500", textBox.Text);
                    Assert.True(checkBox.Checked);
                    Assert.Equal(1, comboBox.SelectedIndex);
                    HelperUtils.WriteRegValue(regPath, "FollowSelect", "False");
                    // The stored text False takes precedence over the default True.
                    Assert.False(HelperUtils.ReadRegBool(regPath, "FollowSelect", "True"));
                    // A value that was never written returns the given default.
                    Assert.Equal("默认", HelperUtils.ReadRegValue(regPath, "ShareCode", "默认"));
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(regPath, false);
            }
        }
    }
}
