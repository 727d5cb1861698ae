using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class TooZas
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
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtNer = new System.Windows.Forms.TextBox();
            this.txtUne = new System.Windows.Forms.TextBox();
            this.txtToo = new System.Windows.Forms.TextBox();
            this.lbNer = new System.Windows.Forms.Label();
            this.lbUne = new System.Windows.Forms.Label();
            this.lbToo = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(100, 12);
            this.txtID.Name = "txtID";
            this.txtID.ReadOnly = true;
            this.txtID.Size = new System.Drawing.Size(60, 20);
            this.txtID.TabStop = false;
            // 
            // lbNer
            // 
            this.lbNer.AutoSize = true;
            this.lbNer.Location = new System.Drawing.Point(12, 41);
            this.lbNer.Name = "lbNer";
            this.lbNer.Text = "Бараа";
            // 
            // txtNer
            // 
            this.txtNer.Location = new System.Drawing.Point(100, 38);
            this.txtNer.Name = "txtNer";
            this.txtNer.ReadOnly = true;
            this.txtNer.Size = new System.Drawing.Size(200, 20);
            this.txtNer.TabStop = false;
            // 
            // lbUne
            // 
            this.lbUne.AutoSize = true;
            this.lbUne.Location = new System.Drawing.Point(12, 67);
            this.lbUne.Name = "lbUne";
            this.lbUne.Text = "Үнэ";
            // 
            // txtUne
            // 
            this.txtUne.Location = new System.Drawing.Point(100, 64);
            this.txtUne.Name = "txtUne";
            this.txtUne.ReadOnly = true;
            this.txtUne.Size = new System.Drawing.Size(200, 20);
            this.txtUne.TabStop = false;
            // 
            // lbToo
            // 
            this.lbToo.AutoSize = true;
            this.lbToo.Location = new System.Drawing.Point(12, 93);
            this.lbToo.Name = "lbToo";
            this.lbToo.Text = "Тоо ширхэг";
            // 
            // txtToo
            // 
            this.txtToo.Location = new System.Drawing.Point(100, 90);
            this.txtToo.Name = "txtToo";
            this.txtToo.Size = new System.Drawing.Size(200, 20);
            this.txtToo.TabIndex = 0;
            this.txtToo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtToo_KeyPress);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(100, 122);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(95, 25);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "Хадгалах";
            this.btOk.Click += new System.EventHandler(this.BtOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(205, 122);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 25);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Болих";
            // 
            // TooZas
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 160);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.lbNer);
            this.Controls.Add(this.txtNer);
            this.Controls.Add(this.lbUne);
            this.Controls.Add(this.txtUne);
            this.Controls.Add(this.lbToo);
            this.Controls.Add(this.txtToo);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TooZas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Тоо, үнэ засах";
            this.Shown += new System.EventHandler(this.TooZas_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public TextBox txtID;
        public TextBox txtNer;
        public TextBox txtUne;
        public TextBox txtToo;
        private Label lbNer;
        private Label lbUne;
        private Label lbToo;
        private Button btOk;
        private Button btCancel;
    }
}
