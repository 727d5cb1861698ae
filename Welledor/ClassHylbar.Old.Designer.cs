namespace Welledor
{
    partial class ClassHylbar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtID = new System.Windows.Forms.Label();
            this.btSave = new System.Windows.Forms.Button();
            this.txtAdd = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lbTasagHylbar = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.AutoSize = true;
            this.txtID.Location = new System.Drawing.Point(46, 13);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(0, 13);
            this.txtID.TabIndex = 9;
            this.txtID.Visible = false;
            // 
            // btSave
            // 
            this.btSave.Enabled = false;
            this.btSave.Location = new System.Drawing.Point(37, 312);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(109, 23);
            this.btSave.TabIndex = 8;
            this.btSave.Text = "Хадгалах";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.BtSave_Click);
            // 
            // txtAdd
            // 
            this.txtAdd.Location = new System.Drawing.Point(37, 55);
            this.txtAdd.Name = "txtAdd";
            this.txtAdd.Size = new System.Drawing.Size(109, 20);
            this.txtAdd.TabIndex = 7;
            this.txtAdd.TextChanged += new System.EventHandler(this.TxtAdd_TextChanged);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(37, 81);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(109, 225);
            this.listBox1.TabIndex = 6;
            this.listBox1.Click += new System.EventHandler(this.ListBox1_Click);
            // 
            // lbTasagHylbar
            // 
            this.lbTasagHylbar.AutoSize = true;
            this.lbTasagHylbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTasagHylbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbTasagHylbar.Location = new System.Drawing.Point(33, 32);
            this.lbTasagHylbar.Name = "lbTasagHylbar";
            this.lbTasagHylbar.Size = new System.Drawing.Size(88, 16);
            this.lbTasagHylbar.TabIndex = 5;
            this.lbTasagHylbar.Text = "Тасаг нэмэх";
            this.lbTasagHylbar.Click += new System.EventHandler(this.LbTasagHylbar_Click);
            // 
            // ClassHylbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(178, 349);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.txtAdd);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lbTasagHylbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassHylbar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Засварлах цонх";
            this.Load += new System.EventHandler(this.ClassHylbar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label txtID;
        public System.Windows.Forms.Button btSave;
        private System.Windows.Forms.TextBox txtAdd;
        private System.Windows.Forms.ListBox listBox1;
        public System.Windows.Forms.Label lbTasagHylbar;
    }
}
