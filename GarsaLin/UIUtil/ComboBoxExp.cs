using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using VALVAFEN.Common;

namespace GarsaLin.UIUtil
{
    /// <summary>
    /// 记住输入内容的ComboBox：下拉项为 ComboBoxBase 中同一 ComboBoxType 保存过的名称
    /// </summary>
    public class ComboBoxExp : ComboBox
    {
        private EComboBoxType comboBoxType = EComboBoxType.CustomerInfo;
        /// <summary>
        /// 保存内容的类型，默认为顾客信息
        /// </summary>
        [DefaultValue(EComboBoxType.CustomerInfo)]
        public EComboBoxType ComboBoxType
        {
            get { return comboBoxType; }
            set { comboBoxType = value; }
        }

        /// <summary>
        /// 加载保存过的名称，保存次数多的排在前面；当前输入的文字保留
        /// </summary>
        public void ComboBox_Load()
        {
            string text = this.Text;
            // COUNT is a string when the data set was read back from the XML file, so it is
            // converted before sorting.
            var names = ComboBoxBase.DataSet_All.Tables[0].AsEnumerable()
                .Where(dr => dr["TYPE"].ToString() == ComboBoxType.ToString())
                .OrderByDescending(dr => Convert.ToInt32(dr["COUNT"].ToString()))
                .Select(dr => dr["VALUE"].ToString())
                .ToArray();

            this.Items.Clear();
            this.Items.AddRange(names);
            this.Text = text;
        }
    }
}
