using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class Help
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
            this.listKeys = new System.Windows.Forms.ListView();
            this.colKey = new System.Windows.Forms.ColumnHeader();
            this.colWhat = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listKeys
            // 
            this.listKeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colKey, this.colWhat });
            this.listKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listKeys.FullRowSelect = true;
            this.listKeys.Name = "listKeys";
            this.listKeys.View = System.Windows.Forms.View.Details;
            this.colKey.Text = "Товч";
            this.colKey.Width = 100;
            this.colWhat.Text = "Үйлдэл";
            this.colWhat.Width = 420;
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 260);
            this.Controls.Add(this.listKeys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Тусламж";
            this.ResumeLayout(false);

        }

        #endregion

        private ListView listKeys;
        private ColumnHeader colKey;
        private ColumnHeader colWhat;
    }
}
