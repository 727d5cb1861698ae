using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class MonKeyboard
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelKeys
            // 
            this.panelKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKeys.Name = "panelKeys";
            // 
            // MonKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 210);
            this.Controls.Add(this.panelKeys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MonKeyboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Монгол гар";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel panelKeys;
    }
}
