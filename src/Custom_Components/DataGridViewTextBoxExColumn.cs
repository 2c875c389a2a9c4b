/*
 * Gives a DataGridView text column whose cells edit through DataGridViewTextBoxExControl. The
 * column installs a DataGridViewTextBoxExCell as its cell template, and that cell reports the
 * custom control as its EditType. When editing starts, the cell uses reflection to read the
 * private editingControl field of DataGridViewTextBoxCell. If that field exists and can hold the
 * custom type, the cell stores a new single-line, borderless control in it before the base setup
 * runs. The column's Text property only stores a string.
 */
using System;
using System.Reflection;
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
            // Assigning the template means cells created for this column are
            // DataGridViewTextBoxExCell instances rather than plain text cells.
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

        /// <summary>
        /// Mono的文本单元格不按EditType，而用其私有字段editingControl中的控件编辑：先放入本类型的控件
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            FieldInfo f = typeof(DataGridViewTextBoxCell).GetField("editingControl", BindingFlags.NonPublic | BindingFlags.Instance);
            DataGridViewTextBoxExControl c = f == null ? null : f.GetValue(this) as DataGridViewTextBoxExControl;
            // A new control is made only when the field holds none or a disposed one, so a live
            // control is reused from one edit to the next.
            if (f != null && (c == null || c.IsDisposed) && f.FieldType.IsAssignableFrom(typeof(DataGridViewTextBoxExControl)))
                f.SetValue(this, new DataGridViewTextBoxExControl { Multiline = false, BorderStyle = BorderStyle.None });
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }
    }

    /// <summary>
    /// DataGridViewTextBoxExColumn单元格的编辑控件
    /// </summary>
    public class DataGridViewTextBoxExControl : DataGridViewTextBoxEditingControl
    {
    }
}
