using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 执行记录表：记录增加后刷新表格的行数。
    /// </summary>
    public class ExecutionHistoryGrid
    {
        /// <summary> 执行记录表格 </summary>
        public DataGridView Grid;

        public void RefreshRowCount()
        {
            DataGridView grid = Grid;
            if (grid == null || grid.IsDisposed)
            {
                return;
            }
            // From a worker thread the rows are counted on the window's thread.
            Form form = grid.FindForm();
            if (form != null && form.InvokeRequired)
            {
                if (form.IsHandleCreated)
                {
                    form.BeginInvoke((MethodInvoker)RefreshRowCount);
                }
                return;
            }
            HelperUtils.SetGridRowCount(grid, AppStatus.ExecutionHistoryList.Count);
        }
    }
}
