using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class Zeel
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
            this.dgZeel = new System.Windows.Forms.DataGridView();
            this.lbTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgZeel)).BeginInit();
            this.SuspendLayout();
            // 
            // dgZeel
            // 
            this.dgZeel.AllowUserToAddRows = false;
            this.dgZeel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZeel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZeel.Name = "dgZeel";
            this.dgZeel.ReadOnly = true;
            this.dgZeel.RowHeadersVisible = false;
            // 
            // lbTotal
            // 
            this.lbTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new System.Drawing.Size(460, 30);
            this.lbTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Zeel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.dgZeel);
            this.Controls.Add(this.lbTotal);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Zeel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Нийт зээл";
            this.Load += new System.EventHandler(this.Zeel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgZeel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dgZeel;
        private Label lbTotal;
    }
}
