/*
 * Holds the nested data types of ConfigurationStatus for history statistics, automatic statistics,
 * miss records, simulated runs, scheme ranking and tab settings. Most of them are plain field
 * holders. MNYZ is the one with behavior: it finds its starting draw in AppState.OpenDataList and
 * steps toward the front of that list, one draw per call. FNPH copies the current account, the
 * current platform and one AutoBets run into strings when it is constructed. ShowTap converts to
 * and from a "name|index|selected" string, and each form reads back what the other writes.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary> 历史统计参数 </summary>
        public class LSData
        {
            public string LotteryName = "";
            public string LotteryID = "";
            public DateTime Date;
            public bool IsBJ;
            public bool BJExpectSelect;
            public int BJExpectValue;
            public int LSBJTypeIndex;
            public bool RefreshControl;
            public Scheme SchemeInfo;
            /// <summary>
            /// Created empty with the object, so callers can add rows without a null check.
            /// </summary>
            public List<LSDataView> ViewList = new List<LSDataView>();
        }

        /// <summary> 历史统计行 </summary>
        public class LSDataView
        {
            public string ZuKey = "";
            public string Value = "";
            public string LZExpect = "";
            public string LGExpect = "";
            public string PerExpect = "";
            public string LastLZExpect = "";
            public string TodayExpect = "";
            public string YesterdayExpect = "";
            public string WeekExpect = "";
            public bool IsBJ;

            /// <summary>
            /// int.TryParse sets result to 0 when parsing fails, so any non-numeric text comes back
            /// as 0. For example, "12" gives 12, while "", "abc" and null all give 0.
            /// </summary>
            public static int GetNum(string pValue)
            {
                int result;
                int.TryParse(pValue, out result);
                return result;
            }
        }

        /// <summary> 自动统计参数 </summary>
        public class TJData
        {
            public string LotteryName = "";
            public string LotteryID = "";
            public string FNName = "";
            public double Prize;
            public bool IsReset;
            public DateTime StartDate;
            public DateTime EndDate;
            public string StartTime = "";
            public string EndTime = "";
            public bool TimeSelect;
            public LSData LSDataInfo;
        }

        /// <summary> 自动统计（按日） </summary>
        public class TJDataView1
        {
            public string Date = "";
            public int BetsCount;
            public int YesCount;
            public int NoCount;
            public double MaxYL;
            public double MaxKS;
            public double XZMoney;
            public double Gain;
            public int MaxLC;
            public int ZRCount;
            public string ZRValue = "";
            /// <summary>
            /// Starts empty for every day row.
            /// </summary>
            public Dictionary<string, string> ZRDic = new Dictionary<string, string>();
        }

        /// <summary> 自动统计（按期） </summary>
        public class TJDataView2
        {
            public string Date = "";
            public string Time = "";
            public string Expect = "";
            public List<string> CodeList = new List<string>();
            public double Gain1;
            public double Gain2;
            public double Gain3;
            public Dictionary<string, SCPlan> ValueDic = new Dictionary<string, SCPlan>();
        }

        /// <summary> 遗漏记录 </summary>
        public class ExpectCount
        {
            public string Expect;
            public int Count;
            public string Data;

            public ExpectCount(string pExpect, int pCount, string pData)
            {
                Expect = pExpect;
                Count = pCount;
                Data = pData;
            }
        }

        /// <summary>
        /// 模拟验证：从 pBegin 期走到 pEnd 期。CurrentIndex is the index of CurrentExpect in
        /// AppState.OpenDataList (newest first), -1 when the draw is not loaded.
        /// </summary>
        public class MNYZ
        {
            public string CurrentExpect;
            public string EndExpect;
            /// <summary>
            /// Kept in step with CurrentExpect so CountNextExpect can move by position instead of
            /// searching again.
            /// </summary>
            public int CurrentIndex;
            public int Count;

            public MNYZ(string pBegin, string pEnd, int pCount)
            {
                CurrentExpect = pBegin;
                EndExpect = pEnd;
                Count = pCount;
                // FindIndex gives the first entry whose Expect matches pBegin, or -1 when none
                // does. With -1, CountNextExpect never moves.
                CurrentIndex = AppState.OpenDataList.FindIndex(t => t.Expect == pBegin);
            }

            /// <summary> 下一期（列表中更新的一期） </summary>
            public void CountNextExpect()
            {
                // The walk stops at index 0, the front of the list, and leaves CurrentExpect
                // unchanged there. EndExpect and Count are not checked here, so the caller decides
                // when the run ends. For example, with CurrentIndex 3 the index becomes 2, and
                // CurrentExpect becomes OpenDataList[2].Expect.
                if (CurrentIndex > 0)
                {
                    CurrentIndex--;
                    CurrentExpect = AppState.OpenDataList[CurrentIndex].Expect;
                }
            }
        }

        /// <summary> 盈亏走势 </summary>
        public class QSGain
        {
            public int FNCount;
            public double Money;
            public double Gain;
            public double TotalMoney;
            public double TotalGain;
        }

        /// <summary> 方案排行 </summary>
        public class FNPH
        {
            public string AppName = "";
            public string PTName = "";
            public string UserID = "";
            public string PTID = "";
            public string Password = "";
            public string LotteryName = "";
            public string LotteryID = "";
            public string LastExpect = "";
            public string FNCountRange = "";
            public string BetsMoneyRange = "";
            public string BetsGain = "";
            public string BetsMoney = "";
            public string YLStopMoney = "";
            public string KSStopMoney = "";
            public string MaxLZ = "";
            public string MaxLG = "";
            public string BetsCount = "";
            public string ZQL = "";

            /// <summary>
            /// Reads AppState.AccountData and AppState.CurrentPT, so both must be set before a row
            /// is built. All values are copied as strings at construction and do not follow later
            /// changes to the run.
            /// </summary>
            public FNPH(AutoBets pAutoBets)
            {
                AppName = AppState.AccountData.AppName;
                UserID = AppState.AccountData.ID;
                Password = AppState.AccountData.PW;
                PTName = AppState.CurrentPT.PTName;
                PTID = AppState.CurrentPT.PTID;
                LotteryName = pAutoBets.LotteryName;
                LotteryID = pAutoBets.LotteryID;
                LastExpect = pAutoBets.Expect;
                // The ranges of the per-draw totals the run keeps, e.g. "2-5".
                FNCountRange = pAutoBets.FNCountRange;
                BetsMoneyRange = pAutoBets.BetsMoneyRange;
                // Both totals are rounded to three decimals before formatting, so 12.34567 is
                // stored as "12.346".
                BetsGain = Math.Round(pAutoBets.Gain(false), 3).ToString();
                BetsMoney = Math.Round(pAutoBets.Money(false), 3).ToString();
                YLStopMoney = pAutoBets.YLStopMoney;
                KSStopMoney = pAutoBets.KSStopMoney;
                MaxLZ = pAutoBets.MaxLZ.ToString();
                MaxLG = pAutoBets.MaxLG.ToString();
                // The bet count here is the number ExpectCount() returns, turned into text.
                BetsCount = pAutoBets.ExpectCount().ToString();
                ZQL = pAutoBets.ZQL;
            }
        }

        /// <summary> 每期方案数和投注额 </summary>
        public class FNPHRange
        {
            public int FNCount;
            public double BetsMoney;

            public FNPHRange(int pFNCount, double pBetsMoney)
            {
                FNCount = pFNCount;
                BetsMoney = pBetsMoney;
            }
        }

        /// <summary> 选项卡显示设置，值为 "名称|序号|是否显示" </summary>
        public class ShowTap
        {
            public string Name;
            public int Index;
            public bool Selected;

            public ShowTap(string pName, int pIndex, bool pSelected)
            {
                Name = pName;
                Index = pIndex;
                Selected = pSelected;
            }

            /// <summary>
            /// The value must have at least three '|' parts, or indexing throws. The second part
            /// must be an integer and the third must be "True" or "False" in any case, or Convert
            /// throws a FormatException. Parts after the third are ignored. A name containing '|'
            /// shifts every field.
            /// </summary>
            public ShowTap(string pValue)
            {
                string[] array = pValue.Split('|');
                Name = array[0];
                Index = Convert.ToInt32(array[1]);
                Selected = Convert.ToBoolean(array[2]);
            }

            public string GetValue()
            {
                // bool formats as "True"/"False", which the string constructor reads back. For
                // example, ("走势", 2, true) gives "走势|2|True".
                return Name + "|" + Index + "|" + Selected;
            }
        }

        public class SortInt
        {
            public int Value;
        }

        public class BetsFNTotal
        {
        }
    }
}
