using System;
using System.Windows.Forms;

namespace Welledor
{
    /// <summary>
    /// On-screen Mongolian Cyrillic keyboard. It stays on top without taking the focus, and types into
    /// the box chosen by Bind: a TextBoxBase at its caret, a ComboBox at the end of its text.
    /// </summary>
    public partial class MonKeyboard : Form
    {
        private const string Rows = "1234567890-ещ|фцужэнгшүзкъ|йыбөахролдп|ячёсмитьвю.|ЕЩЕ";
        private Control _target;

        public MonKeyboard()
        {
            InitializeComponent();
            foreach (string row in Rows.Split('|'))
            {
                if (row == "ЕЩЕ")
                {
                    AddKey(" ", "Зай", 240);
                    AddKey("\b", "⌫", 80);
                    continue;
                }
                foreach (char c in row)
                    AddKey(c.ToString(), c.ToString(), 40);
                panelKeys.SetFlowBreak(panelKeys.Controls[panelKeys.Controls.Count - 1], true);
            }
        }

        protected override bool ShowWithoutActivation => true;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x08000000; // WS_EX_NOACTIVATE
                return cp;
            }
        }

        /// <summary>A key that a click does not focus, so the bound box keeps the focus.</summary>
        private class KeyButton : Button
        {
            public KeyButton() { SetStyle(ControlStyles.Selectable, false); }
        }

        public void Bind(Control target)
        {
            _target = target;
        }

        private void AddKey(string value, string text, int width)
        {
            var key = new KeyButton { Text = text, Tag = value, Width = width, Height = 36, TabStop = false, Margin = new Padding(2) };
            key.Click += Key_Click;
            panelKeys.Controls.Add(key);
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string s = (string)((Control)sender).Tag;
            if (_target is TextBoxBase tb)
            {
                int at = tb.SelectionStart;
                if (s == "\b")
                {
                    if (tb.SelectionLength > 0) tb.SelectedText = "";
                    else if (at > 0) { tb.Text = tb.Text.Remove(at - 1, 1); tb.SelectionStart = at - 1; }
                }
                else
                {
                    tb.SelectedText = s;
                }
            }
            else if (_target is ComboBox cb)
            {
                cb.Text = s == "\b" ? (cb.Text.Length > 0 ? cb.Text.Substring(0, cb.Text.Length - 1) : "") : cb.Text + s;
                cb.SelectionStart = cb.Text.Length;
            }
        }
    }
}
