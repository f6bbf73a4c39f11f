/*
 * Custom WinForms controls, held as nested types. A NumericUpDown wraps around at its bounds,
 * snaps typed values to its Increment and can show MinText in place of the minimum. Three text
 * boxes filter keystrokes to digits, hex digits or DTMF characters; the hex and DTMF boxes
 * upper-case letters and restore the text from focus entry when the length is out of range. A
 * DataGridView combo column uses editable cells that normalise values with CheckSubAudio and add
 * new results to the item lists.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace JALBETIX.CALMEZA81
{
    class ZalriLinControl
    {
        /// <summary>
        /// 数字上下键控件(NumericUpDown)
        /// </summary>
        public class ZalriLinNumericUpDown : NumericUpDown
        {
            /// <summary>
            /// 重载OnVisibleChanged事件（当窗体可见状态改变时如果文本框默认值不为空，则文本框替换为默认文本）
            /// </summary>
            protected override void OnVisibleChanged(EventArgs e)
            {
                base.OnVisibleChanged(e);
                // When the control becomes visible while showing the minimum, MinText (if set)
                // replaces it. For example, Minimum 0 and MinText "Off" show "Off" instead of "0",
                // while Value stays at Minimum.
                if (this.Text == this.Minimum.ToString() && !String.IsNullOrEmpty(this.MinText))
                {
                    this.Text = this.MinText;
                }
            }
            /// <summary>
            /// 重载Text属性
            /// </summary>
            public override string Text
            {
                get
                {
                    return base.Text;
                }
                set
                {
                    base.Text = value;
                }
            }
            /// <summary>
            /// 自定义属性MinText
            /// </summary>
            public string MinText { get; set; }
            /// <summary>
            /// 重载UpButton()方法（上值循环递归，到最大值后从最小值开始）
            /// </summary>
            public override void UpButton()
            {
                // Steps wrap instead of stopping. With Minimum 0, Maximum 10, Increment 3 and
                // Value 9, Up gives 12, which is past Maximum, so Value becomes 0 rather than the
                // overflow remainder.
                decimal tempValue = this.Value;
                tempValue += this.Increment;
                if (tempValue > this.Maximum) tempValue = this.Minimum;
                this.Value = tempValue;
            }
            /// <summary>
            /// 重载DownButton()方法（下值循环递归，到最小值后从最大值开始）
            /// </summary>
            public override void DownButton()
            {
                // This mirrors UpButton: with the same limits and Value 1, Down gives -2, which is
                // below Minimum, so Value becomes 10.
                decimal tempValue = this.Value;
                tempValue -= this.Increment;
                if (tempValue < this.Minimum) tempValue = this.Maximum;
                this.Value = tempValue;
            }
            /// <summary>
            /// 重载ValidateEditText()方法（什么都不做）
            /// </summary>
            protected override void ValidateEditText()
            {
            }
            /// <summary>
            /// 重载UpdateEditText()方法
            /// </summary>
            protected override void UpdateEditText()
            {
                // After the base formatting, empty text is refilled from Value, and a value equal
                // to Minimum is shown as MinText when one is set, matching OnVisibleChanged.
                base.UpdateEditText();
                if (String.IsNullOrEmpty(this.Text)) this.Text = this.Value.ToString();
                if (this.Text == this.Minimum.ToString() && !String.IsNullOrEmpty(this.MinText)) this.Text = this.MinText;
            }
            /// <summary>
            /// 重载OnValidating事件（失去焦点时数量固定为step的倍数）
            /// </summary>
            protected override void OnValidating(CancelEventArgs e)
            {
                decimal tempValue;
                try
                {
                    // Typed text becomes Value only here, because ValidateEditText is overridden
                    // empty. Text that fails to parse, such as a shown MinText, becomes Minimum,
                    // and a number outside the range is clamped before the rounding below.
                    tempValue = Decimal.Parse(this.Text);
                    if (tempValue < this.Minimum)
                        tempValue = this.Minimum;
                    else if (tempValue > this.Maximum)
                        tempValue = this.Maximum;
                }
                catch
                {
                    tempValue = this.Minimum;
                }
                // Rounds to the nearest multiple of Increment, half rounding up, e.g. Increment
                // 2.5 and 6: remainder 1.0 < 1.25, so 5.0; 6.5: remainder 1.5, so 7.5. A result
                // past a bound that is not a multiple moves one Increment back inside it.
                if (tempValue % this.Increment < (this.Increment / 2))
                    tempValue -= tempValue % this.Increment;
                else
                    tempValue += (this.Increment - tempValue % this.Increment);
                if (tempValue > this.Maximum)
                    tempValue -= this.Increment;
                else if (tempValue < this.Minimum)
                    tempValue += this.Increment;
                this.Value = tempValue;
                base.OnValidating(e);
            }
        }
        /// <summary>
        /// 数字文本框控件(ZalriLinNumberTextBox)
        /// </summary>
        public class ZalriLinNumberTextBox : TextBox
        {
            /// <summary>
            /// 重载ProcessKeyEventArgs事件(只允许输入数字,上下左右键,退格和点)
            /// </summary>
            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                // WParam carries the key code; the End to Down range covers End, Home and the four
                // arrow keys.
                int WParam = m.WParam.ToInt32();
                // Digits, the point, the End, Home and arrow keys and Backspace pass on; any other
                // key returns true and is treated as handled, so it is dropped.
                if ((WParam >= (int)Keys.D0 && WParam <= (int)Keys.D9) || WParam == '.'
                    || (WParam >= (int)Keys.End && WParam <= (int)Keys.Down) || WParam == (int)Keys.Back)
                    return base.ProcessKeyEventArgs(ref m);
                return true;
            }
        }
        /// <summary>
        /// 十六进制文本框控件(ZalriLinHexTextBox)
        /// </summary>
        public class ZalriLinHexTextBox : TextBox
        {
            private string codecache;
            /// <summary>
            ///  重载ProcessKeyEventArgs事件(只允许输入数字,上下左右键,退格,及A-F和a-f)
            /// </summary>
            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                int WParam = m.WParam.ToInt32();
                if (Control.ModifierKeys == Keys.Shift)
                {
                    // With Shift held, only codes A to F reach the base handler; anything else
                    // returns true and is dropped. For example, Shift+G is blocked while Shift+B
                    // types B.
                    return WParam < (int)Keys.A || WParam > (int)Keys.F || base.ProcessKeyEventArgs(ref m);
                }
                else if ((WParam >= (int)Keys.D0 && WParam <= (int)Keys.D9) || WParam == (int)Keys.Back
                         || (WParam >= (int)Keys.End && WParam <= (int)Keys.Down)
                         || (WParam >= 'a' && WParam <= 'f')
                         || (WParam >= (int)Keys.A && WParam <= (int)Keys.F))
                {
                    // A code in 'a' to 'f' is lowered by 32, the gap between ASCII lower and upper
                    // case, so 'c' (99) reaches the box as 'C' (67) and hex text stays upper-case.
                    if (WParam >= 'a' && WParam <= 'f')
                        m.WParam = (IntPtr)(WParam - 32);
                    return base.ProcessKeyEventArgs(ref m);
                }
                return true;
            }
            /// <summary>
            /// 重载OnEnter事件(获得焦点保存原值)
            /// </summary>
            protected override void OnEnter(EventArgs e)
            {
                // The text at focus entry is kept so that OnValidating can put it back.
                codecache = this.Text;
                base.OnEnter(e);
            }
            /// <summary>
            /// 重载OnValidating事件(失去焦点数量大于8或小于5恢复原值)
            /// </summary>
            protected override void OnValidating(CancelEventArgs e)
            {
                // Empty text is accepted as it is. Otherwise, a length outside 5 to 8 restores the
                // entry text: "12AB" (4 characters) reverts, while "12ABC" is kept.
                if (!String.IsNullOrEmpty(this.Text))
                    if (this.TextLength > 8 || this.TextLength < 5)
                        this.Text = codecache;
                base.OnValidating(e);
            }
        }
        /// <summary>
        /// Dtmf码文本框控件(ZalriLinDTMFCodeTextBox)
        /// </summary>
        public class ZalriLinDTMFCodeTextBox : TextBox
        {
            private string codecache;
            /// <summary>
            /// 重载ProcessKeyEventArgs事件(只允许输入数字,上下左右键,退格,星号#键,及A-D和a-d)
            /// </summary>
            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                int WParam = m.WParam.ToInt32();
                if (Control.ModifierKeys == Keys.Shift)
                {
                    // With Shift held, only '#', '*' and codes A to D pass. Without Shift, digits,
                    // '*', Backspace, navigation keys and a to d pass.
                    if (WParam == '#' || WParam == '*'
                        || (WParam >= (int)Keys.A && WParam <= (int)Keys.D))
                        return base.ProcessKeyEventArgs(ref m);
                    return true;
                }
                else if ((WParam >= (int)Keys.D0 && WParam <= (int)Keys.D9) || WParam == '*' || WParam == (int)Keys.Back
                         || (WParam >= (int)Keys.End && WParam <= (int)Keys.Down) || (WParam >= 'a' && WParam <= 'd')
                         || (WParam >= (int)Keys.A && WParam <= (int)Keys.D))
                {
                    // Lower-case a to d are raised to upper case by subtracting 32, as in the hex
                    // box.
                    if (WParam >= 'a' && WParam <= 'd')
                        m.WParam = (IntPtr)(WParam - 32);
                    return base.ProcessKeyEventArgs(ref m);
                }
                return true;
            }
            /// <summary>
            /// 重载OnEnter事件(获得焦点保存原值)
            /// </summary>
            protected override void OnEnter(EventArgs e)
            {
                codecache = this.Text;
                base.OnEnter(e);
            }
            /// <summary>
            /// 重载OnValidating事件(失去焦点数量大于8或小于3恢复原值)
            /// </summary>
            protected override void OnValidating(CancelEventArgs e)
            {
                // The hex box's rule applies with a range of 3 to 8 characters: "12" reverts,
                // "12A" is kept and empty text stays empty.
                if (!String.IsNullOrEmpty(this.Text))
                    if (this.TextLength > 8 || this.TextLength < 3)
                        this.Text = codecache;
                base.OnValidating(e);
            }
        }
        /// <summary>
        /// DataGridViewComboEditBoxCell类（用作Datagridview组合编辑框单元格）
        /// </summary>
        public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// 文本内容表达
            /// </summary>
            public string SelectedText
            {
                get
                {
                    // The value is read from the grid's current editing control, so it belongs to
                    // whichever cell is being edited.
                    ComboBox parentControl = this.DataGridView.EditingControl as ComboBox;
                    return parentControl.SelectedText;
                }
            }
            /// <summary>
            /// “初始化编辑控件”方法
            /// </summary>
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ComboBox editControl = this.DataGridView.EditingControl as ComboBox;
                if (editControl != null)
                {
                    // DropDown style makes the combo box editable, so values outside the item list
                    // can be typed, with suggestions drawn from the list.
                    editControl.DropDownStyle = ComboBoxStyle.DropDown;
                    editControl.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
            }
            /// <summary>
            /// 重载获取格式化值方法
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter,
                DataGridViewDataErrorContexts context)
            {
                string tempValue = (string)value;
                if (!String.IsNullOrEmpty(tempValue))
                {
                    // Each non-empty value is normalised by CheckSubAudio. A result not yet listed
                    // is added to both this cell's items and the owning column's items, so the
                    // base formatting finds it in the list and later cells offer it.
                    tempValue = CheckSubAudio(tempValue);
                    if (this.Items.IndexOf(tempValue) == -1)
                    {
                        this.Items.Add(tempValue);
                        DataGridViewComboBoxColumn owningColumn = this.OwningColumn as DataGridViewComboBoxColumn;
                        owningColumn.Items.Add(tempValue);
                    }
                }
                return base.GetFormattedValue(tempValue, rowIndex, ref cellStyle, valueTypeConverter,
                    formattedValueTypeConverter, context);
            }
            /// <summary>
            /// 亚音文本框检查方法
            /// </summary>
            /// <param name="subAudios">亚音文本框当前值</param>
            /// <returns>"None"或符合标准的亚音</returns>
            private string CheckSubAudio(string subAudios)
            {
                //当输入的字符串为空或字符位数大于5时，文本值为"None"
                if (String.IsNullOrEmpty(subAudios) || subAudios.Length > 5)
                    subAudios = "None";
                else
                {
                    double subAudio = 0;
                    int subDCS = 0;
                    //以D开头N结尾检查是否为亚音码
                    if (subAudios.StartsWith("D", true, null) && subAudios.EndsWith("N", true, null))
                    {
                        // For a value that starts with D and ends with N, the D and N letters are
                        // trimmed from both ends and the rest is read as an integer and padded to
                        // three digits, so "d23n" becomes "D023N". Text that does not parse, such
                        // as "DXN", becomes "None".
                        subAudios = subAudios.Trim(new char[] { 'D', 'd', 'N', 'n' });
                        try
                        {
                            subDCS = Convert.ToInt32(subAudios);
                            subAudios = "D" + subDCS.ToString("000") + "N";
                            // If the result contains the digit 8 or 9 anywhere, it is replaced by
                            // "D777N"; for example, "D128N" and "D9N" (first padded to "D009N")
                            // both end as "D777N".
                            if (subAudios.IndexOf('8') >= 0 || subAudios.IndexOf('9') >= 0)
                                subAudios = "D777N";
                        }
                        catch
                        {
                            subAudios = "None";
                        }
                    }
                    else
                    {
                        try
                        {
                            // Any other value is read as a number, clamped to 60..260 and written
                            // with one decimal: "88.5" stays "88.5", "300" becomes "260.0", "5"
                            // becomes "60.0" and non-numeric text becomes "None".
                            subAudio = Convert.ToDouble(subAudios);
                            if (subAudio > 260)
                                subAudio = 260.0;
                            else if (subAudio < 60)
                                subAudio = 60.0;
                            subAudios = subAudio.ToString("0.0");
                        }
                        catch
                        {
                            subAudios = "None";
                        }
                        
                    }
                }
                return subAudios;
            }
        }
        /// <summary>
        /// 亚音组合编辑列（用作Datagridview组合编辑框列）
        /// </summary>
        public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
        {
            public DataGridViewComboEditBoxColumn()
            {
                // Using this cell as the template makes every cell the column creates a
                // DataGridViewComboEditBoxCell.
                DataGridViewComboEditBoxCell cell = new DataGridViewComboEditBoxCell();
                this.CellTemplate = cell;
            }
        }
    }
}
