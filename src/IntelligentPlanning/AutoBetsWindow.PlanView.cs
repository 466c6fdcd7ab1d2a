/*
 * Rebuilds the plan display data held on an AutoBets instance. Plans are grouped by their current
 * draw, and rows for them are added via AddPlanViewRows with one shared BetsFNTotal. Each draw
 * then gets a background colour from three cycling AppState colours, and the finished row list
 * replaces PlanViewList, reversed if the sort checkbox is ticked.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
    /// <summary>
    /// 自动化投注
    /// </summary>
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// 初始计划投注信息，主要是为展现计划生成时的状况。
        /// </summary>
        private void BuildPlanView(AutoBets autoBets)
        {
            //获取本次各个计划
            //获取出来了各期号的统计
            //开始处理多个计划时的显示数据问题
            //往期数据显示时期号一样的计划不能隔开，要连续

            //清除期号背景色
            autoBets.ExpectBackColorDic.Clear();

            // Holds each distinct draw in the order it first appears in PlanList; colours are
            // assigned from this order.
            List<string> expects = new List<string>();
            List<SCPlan> viewPlans = new List<SCPlan>();
            //以期号处理列表顺序关系
            Dictionary<string, List<SCPlan>> plansByExpect = new Dictionary<string, List<SCPlan>>();
            //init
            foreach (SCPlan plan in autoBets.PlanList)
            {
                if (!expects.Contains(plan.CurrentExpect))
                    expects.Add(plan.CurrentExpect);

                string s = plan.CurrentExpect;
                if (!plansByExpect.ContainsKey(s))
                    plansByExpect[s] = new List<SCPlan> { plan };
                else
                    plansByExpect[s].Add(plan);
            }

            // A single BetsFNTotal is passed to every AddPlanViewRows call, so any totals it
            // gathers span all plans, not one.
            BetsFNTotal betsFNTotal = new BetsFNTotal();

            // Adding rows group by group keeps plans of the same draw adjacent in viewPlans.
            foreach (string expect in plansByExpect.Keys)
            {
                foreach (SCPlan sc in plansByExpect[expect])
                {
                    AddPlanViewRows(sc, viewPlans, betsFNTotal);
                }
            }

            List<Color> backColors = new List<Color>();
            backColors.Add(AppState.ExpectBackColor1);
            backColors.Add(AppState.ExpectBackColor2);
            backColors.Add(AppState.ExpectBackColor3);
            int colorIndex = 0;
            // Colours cycle from the last draw backwards. For draws A,B,C,D: D gets ExpectBackColor1, C
            // gets ExpectBackColor2, B gets ExpectBackColor3, A gets ExpectBackColor1.
            for (int i = expects.Count - 1; i >= 0; i--)
            {
                autoBets.ExpectBackColorDic[expects[i]] = backColors[colorIndex++ % backColors.Count];
            }

            // Reversing comes after colours are assigned, so it changes only row order, not which
            // colour a draw gets.
            if (Ckb_BetsSort.Checked)
                viewPlans.Reverse();
            autoBets.PlanViewList = viewPlans;
        }
    }
}
