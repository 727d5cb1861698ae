/*
 * Maintains one of two name lists in the SQLite store, chosen by HylbarMode: the Class table when
 * it is false and the Hylbar table when it is true. Loading fills listBox1 with the names and
 * keeps their row IDs in ids at the same positions. Clicking an entry copies its ID and name into
 * txtID and txtAdd for editing. Saving inserts when txtID is empty and updates otherwise, then
 * reloads the list and resets the inputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welledor.Class.Data;
using Microsoft.Data.Sqlite;
using System.Data;

namespace Welledor
{
    public partial class ClassHylbar : Form
    {
        /// <summary>
        /// Must be set before the form is shown, since the load handler picks the table from it and
        /// every later handler reads it again.
        /// </summary>
        public bool HylbarMode;
        /// <summary>
        /// One connection serves every method; each opens it just before its command and closes it
        /// afterwards.
        /// </summary>
        readonly SqliteConnection con = new SqliteConnection(ForDB.ConnLite);
        /// <summary>
        /// Parallel to listBox1.Items: ids[i] is the row ID of item i, so both are cleared and
        /// refilled together.
        /// </summary>
        readonly List<int> ids = new List<int>();
        public ClassHylbar()
        {
            InitializeComponent();
        }
        private void ClassHylbar_Load(object sender, EventArgs e)
        {
            if(HylbarMode==false)
            {
                ClassName();
            }
            else
            {
                HylbarName();
            }
        }
        /// <summary>
        /// Reloads from Class sorted by name, leaving out the row with ID 0. The finally block
        /// closes the shared connection even if the read throws, so the next Open is not called on
        /// a connection that is already open.
        /// </summary>
        void ClassName()
        {
            listBox1.Items.Clear();
            ids.Clear();
            try
            {
                using (SqliteCommand cmd = new SqliteCommand("SELECT ID, ClassName FROM Class WHERE ID != 0 ORDER BY ClassName", con))
                {
                    con.Open();
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            ids.Add(dr.GetInt32(0));
                            listBox1.Items.Add(dr.GetString(1));
                        }
                    }
                }
            }
            finally
            {
                if (con.State == ConnectionState.Open) con.Close();
            }
        }
        /// <summary>
        /// Same steps as ClassName, but it reads the Hylbar table.
        /// </summary>
        void HylbarName()
        {
            listBox1.Items.Clear();
            ids.Clear();
            try
            {
                using (SqliteCommand cmd = new SqliteCommand("SELECT ID, HylbarName FROM Hylbar WHERE ID != 0 ORDER BY HylbarName", con))
                {
                    con.Open();
                    using (SqliteDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            ids.Add(dr.GetInt32(0));
                            listBox1.Items.Add(dr.GetString(1));
                        }
                    }
                }
            }
            finally
            {
                if (con.State == ConnectionState.Open) con.Close();
            }
        }
        private void BtSave_Click(object sender, EventArgs e)
        {
            // An empty txtID means no list entry was picked, so the text becomes a new row; a
            // filled txtID renames the row with that ID.
            if (txtID.Text == "")
            {
                if(HylbarMode==false)
                {
                    SqliteCommand cmd = new SqliteCommand(@"INSERT INTO Class(ClassName) VALUES(@name)", con);
                    cmd.Parameters.AddWithValue("@name", txtAdd.Text);
                    con.Open();
                    try { cmd.ExecuteNonQuery(); } finally { con.Close(); }
                    ClassName();
                }
                else
                {
                    SqliteCommand cmd = new SqliteCommand(@"INSERT INTO Hylbar(HylbarName) VALUES(@name)", con);
                    cmd.Parameters.AddWithValue("@name", txtAdd.Text);
                    con.Open();
                    try { cmd.ExecuteNonQuery(); } finally { con.Close(); }
                    HylbarName();
                }
            }
            else
            {
                if(HylbarMode==false)
                {
                    SqliteCommand cmd = new SqliteCommand("UPDATE Class SET ClassName = @name WHERE ID= @id", con);
                    cmd.Parameters.AddWithValue("@name", txtAdd.Text);
                    // txtID holds the ID that ListBox1_Click copied from ids, passed here as text.
                    cmd.Parameters.AddWithValue("@id", txtID.Text);
                    con.Open();
                    try { cmd.ExecuteNonQuery(); } finally { con.Close(); }
                    ClassName();
                }
                else
                {
                    SqliteCommand cmd = new SqliteCommand("UPDATE Hylbar SET HylbarName = @name WHERE ID= @id", con);
                    cmd.Parameters.AddWithValue("@name", txtAdd.Text);
                    cmd.Parameters.AddWithValue("@id", txtID.Text);
                    con.Open();
                    try { cmd.ExecuteNonQuery(); } finally { con.Close(); }
                    HylbarName();
                }
            }
            // The inputs are reset so that the next save is an insert; clearing txtAdd also
            // disables the button again through TxtAdd_TextChanged.
            btSave.Enabled = false;
            txtID.Text = "";
            txtAdd.Text = "";
            txtAdd.Focus();
        }
        private void ListBox1_Click(object sender, EventArgs e)
        {
            // Guards against a click on empty space (index -1) and against an index that has no
            // matching entry in ids.
            if (listBox1.SelectedIndex < 0 || listBox1.SelectedIndex >= ids.Count) return;
            txtID.Text = ids[listBox1.SelectedIndex].ToString();
            txtAdd.Text = listBox1.SelectedItem.ToString();
            if (HylbarMode == false)
            {
                lbTasagHylbar.Text = "Тасаг засах";
            }
            else
            {
                lbTasagHylbar.Text = "Хялбар товч засах";
            }
            txtAdd.Focus();
        }

        /// <summary>
        /// Save is enabled only while there is a name to store; text made only of spaces still
        /// counts as a name.
        /// </summary>
        private void TxtAdd_TextChanged(object sender, EventArgs e)
        {
            if (txtAdd.Text == "")
            {
                btSave.Enabled = false;
            }
            else
            {
                btSave.Enabled = true;
            }
        }

        /// <summary>
        /// Clicking the caption leaves edit mode, because an empty txtID makes the next save an
        /// insert.
        /// </summary>
        private void LbTasagHylbar_Click(object sender, EventArgs e)
        {
            if (HylbarMode == false)
            {
                lbTasagHylbar.Text = "Тасаг нэмэх";
            }
            else
            {
                lbTasagHylbar.Text = "Хялбар товч нэмэх";
            }
            txtID.Text = "";
            txtAdd.Text = "";
            txtAdd.Focus();
        }
    }
}
