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
            if (dataGridView_0 != null)
            {
                HelperUtils.smethod_397(dataGridView_0, AppStatus.ErrorMessage.Count());
            }
        }
    }
}
