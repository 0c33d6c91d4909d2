// Stands in for IPAddressControlLib.IPAddressControl, the IPv4 entry control used by
// DigMenuControl's ConnectSetUp (the library is not served on NuGet). Only the members the
// project uses: four 0-255 fields joined by dots in Text, ReadOnly, AllowInternalTab, AutoHeight.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];
        private bool autoHeight = true;
        private const int DotWidth = 8;

        /// <summary>
        /// 为true时Tab键在四个字段之间移动，到最后一个字段才离开控件
        /// </summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>
        /// 为true时高度随字体自动调整
        /// </summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set { autoHeight = value; if (value) AdjustHeight(); }
        }

        public bool ReadOnly
        {
            get { return fields[0].ReadOnly; }
            set { foreach (TextBox f in fields) f.ReadOnly = value; }
        }

        public IPAddressControl()
        {
            SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                int idx = i;
                TextBox f = new TextBox();
                f.BorderStyle = BorderStyle.None;
                f.MaxLength = 3;
                f.TextAlign = HorizontalAlignment.Center;
                f.KeyPress += (s, e) => Field_KeyPress(idx, e);
                f.KeyDown += (s, e) => Field_KeyDown(idx, e);
                f.Leave += (s, e) => Clamp(idx);
                fields[i] = f;
                Controls.Add(f);
            }
            BackColor = SystemColors.Window;
            AdjustHeight();
            ResumeLayout();
        }

        /// <summary>
        /// 四个字段以点连接，例如 "192.168.10.100"；赋值时按点拆开
        /// </summary>
        public override string Text
        {
            get { return string.Join(".", fields.Select(f => f.Text)); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                {
                    fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
                    Clamp(i);
                }
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox f in fields) f.BackColor = BackColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (autoHeight) AdjustHeight();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // 四个字段平分宽度，字段之间留出画点的位置
            int w = Math.Max(1, (ClientSize.Width - 3 * DotWidth) / 4);
            int h = fields[0].PreferredHeight;
            int y = Math.Max(0, (ClientSize.Height - h) / 2);
            for (int i = 0; i < 4; i++)
                fields[i].SetBounds(i * (w + DotWidth), y, w, h);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < 3; i++)
            {
                Rectangle r = new Rectangle(fields[i].Right, fields[i].Top, DotWidth, fields[i].Height);
                TextRenderer.DrawText(e.Graphics, ".", Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.NoPadding);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (AllowInternalTab && (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift)))
            {
                int idx = Array.FindIndex(fields, f => f.Focused);
                int next = idx + (keyData == Keys.Tab ? 1 : -1);
                if (idx >= 0 && next >= 0 && next < 4)
                {
                    FocusField(next, true);
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        private void AdjustHeight()
        {
            int border = BorderStyle == BorderStyle.None ? 0 : SystemInformation.Border3DSize.Height * 2;
            Height = fields[0].PreferredHeight + border + 2;
        }

        // 只收数字；点或空格跳到下一字段；输满三位自动跳到下一字段；退格在空字段时回到上一字段
        private void Field_KeyPress(int idx, KeyPressEventArgs e)
        {
            TextBox f = fields[idx];
            if (char.IsDigit(e.KeyChar))
            {
                if (f.ReadOnly)
                    return;
                if (f.TextLength - f.SelectionLength >= 3 && idx < 3)
                {
                    FocusField(idx + 1, true);
                    fields[idx + 1].SelectedText = e.KeyChar.ToString();
                    e.Handled = true;
                    return;
                }
                BeginInvoke(new Action(() =>
                {
                    Clamp(idx);
                    if (f.TextLength == 3 && f.SelectionStart == 3 && idx < 3)
                        FocusField(idx + 1, true);
                }));
                return;
            }
            if (e.KeyChar == '.' || e.KeyChar == ' ')
            {
                // 刚自动跳进来、整段选中时的点不再跳（"127.0.0.1" 输满三位后跟着的点）
                if (idx < 3 && f.TextLength > 0 && f.SelectionLength == 0)
                    FocusField(idx + 1, true);
                e.Handled = true;
                return;
            }
            if (e.KeyChar == '\b')
            {
                if (f.TextLength == 0 && idx > 0)
                {
                    FocusField(idx - 1, false);
                    e.Handled = true;
                }
                return;
            }
            e.Handled = !char.IsControl(e.KeyChar);
        }

        // 左右方向键在字段边界处移到相邻字段
        private void Field_KeyDown(int idx, KeyEventArgs e)
        {
            TextBox f = fields[idx];
            if (e.KeyCode == Keys.Left && f.SelectionStart == 0 && f.SelectionLength == 0 && idx > 0)
            {
                FocusField(idx - 1, false);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Right && f.SelectionStart == f.TextLength && idx < 3)
            {
                FocusField(idx + 1, true);
                fields[idx + 1].SelectionStart = 0;
                e.Handled = true;
            }
        }

        private void FocusField(int idx, bool selectAll)
        {
            TextBox f = fields[idx];
            f.Focus();
            if (selectAll)
                f.SelectAll();
            else
                f.SelectionStart = f.TextLength;
        }

        // 超过255的字段改为255
        private void Clamp(int idx)
        {
            int v;
            if (int.TryParse(fields[idx].Text, out v) && v > 255)
            {
                fields[idx].Text = "255";
                fields[idx].SelectionStart = 3;
            }
        }
    }
}
