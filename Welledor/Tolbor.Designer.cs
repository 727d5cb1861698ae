using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class Tolbor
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
            this.lbTolbor = new System.Windows.Forms.Label();
            this.txtTolbor = new System.Windows.Forms.TextBox();
            this.lbBelen = new System.Windows.Forms.Label();
            this.txtBelen = new System.Windows.Forms.TextBox();
            this.lbHariultName = new System.Windows.Forms.Label();
            this.lbHariult = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            var big = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            // 
            // lbTolbor
            // 
            this.lbTolbor.AutoSize = true;
            this.lbTolbor.Location = new System.Drawing.Point(12, 20);
            this.lbTolbor.Name = "lbTolbor";
            this.lbTolbor.Text = "Төлөх дүн";
            // 
            // txtTolbor
            // 
            this.txtTolbor.Font = big;
            this.txtTolbor.Location = new System.Drawing.Point(130, 12);
            this.txtTolbor.Name = "txtTolbor";
            this.txtTolbor.ReadOnly = true;
            this.txtTolbor.Size = new System.Drawing.Size(200, 32);
            this.txtTolbor.TabStop = false;
            // 
            // lbBelen
            // 
            this.lbBelen.AutoSize = true;
            this.lbBelen.Location = new System.Drawing.Point(12, 60);
            this.lbBelen.Name = "lbBelen";
            this.lbBelen.Text = "Бэлэн мөнгө";
            // 
            // txtBelen
            // 
            this.txtBelen.Font = big;
            this.txtBelen.Location = new System.Drawing.Point(130, 52);
            this.txtBelen.Name = "txtBelen";
            this.txtBelen.Size = new System.Drawing.Size(200, 32);
            this.txtBelen.TabIndex = 0;
            this.txtBelen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBelen_KeyPress);
            this.txtBelen.TextChanged += new System.EventHandler(this.TxtBelen_TextChanged);
            // 
            // lbHariultName
            // 
            this.lbHariultName.AutoSize = true;
            this.lbHariultName.Location = new System.Drawing.Point(12, 100);
            this.lbHariultName.Name = "lbHariultName";
            this.lbHariultName.Text = "Хариулт";
            // 
            // lbHariult
            // 
            this.lbHariult.Font = big;
            this.lbHariult.ForeColor = System.Drawing.Color.Green;
            this.lbHariult.Location = new System.Drawing.Point(130, 92);
            this.lbHariult.Name = "lbHariult";
            this.lbHariult.Size = new System.Drawing.Size(200, 32);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(130, 136);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(95, 30);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "Төлөх";
            this.btOk.Click += new System.EventHandler(this.BtOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(235, 136);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 30);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Болих";
            // 
            // Tolbor
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 180);
            this.Controls.Add(this.lbTolbor);
            this.Controls.Add(this.txtTolbor);
            this.Controls.Add(this.lbBelen);
            this.Controls.Add(this.txtBelen);
            this.Controls.Add(this.lbHariultName);
            this.Controls.Add(this.lbHariult);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tolbor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Төлбөр";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public TextBox txtTolbor;
        private Label lbTolbor;
        private Label lbBelen;
        private TextBox txtBelen;
        private Label lbHariultName;
        private Label lbHariult;
        private Button btOk;
        private Button btCancel;
    }
}
