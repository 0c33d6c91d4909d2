/*
 * Sets up the flex field control for MAC address entry: six two-character hexadecimal fields in
 * upper case with leading zeros, joined by colons with no text before the first field or after the
 * last. The semicolon key is passed to AddCedeFocusKey, and the control starts at its minimum
 * size.
 */
using FlexFieldControlLib;
using System.Windows.Forms;

namespace TestFlexFieldControl
{
    class MACAddressControl : FlexFieldControlLib.FlexFieldControl
    {
        public MACAddressControl()
        {
            FieldCount = 6;//字段个数
            SetMaxLength(2);//最大字段长度
            SetSeparatorText(":");//两个套间添加冒号
            SetSeparatorText(0, string.Empty);//等于0时为空
            SetSeparatorText(FieldCount, string.Empty);//等于共不添加
            SetValueFormat(ValueFormat.Hexadecimal);//十六进制
            SetLeadingZeros(true);
            SetCasing(CharacterCasing.Upper);
            KeyEventArgs e = new KeyEventArgs(Keys.OemSemicolon);
            this.AddCedeFocusKey(e);
            this.Size = MinimumSize;

        }

    }
}
