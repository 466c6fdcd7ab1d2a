using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 执行记录表：记录增加后刷新表格的行数。
    /// </summary>
    public class Class23
    {
        /// <summary> 执行记录表格 </summary>
        public DataGridView dataGridView_0;

        public void method_1()
        {
            DataGridView grid = dataGridView_0;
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
                    form.BeginInvoke((MethodInvoker)method_1);
                }
                return;
            }
            HelperUtils.smethod_397(grid, AppStatus.ErrorMessage.Count());
        }
    }
}
