using System;
using System.Windows.Forms;

namespace Custom_Components
{
    /// <summary>
    /// 文本框列：单元格以DataGridViewTextBoxExControl编辑
    /// </summary>
    public class DataGridViewTextBoxExColumn : DataGridViewTextBoxColumn
    {
        private string text = null;

        public DataGridViewTextBoxExColumn()
        {
            CellTemplate = new DataGridViewTextBoxExCell();
        }

        /// <summary>
        /// 列的说明文字
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    /// <summary>
    /// DataGridViewTextBoxExColumn的单元格
    /// </summary>
    public class DataGridViewTextBoxExCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewTextBoxExControl); }
        }
    }

    /// <summary>
    /// DataGridViewTextBoxExColumn单元格的编辑控件
    /// </summary>
    public class DataGridViewTextBoxExControl : DataGridViewTextBoxEditingControl
    {
    }
}
