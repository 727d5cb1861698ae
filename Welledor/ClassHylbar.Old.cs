/*
 * One small editor serves two lists: the Class table or the Hylbar table, as HylbarMode picks, and
 * the flag must be set before the form loads. Loading fills the list box and a parallel id list.
 * Clicking an item copies its id into a hidden label and its name into the text box. Saving
 * inserts when that label is empty and otherwise updates that id, then reloads the list and clears
 * the inputs. The one connection is opened for each command and closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welledor
{
    public partial class ClassHylbar : Form
    {
        public bool HylbarMode = false;
        readonly SqlConnection con = new SqlConnection(ForDB.ConnFor);
        /// <summary>
        /// Holds the database id of each list box entry at the same index; ListBox1_Click depends
        /// on that alignment.
        /// </summary>
        readonly List<int> ids = new List<int>();
        public ClassHylbar()
        {
            InitializeComponent();
        }

        private void ClassHylbar_Load(object sender, EventArgs e)
        {
            // Every handler reads the flag again, so the list shown and each later save follow
            // whatever value it holds at that moment.
            if (!HylbarMode)
            {
                ClassName();
            }
            else
            {
                HylbarName();
            }
        }

        private void ClassName()
        {
            listBox1.Items.Clear();
            ids.Clear();
            SqlCommand cm = new SqlCommand("SELECT ID, ClassName FROM Class", con);
            con.Open();
            try
            {
                SqlDataReader da = cm.ExecuteReader();
                while (da.Read())
                {
                    // A row with a null name is skipped for both lists together, so the indexes
                    // stay aligned.
                    if (da[1] != DBNull.Value)
                    {
                        ids.Add(da.GetInt32(0));
                        listBox1.Items.Add(da.GetString(1));
                    }
                }
            }
            finally { con.Close(); }
        }

        private void HylbarName()
        {
            listBox1.Items.Clear();
            ids.Clear();
            SqlCommand cm = new SqlCommand("SELECT ID, HylbarName FROM Hylbar", con);
            con.Open();
            try
            {
                SqlDataReader da = cm.ExecuteReader();
                while (da.Read())
                {
                    if (da[1] != DBNull.Value)
                    {
                        ids.Add(da.GetInt32(0));
                        listBox1.Items.Add(da.GetString(1));
                    }
                }
            }
            finally { con.Close(); }
        }

        private void BtSave_Click(object sender, EventArgs e)
        {
            // An empty hidden id means add mode. It is empty at start, after a save, or after the
            // heading label is clicked; a filled id means the clicked item is being edited.
            if (txtID.Text == "")
            {
                if (!HylbarMode)
                {
                    SqlCommand sd = new SqlCommand("INSERT INTO Class("
                                               + "ClassName"
                                               + ") VALUES("
                                               + "@Name" + ")", con);
                    sd.Parameters.AddWithValue("@Name", txtAdd.Text);
                    con.Open();
                    try { sd.ExecuteNonQuery(); } finally { con.Close(); }
                    // Reloading clears and refills both lists, so the new row and its id appear.
                    ClassName();
                }
                else
                {
                    SqlCommand sd = new SqlCommand("INSERT INTO Hylbar("
                                               + "HylbarName"
                                               + ") VALUES("
                                               + "@Name" + ")", con);
                    sd.Parameters.AddWithValue("@Name", txtAdd.Text);
                    con.Open();
                    try { sd.ExecuteNonQuery(); } finally { con.Close(); }
                    HylbarName();
                }

            }
            else
            {
                if (!HylbarMode)
                {
                    SqlCommand sd = new SqlCommand("Update Class set " +
                    "ClassName = @Name " +
                    "where ID= @ID", con);
                    sd.Parameters.AddWithValue("@Name", txtAdd.Text);
                    sd.Parameters.AddWithValue("@ID", txtID.Text);
                    con.Open();
                    try { sd.ExecuteNonQuery(); } finally { con.Close(); }
                    ClassName();
                }
                else
                {
                    SqlCommand sd = new SqlCommand("Update Hylbar set " +
                    "HylbarName = @Name " +
                    "where ID= @ID", con);
                    sd.Parameters.AddWithValue("@Name", txtAdd.Text);
                    sd.Parameters.AddWithValue("@ID", txtID.Text);
                    con.Open();
                    try { sd.ExecuteNonQuery(); } finally { con.Close(); }
                    HylbarName();
                }
            }
            // Returns to add mode. If txtID kept its value, the next save would update the same
            // row again.
            btSave.Enabled = false;
            txtID.Text = "";
            txtAdd.Text = "";
            txtAdd.Focus();
        }

        private void ListBox1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
            {
                return;
            }
            // SelectedIndex is used to index the parallel id list, so this holds only while the
            // box contains exactly the entries that were loaded.
            txtID.Text = ids[listBox1.SelectedIndex].ToString();
            txtAdd.Text = listBox1.SelectedItem.ToString();
            if (!HylbarMode)
            {
                lbTasagHylbar.Text = "Тасаг засах";
            }
            else
            {
                lbTasagHylbar.Text = "Хялбар товч засах";
            }
            txtAdd.Focus();
        }

        private void TxtAdd_TextChanged(object sender, EventArgs e)
        {
            // Only a fully empty box disables saving; a box holding only spaces still enables it.
            if (txtAdd.Text == "")
            {
                btSave.Enabled = false;
            }
            else
            {
                btSave.Enabled = true;
            }
        }

        private void LbTasagHylbar_Click(object sender, EventArgs e)
        {
            if (!HylbarMode)
            {
                lbTasagHylbar.Text = "Тасаг нэмэх";
            }
            else
            {
                lbTasagHylbar.Text = "Хялбар товч нэмэх";
            }
            // Clearing the id puts the next save back into insert mode.
            txtID.Text = "";
            txtAdd.Text = "";
            txtAdd.Focus();
        }
    }
}
