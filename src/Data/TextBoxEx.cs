/*
 * Limits a TextBox by encoded byte count. OnKeyPress rejects a typed character that would push the
 * text past MaxByteLength, and OnTextChanged trims text that grew another way, such as by pasting.
 * Both measure with Encoding.Default, so a multibyte character can count as several bytes.
 */
using System.Text;
using System.Windows.Forms;

namespace CPS.Data
{
    /// <summary>
    /// 按字节数（Encoding.Default）限制输入长度的文本框
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private int maxByteLength = 0;

        /// <summary>
        /// 最大字节数，0为不限制
        /// </summary>
        public int MaxByteLength
        {
            get { return maxByteLength; }
            set { maxByteLength = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || maxByteLength <= 0 || char.IsControl(e.KeyChar))
            {
                return;
            }
            // Removing the selection first models the replacement. For example, with limit 4, text
            // "abcd" and "cd" selected, typing "x" measures "abx" at 3 bytes, so the key is
            // allowed.
            string rest = Text.Remove(SelectionStart, SelectionLength);
            if (Encoding.Default.GetBytes(rest + e.KeyChar).Length > maxByteLength)
            {
                e.Handled = true;
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            // 粘贴等方式超出字节数时截断
            if (maxByteLength > 0 && Encoding.Default.GetBytes(Text).Length > maxByteLength)
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in Text)
                {
                    if (Encoding.Default.GetBytes(sb.ToString() + c).Length > maxByteLength)
                    {
                        break;
                    }
                    sb.Append(c);
                }
                // Setting Text raises OnTextChanged again. The trimmed text now fits, so that
                // nested call reaches base.OnTextChanged, which is why this path returns without
                // calling base itself.
                Text = sb.ToString();
                SelectionStart = Text.Length;
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
