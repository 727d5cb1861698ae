using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class Burtgel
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
            this.lbComID = new System.Windows.Forms.Label();
            this.txtComID = new System.Windows.Forms.TextBox();
            this.lbDays = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.btSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbComID
            // 
            this.lbComID.AutoSize = true;
            this.lbComID.Location = new System.Drawing.Point(12, 15);
            this.lbComID.Name = "lbComID";
            this.lbComID.Text = "Компьютерийн ID";
            // 
            // txtComID
            // 
            this.txtComID.Location = new System.Drawing.Point(130, 12);
            this.txtComID.Name = "txtComID";
            this.txtComID.ReadOnly = true;
            this.txtComID.Size = new System.Drawing.Size(240, 20);
            // 
            // lbDays
            // 
            this.lbDays.AutoSize = true;
            this.lbDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbDays.Location = new System.Drawing.Point(130, 38);
            this.lbDays.Name = "lbDays";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(12, 67);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Худалдан авагч";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 64);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 20);
            this.txtName.TabIndex = 0;
            // 
            // lbPhone
            // 
            this.lbPhone.AutoSize = true;
            this.lbPhone.Location = new System.Drawing.Point(12, 93);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Text = "Утас";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(130, 90);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(240, 20);
            this.txtPhone.TabIndex = 1;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(130, 122);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(109, 25);
            this.btSave.TabIndex = 2;
            this.btSave.Text = "Бүртгүүлэх";
            this.btSave.Click += new System.EventHandler(this.BtSave_Click);
            // 
            // Burtgel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 160);
            this.Controls.Add(this.lbComID);
            this.Controls.Add(this.txtComID);
            this.Controls.Add(this.lbDays);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.btSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Burtgel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Худалдан авалтын бүртгэл";
            this.Load += new System.EventHandler(this.Burtgel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lbComID;
        private TextBox txtComID;
        private Label lbDays;
        private Label lbName;
        private TextBox txtName;
        private Label lbPhone;
        private TextBox txtPhone;
        private Button btSave;
    }
}
