/*
 * Edits the betting-time settings of a scheme. The first combo's index stands for a
 * ConfigurationStatus.TimeType and decides which time pickers are shown. SetControlValue loads a
 * FNBase into the controls, and GetControlValue writes the controls back into it. The times travel
 * as "HH:mm" strings in both directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 投注时间：不限、固定时间（开始至结束）或倒计时（时长），以及时间到后停止投注还是停止追号
    /// </summary>
    public class BetsTimeLine : UserControl
    {
        private Label Lbl_BetsTime;
        private ComboBox Cbb_TimeType;
        private DateTimePicker Dtp_BeginTime;
        private Label Lbl_To;
        private DateTimePicker Dtp_EndTime;
        private DateTimePicker Dtp_DJSTime;
        private Label Lbl_EndType;
        private ComboBox Cbb_EndType;

        public BetsTimeLine()
        {
            InitializeComponent();
            // Setting the index runs the SelectedIndexChanged handler, which InitializeComponent
            // has already wired, so the picker visibility matches the starting selection.
            Cbb_TimeType.SelectedIndex = 0;
            Cbb_EndType.SelectedIndex = 0;
        }

        /// <summary>
        /// Each picker shows only hours and minutes with up/down arrows. The date part is today and
        /// plays no role.
        /// </summary>
        private static DateTimePicker NewTimePicker(string pName, int pX)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.CustomFormat = "HH:mm";
            picker.Format = DateTimePickerFormat.Custom;
            picker.Location = new Point(pX, 5);
            picker.Name = pName;
            picker.ShowUpDown = true;
            picker.Size = new Size(65, 25);
            picker.Value = DateTime.Today;
            return picker;
        }

        /// <summary>
        /// The countdown picker sits at the same spot as the begin picker. The visibility handler
        /// shows at most one of them for any type.
        /// </summary>
        private void InitializeComponent()
        {
            Lbl_BetsTime = new Label();
            Cbb_TimeType = new ComboBox();
            Dtp_BeginTime = NewTimePicker("Dtp_BeginTime", 158);
            Lbl_To = new Label();
            Dtp_EndTime = NewTimePicker("Dtp_EndTime", 248);
            Dtp_DJSTime = NewTimePicker("Dtp_DJSTime", 158);
            Lbl_EndType = new Label();
            Cbb_EndType = new ComboBox();
            SuspendLayout();
            Lbl_BetsTime.AutoSize = true;
            Lbl_BetsTime.Location = new Point(3, 8);
            Lbl_BetsTime.Name = "Lbl_BetsTime";
            Lbl_BetsTime.Text = "投注时间：";
            Cbb_TimeType.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbb_TimeType.Items.AddRange(new object[] { "不限", "固定时间", "倒计时" });
            Cbb_TimeType.Location = new Point(72, 5);
            Cbb_TimeType.Name = "Cbb_TimeType";
            Cbb_TimeType.Size = new Size(80, 25);
            Cbb_TimeType.SelectedIndexChanged += new EventHandler(Cbb_TimeType_SelectedIndexChanged);
            Lbl_To.AutoSize = true;
            Lbl_To.Location = new Point(226, 8);
            Lbl_To.Name = "Lbl_To";
            Lbl_To.Text = "至";
            Dtp_DJSTime.Value = DateTime.Today.AddHours(1);
            Lbl_EndType.AutoSize = true;
            Lbl_EndType.Location = new Point(320, 8);
            Lbl_EndType.Name = "Lbl_EndType";
            Lbl_EndType.Text = "时间到后";
            Cbb_EndType.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbb_EndType.Items.AddRange(new object[] { "停止投注", "停止追号" });
            Cbb_EndType.Location = new Point(380, 5);
            Cbb_EndType.Name = "Cbb_EndType";
            Cbb_EndType.Size = new Size(90, 25);
            Controls.AddRange(new Control[] { Lbl_BetsTime, Cbb_TimeType, Dtp_BeginTime, Lbl_To, Dtp_EndTime, Dtp_DJSTime, Lbl_EndType, Cbb_EndType });
            Name = "BetsTimeLine";
            Size = new Size(520, 35);
            ResumeLayout(false);
            PerformLayout();
        }

        private void Cbb_TimeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Math.Max maps an empty selection (-1) to 0, so the cast always gets a valid index.
            ConfigurationStatus.TimeType type = (ConfigurationStatus.TimeType)Math.Max(0, Cbb_TimeType.SelectedIndex);
            Dtp_BeginTime.Visible = Lbl_To.Visible = Dtp_EndTime.Visible = type == ConfigurationStatus.TimeType.GDBJ;
            Dtp_DJSTime.Visible = type == ConfigurationStatus.TimeType.DJS;
            Lbl_EndType.Visible = Cbb_EndType.Visible = type != ConfigurationStatus.TimeType.None;
        }

        /// <summary>
        /// Text that does not parse leaves the picker unchanged. Only the time of day is kept,
        /// placed on today, so "09:30" becomes today at 09:30.
        /// </summary>
        private static void SetTime(DateTimePicker pPicker, string pTime)
        {
            DateTime time;
            if (DateTime.TryParse(pTime, out time))
                pPicker.Value = DateTime.Today.Add(time.TimeOfDay);
        }

        /// <summary>
        /// 界面显示方案的投注时间
        /// </summary>
        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // Combo order is the TimeType and StopBetsType order.
            Cbb_TimeType.SelectedIndex = (int)pInfo.BetsTimeType;
            // The times are loaded whatever the type, so switching the combo later shows stored
            // values instead of defaults.
            SetTime(Dtp_BeginTime, pInfo.FWBeginTime);
            SetTime(Dtp_EndTime, pInfo.FWEndTime);
            SetTime(Dtp_DJSTime, pInfo.DJSEndTime);
            // The enum value is used directly as the combo index. A value outside the two items
            // makes SelectedIndex throw.
            Cbb_EndType.SelectedIndex = (int)pInfo.EndType;
        }

        /// <summary>
        /// 把界面上的投注时间写入方案
        /// </summary>
        public void GetControlValue(ref ConfigurationStatus.FNBase pInfo)
        {
            // All three times are written whatever the type, so values in hidden pickers are kept
            // too.
            pInfo.BetsTimeType = (ConfigurationStatus.TimeType)Cbb_TimeType.SelectedIndex;
            // The "HH:mm" 24-hour form is what SetTime parses back.
            pInfo.FWBeginTime = Dtp_BeginTime.Value.ToString("HH:mm");
            pInfo.FWEndTime = Dtp_EndTime.Value.ToString("HH:mm");
            pInfo.DJSEndTime = Dtp_DJSTime.Value.ToString("HH:mm");
            pInfo.EndType = (ConfigurationStatus.StopBetsType)Cbb_EndType.SelectedIndex;
        }
    }
}
