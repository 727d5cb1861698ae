using System.ComponentModel;
using System.Windows.Forms;

namespace Welledor
{
    partial class Bill_Data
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
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.btPrint = new System.Windows.Forms.Button();
            this.btBarimt = new System.Windows.Forms.Button();
            this.dgBills = new System.Windows.Forms.DataGridView();
            this.dgItems = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(12, 12);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(120, 20);
            this.datePicker.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(150, 10);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(120, 24);
            this.btPrint.Text = "Дахин хэвлэх";
            this.btPrint.Click += new System.EventHandler(this.BtPrint_Click);
            // 
            // btBarimt
            // 
            this.btBarimt.Enabled = false;
            this.btBarimt.Location = new System.Drawing.Point(280, 10);
            this.btBarimt.Name = "btBarimt";
            this.btBarimt.Size = new System.Drawing.Size(140, 24);
            this.btBarimt.Text = "Е-Баримт гаргах";
            this.btBarimt.Click += new System.EventHandler(this.BtBarimt_Click);
            // 
            // dgBills
            // 
            this.dgBills.AllowUserToAddRows = false;
            this.dgBills.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgBills.Location = new System.Drawing.Point(12, 44);
            this.dgBills.MultiSelect = false;
            this.dgBills.Name = "dgBills";
            this.dgBills.ReadOnly = true;
            this.dgBills.RowHeadersVisible = false;
            this.dgBills.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBills.Size = new System.Drawing.Size(560, 200);
            this.dgBills.SelectionChanged += new System.EventHandler(this.DgBills_SelectionChanged);
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgItems.Location = new System.Drawing.Point(12, 252);
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.Size = new System.Drawing.Size(560, 160);
            // 
            // Bill_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 424);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btBarimt);
            this.Controls.Add(this.dgBills);
            this.Controls.Add(this.dgItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Bill_Data";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Өдрийн тооцоо";
            this.Load += new System.EventHandler(this.Bill_Data_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DateTimePicker datePicker;
        private Button btPrint;
        private Button btBarimt;
        private DataGridView dgBills;
        private DataGridView dgItems;
    }
}
