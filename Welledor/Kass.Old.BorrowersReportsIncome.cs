/*
 * Runs several screens of one form against a single shared SqlConnection, con, which each step
 * opens and closes around its own command. The screens are a password prompt that unlocks editing
 * controls, and a customer register: ASearch loads a customer by phone or register, BorrowerLoaded
 * then chooses insert or update on save, and the customer's phones are kept in ListBoxA until
 * saved. A debt list (Loanfacts) is totalled by ASum, and there are daily sales with per-barcode
 * history, monthly statistics with a per-day chart, and a goods receipt or write-off list posted
 * by BtInvise. Form fields carry state between handlers: Act, FillingRegister, SearchByRegister,
 * rbn, Svalue, ItemPrice and ItemCost.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Welledor
{
    public partial class Kass : Form
    {
        
        /// <summary>
        /// On Enter, checks the typed text in one of two modes chosen by Act. When Act is false, it
        /// compares against the Password stored in UserBurtgel row 1 and, on a match, shows or
        /// enables the editing controls and makes grid column 3 editable. When Act is true, it
        /// compares against a fixed string and shows btRefresh and Lbzero instead. Both modes end
        /// by hiding the prompt, clearing it and resetting Act, so each unlock needs a new prompt.
        /// </summary>
        private void SecuretPass_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (Act == false)
                {
                    string ps = "";
                    SqlCommand cmdp = new SqlCommand("SELECT Password FROM UserBurtgel WHERE ID = 1", con);
                    con.Open();
                    SqlDataReader RdrP = cmdp.ExecuteReader();
                    while (RdrP.Read())
                    {
                        // A NULL Password leaves ps as it was, because GetString would throw on
                        // DBNull.
                        if(RdrP[0] != System.DBNull.Value)
                        ps = RdrP.GetString(0);
                    }
                    con.Close();

                    if (SecuretPass.Text == ps)
                    {
                        btSendExcel.Enabled = true;
                        panAshig.Visible = true;
                        BtZeel.Visible = true;
                        btStfilter.Enabled = true;
                        txtBorlSum.Visible = true;
                        btEdit.Visible = true;
                        BarCodeDel.Visible = true;
                        DelItem.Visible = true;
                        dataGridView1.Columns[3].ReadOnly = false;




                    }
                    else
                    {
                        MessageBox.Show("Нууц үг буруу байна.", "Анхаар", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }


                }
                // This is a separate if, not an else. The first block never changes Act, so at
                // most one of the two blocks runs.
                if (Act == true)
                {
                    if (SecuretPass.Text == "ADMIN_PASSWORD_PLACEHOLDER")
                    {
                        btRefresh.Visible = true;
                        Lbzero.Visible = true;
                    }
                }
                // Runs after either mode, including after a wrong password, so the prompt closes
                // whatever the result.
                SecuretPass.Visible = false;
                lbPass.Visible = false;
                SecuretPass.Text = "";
                Act = false;

            }
        }    



        /// <summary>
        /// Treats eight characters as a complete phone number. It ensures the customer has an ID,
        /// moves the number into ListBoxA, enables saving and tabs on. AddPhone empties TxtAphone,
        /// which raises this event again with length 0, and that second call does nothing.
        /// </summary>
        private void TxtAphone_TextChanged(object sender, EventArgs e)
        {
            if (TxtAphone.TextLength == 8)
            {
                // Runs before AddPhone, so a new customer has a proposed ID by the time the first
                // phone is listed.
                AvlagaNewID();
                AddPhone();           
                BtAsave.Enabled = true;
                       
                // AddPhone leaves focus on TxtAphone, so this TAB moves on to the next control in
                // tab order.
                SendKeys.Send("{TAB}");
                // Stays disabled until the list box is clicked again.
                BtDelPhone.Enabled = false;
            }
        }
        /// <summary>
        /// Proposes the next customer ID only while txtAID is empty. The ID is the highest
        /// BorrowerID plus one, or 1001 when the table has no rows and MAX returns NULL. Example: a
        /// highest ID of 1057 gives 1058. Nothing is reserved in the database; the ID is written
        /// only when BtAsave inserts the customer.
        /// </summary>
        private void AvlagaNewID()
        {
            if (txtAID.Text == "")
            {
                int JuridXodNo = 1001;
                SqlCommand cmd = new SqlCommand("SELECT MAX(BorrowerID) FROM Borrower", con);
                con.Open();
                SqlDataReader Rdr = cmd.ExecuteReader();
                // MAX with no GROUP BY returns exactly one row, so this loop body runs once.
                while (Rdr.Read())
                {
                    if (Rdr[0] != DBNull.Value)
                    {
                        JuridXodNo = Rdr.GetInt32(0) + 1;
                    }
                    txtAID.Text = JuridXodNo.ToString();
                }
                con.Close();
            }
           
        }

        /// <summary>
        /// Saves the customer on the form, but only with at least one phone, a name and an address.
        /// A new customer gets a Borrower row plus one BorrowerPhone row per listed number. A
        /// loaded customer is updated after a Yes confirmation, and the phone table is then made to
        /// mirror the list box. On success the form is reset and BtAsave disabled.
        /// </summary>
        private void BtAsave_Click(object sender, EventArgs e)
        {
            if(ListBoxA.Items.Count == 0 || txtAname.Text == "" || txtAhayag.Text == "")
            {
                MessageBox.Show(" * Нэр _ \n * Хаяг _ \n * Утасны дугаар _ \n    \n заавал бүртгэх ёстой", "Бүртгэл дутуу байна !!!");
                
            }
            else
            {
                // BorrowerLoaded is false for a new customer and true once ASearch has loaded an
                // existing one.
                if (BorrowerLoaded == false)
                {
                    SqlCommand cmd = new SqlCommand("INSERT INTO Borrower(BorrowerID, Register, BorrowerName, Profession, Address, Zereglel, Ognoo) VALUES(@id, @reg, @name, @prof, @addr, @zereglel, getdate())", con);
                    cmd.Parameters.AddWithValue("@id", txtAID.Text);
                    cmd.Parameters.AddWithValue("@reg", TxtAreg.Text);
                    cmd.Parameters.AddWithValue("@name", txtAname.Text);
                    cmd.Parameters.AddWithValue("@prof", txtAajil.Text);
                    cmd.Parameters.AddWithValue("@addr", txtAhayag.Text);
                    // rbn holds the text of the last clicked or loaded radio button; null is
                    // stored as an empty string.
                    cmd.Parameters.AddWithValue("@zereglel", rbn ?? "");
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Each phone is inserted by its own command, opening and closing con every
                    // time.
                    foreach (object act in ListBoxA.Items)
                    {
                        SqlCommand cmdb = new SqlCommand("INSERT INTO BorrowerPhone(BorrowerID, BorrowerPhone) VALUES(@id, @phone)", con);
                        cmdb.Parameters.AddWithValue("@id", txtAID.Text);
                        cmdb.Parameters.AddWithValue("@phone", Convert.ToString(act));
                        con.Open();
                        cmdb.ExecuteNonQuery();
                        con.Close();
                    }
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Өөрчилсөн бүх бичлэг засагдах тул сайн шалгаарай. /Хадгалах бол YES /", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        SqlCommand cmdu = new SqlCommand("UPDATE Borrower SET Register = @reg, BorrowerName = @name, Profession = @prof, Address = @addr, Zereglel = @zereglel WHERE BorrowerID= @id", con);
                        cmdu.Parameters.AddWithValue("@reg", TxtAreg.Text);
                        cmdu.Parameters.AddWithValue("@name", txtAname.Text);
                        cmdu.Parameters.AddWithValue("@prof", txtAajil.Text);
                        cmdu.Parameters.AddWithValue("@addr", txtAhayag.Text);
                        cmdu.Parameters.AddWithValue("@zereglel", rbn ?? "");
                        cmdu.Parameters.AddWithValue("@id", txtAID.Text);

                        con.Open();
                        cmdu.ExecuteNonQuery();
                        con.Close();
                        // All stored phones are deleted and reinserted from the list. Numbers
                        // removed with BtDelPhone therefore disappear from the database only at
                        // this point.
                        SqlCommand cmdd = new SqlCommand("DELETE BorrowerPhone WHERE BorrowerID = @id", con);
                        cmdd.Parameters.AddWithValue("@id", txtAID.Text);

                        con.Open();
                        cmdd.ExecuteNonQuery();
                        con.Close();

                        foreach (object act in ListBoxA.Items)
                        {
                            SqlCommand cmdb = new SqlCommand("INSERT INTO BorrowerPhone(BorrowerID, BorrowerPhone) VALUES(@id, @phone)", con);
                            cmdb.Parameters.AddWithValue("@id", txtAID.Text);
                            cmdb.Parameters.AddWithValue("@phone", Convert.ToString(act));
                            con.Open();
                            cmdb.ExecuteNonQuery();
                            con.Close();
                        }
                    }
                    else return;
                }
                // groupBox1 must hold only RadioButton controls, otherwise the cast throws
                // InvalidCastException.
                foreach (Control id in groupBox1.Controls) 
                {
                    RadioButton y = (RadioButton)id;
                    y.Checked = false;
                }
                NewClear();

                MessageBox.Show("Харилцагчийн бүртгэл хадгалагдлаа");

                ((Button)sender).Enabled = false;
                panel13.Visible = false;

            }
            
        }

        /// <summary>
        /// Accepts TxtAphone's number into ListBoxA unless it is already stored for any customer in
        /// BorrowerPhone, or is already in the list. Because the database check covers every
        /// customer, retyping a number that the loaded customer already owns is refused as well.
        /// Accepted numbers reach the database only when BtAsave runs.
        /// </summary>
        private void AddPhone()
        {
            if(TxtAphone.Text == "")
            {
                MessageBox.Show("Утасны дугаар бичнэ үү");
            }
            else
            {
                con.Open();
                SqlCommand cmd = new SqlCommand("SELECT BorrowerPhone FROM BorrowerPhone WHERE BorrowerPhone=@phone", con);
                cmd.Parameters.AddWithValue("@phone", TxtAphone.Text);
                SqlDataReader rdr = cmd.ExecuteReader();
                // The reader is not closed separately; it stays open until con.Close at the end of
                // the else branch.
                if (rdr.HasRows)
                {
                    MessageBox.Show("Энэ дугаар бүртгэлтэй байна");
         
                }
                else
                {
                    foreach (object act in ListBoxA.Items)
                    {
                        // A match empties TxtAphone. The check after the loop then skips the add,
                        // and the remaining items are compared against the empty text.
                        if (TxtAphone.Text.ToString() == act.ToString())
                        {
                            MessageBox.Show("Энэ дугаар сая бүртгэгдсэн давхцаж байна");

                            TxtAphone.Text = "";
                            TxtAphone.Focus();
                             
                               
                        }

                        

                    }
                    if (TxtAphone.Text != "")
                    {
                        ListBoxA.Items.Add(TxtAphone.Text);
                        TxtAphone.Text = "";
                        TxtAphone.Focus();

                    }

                }
                con.Close();
            } 
        }

        /// <summary>
        /// Checks a ten-character register against Borrower. A duplicate is reported and the box is
        /// cleared, which re-raises this event with length 0 and does nothing. A new register tabs
        /// on and shows BtNew.
        /// </summary>
        private void TxtAreg_TextChanged(object sender, EventArgs e)
        {
            // FillingRegister is raised while ASearch fills the register box, so loading a
            // customer does not set off this duplicate check against its own register.
            if (FillingRegister == false)
            {
                if (TxtAreg.TextLength == 10)
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand("SELECT Register FROM Borrower WHERE Register = @reg", con);
                    cmd.Parameters.AddWithValue("@reg", TxtAreg.Text);
                    SqlDataReader rdr = cmd.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        MessageBox.Show("Энэ регистер бүртгэлтэй байна");

                        TxtAreg.Text = "";

                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                        BtNew.Visible = true;
                    }
                    con.Close();
                }

            }
        }
       
        /// <summary>
        /// The first key typed into an empty box picks the search mode. A digit or control key
        /// means a phone search; any other character means a register search. Example: "99112233"
        /// starts with 9 and searches phones. On Enter with text present, ASearch gets the text in
        /// the matching argument and panel13 is shown.
        /// </summary>
        private void TxtAsearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (TxtAsearch.Text == "")
            {
                if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                {
                    SearchByRegister = false;
                }
                else
                {
                    SearchByRegister= true;
                }            
            }

            
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (TxtAsearch.Text != "")
                {
                    if(SearchByRegister == false)
                    { 
                    ASearch(TxtAsearch.Text,"");
                    }
                    else
                    {
                        ASearch("", TxtAsearch.Text);
                    }
                    panel13.Visible = true;
                }
                
               
            }
        }
        private void ASearch(string utas, string Regs)
        {
            ListBoxA.Items.Clear();
            SqlCommand cmd;
            SqlDataReader Rdr;
            con.Open();
            // The subquery is compared with =, so it must return at most one row. AddPhone
            // refusing numbers already stored keeps each phone on a single customer.
            cmd = new SqlCommand("SELECT BorrowerID, Register, BorrowerName, Profession, Address, Zereglel FROM Borrower WHERE BorrowerID=(SELECT BorrowerID FROM BorrowerPhone WHERE BorrowerPhone=@utas) or (Register= @regs AND @regs <> '')", con);
            cmd.Parameters.AddWithValue("@utas", utas ?? "");
            cmd.Parameters.AddWithValue("@regs", Regs ?? "");

            Rdr = cmd.ExecuteReader();
            if (Rdr.HasRows)
            {

                while (Rdr.Read())
                {
                    FillingRegister = true;
                    txtAID.Text = Rdr.GetInt32(0).ToString();
                    // GetString throws on NULL, so these columns must hold text. BtAsave always
                    // writes strings for them, never null.
                    TxtAreg.Text = Rdr.GetString(1);
                    txtAname.Text = Rdr.GetString(2);
                    txtAajil.Text = Rdr.GetString(3);
                    txtAhayag.Text = Rdr.GetString(4);
                    rbn = Rdr.GetString(5);
                    FillingRegister = false;


                }
                
                
                // Closed before the next query because the same connection is reused for it.
                con.Close();

                // Checks the radio button whose Text equals the stored Zereglel and clears all the
                // others. If no button's text matches, none stays checked.
                foreach (Control ct in groupBox1.Controls)
                {
                    RadioButton c = (RadioButton)ct;
                    if (c.Text == rbn)
                    {
                        c.Checked = true;
                  
                    }
                    else
                    {
                        c.Checked = false;

                    }

                }


                // txtAID now holds the ID just loaded, so the phones read here belong to that
                // customer.
                cmd = new SqlCommand("SELECT BorrowerPhone FROM BorrowerPhone WHERE BorrowerID= @id", con); 
                cmd.Parameters.AddWithValue("@id", txtAID.Text);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    ListBoxA.Items.Add(rdr["BorrowerPhone"]);
                }
                con.Close();
                BtAsave.Enabled = true;
                // Switches BtAsave to the update path for this customer.
                BorrowerLoaded = true;
                BtDelPhone.Enabled = false;
                panlATootsoo.Visible = true;

                BtNew.Visible = true;
                TxtAsearch.Text = "";
                // ==============================DGV Avlaga tolsn esech
                DGVRefresh();

            }
            else
            {
                // No row matched. The connection opened above is closed only in this branch,
                // because the other branch closed it earlier.
                MessageBox.Show("Энэ дугаар бүртгэлгүй байна");
                TxtAsearch.Text = "";
                con.Close();
            }
        }
        
        /// <summary>
        /// Binds DGVAvlaga to the Loanfacts rows of the customer in txtAID. With CheckTolov
        /// unchecked, only rows with Tolov = 0 are shown; checked, all rows are shown. ASum then
        /// recomputes the total and row colours. SqlDataAdapter.Fill opens and closes con itself
        /// when the connection is closed.
        /// </summary>
        private void DGVRefresh()
        {
            if (CheckTolov.Checked == false)
            {
                    SqlDataAdapter dtp = new SqlDataAdapter("SELECT * FROM Loanfacts WHERE BorrowerID= @id AND Tolov = 0", con);
                    dtp.SelectCommand.Parameters.AddWithValue("@id", txtAID.Text);
                    DataTable DT = new DataTable();
                    dtp.Fill(DT);
                    DGVAvlaga.DataSource = DT;
                
             }
            else
            {
            
                    SqlDataAdapter tls = new SqlDataAdapter("SELECT * FROM Loanfacts WHERE BorrowerID= @id", con);
                    tls.SelectCommand.Parameters.AddWithValue("@id", txtAID.Text);
                    DataTable TL = new DataTable();
                    tls.Fill(TL);
                    DGVAvlaga.DataSource = TL;

                
              }

            ASum();
        }
        /// <summary>
        /// Clears the form to enter a new customer and puts the cursor on the register box, where
        /// TxtAreg_TextChanged runs the duplicate check.
        /// </summary>
        private void BtNew_Click(object sender, EventArgs e)
        {
            NewClear();
            TxtAreg.Focus();
        }

        /// <summary>
        /// Resets the customer form to the new-entry state: BorrowerLoaded false, no ID, empty phone
        /// list and an emptied debt grid.
        /// </summary>
        private void NewClear()
        {
            foreach (Control ct in groupBox1.Controls)
            {
                RadioButton c = (RadioButton)ct;                    
                    c.Checked = false;                  
                 
            }
            rbn = "";
            // Set to a plain "0", without the currency format that ASum applies.
            lbASum.Text = "0";
            txtAID.Text = "";
            TxtAreg.Text = "";
            txtAname.Text = "";
            txtAajil.Text = "";
            TxtAphone.Text = "";

            txtAhayag.Text = "";


            ListBoxA.Items.Clear();

            BtDelPhone.Enabled = false;
            panlATootsoo.Visible = false;

            BtNew.Visible = false;
            BtAsave.Enabled = false;
            
            BorrowerLoaded = false;
            




            // Emptying the bound DataTable keeps the grid's columns for the next load. The cast
            // requires DataSource to be a DataTable, which DGVRefresh sets.
            if(DGVAvlaga.Rows.Count > 0)
            {
                ((DataTable)DGVAvlaga.DataSource).Rows.Clear();
            }
            

             TxtAsearch.Focus();
        }           

        /// <summary>
        /// After a Yes confirmation, removes the selected numbers from ListBoxA only; the database
        /// changes when BtAsave runs. The loop runs from the end because each removal shrinks
        /// SelectedItems. Example: with three selected, it removes index 2, then 1, then 0, and
        /// every index stays valid.
        /// </summary>
        private void BtDelPhone_Click(object sender, EventArgs e)
        {

            DialogResult dr = MessageBox.Show("Утасны дугаар устгах гэж байна. Зөв бол / YES / буцах бол / NO / дарна уу", "Анхааруулга", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                for(int i = ListBoxA.SelectedItems.Count -1; i >=0; i--)
                {
                    ListBoxA.Items.Remove(ListBoxA.SelectedItems[i]);
                }
            }

            ((Button)sender).Enabled = false;
        }

        private void ListBoxA_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click enables deletion, even with nothing selected; the delete then removes no
            // items.
            BtDelPhone.Enabled = true;
        }

        private void RButn_click(object sender, EventArgs e)
        {
            // Handles a radio button click by recording its text in rbn. BtAsave writes that text
            // to Zereglel, and ASearch later matches it back to a button.
            RadioButton Rb = (RadioButton)sender;
            rbn = Rb.Text;


        }

        //==================================Avlaga Tolsn
        private void CheckBelenMony_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the caption between the income and expense modes. TxtOrlogo_KeyUp reads
            // this box to decide the sign of the stored amount.
            if(CheckBelenMony.Checked== false)
            {
                CheckBelenMony.Text = "Орлого авах";
            }
            else
            {
                CheckBelenMony.Text = "Зарлага өгөх";
            }
            TxtOrlogo.Focus();


        }

        /// <summary>
        /// On every key release, rewrites the amount with en-US thousands separators and puts the
        /// caret at the end. Example: typing 12345 shows "12,345". int.Parse with AllowThousands
        /// accepts the commas it inserted. A character that is not a digit throws FormatException,
        /// and a value above int.MaxValue throws OverflowException.
        /// </summary>
        private void TxtOrlogo_KeyUp(object sender, KeyEventArgs e)
        {           
            if (!String.IsNullOrEmpty(TxtOrlogo.Text))
            {
                var culture = new System.Globalization.CultureInfo("en-US");
                int orlogo = int.Parse(TxtOrlogo.Text, System.Globalization.NumberStyles.AllowThousands);
                TxtOrlogo.Text = string.Format(culture, "{0:N0}", orlogo);
                TxtOrlogo.Select(TxtOrlogo.Text.Length, 0);  
            }

            // On Enter, adds one Loanfacts row for the customer in txtAID with Tolov false. The
            // amount is positive in income mode and negated in expense mode.
            if (e.KeyData == Keys.Enter)
            {

                if (TxtOrlogo.Text == "")
                {
                    MessageBox.Show("* Төлбөрийн дүн оруулна уу", "Бүртгэл дутуу байна !!!");

                }
                else
                {

                    if (CheckBelenMony.Checked == false)
                    {
                        // Style 102 turns the current date into yyyy.mm.dd text, so WorkDate gets
                        // the date only while UpdateDate keeps the full timestamp.
                        SqlCommand cmd = new SqlCommand("INSERT INTO Loanfacts(BorrowerID, WorkDate, Total, Tolov, UpdateDate)VALUES(@id, convert(varchar, getdate(),102), @total, 'False', getdate())", con);
                        cmd.Parameters.AddWithValue("@id", txtAID.Text);
                        cmd.Parameters.AddWithValue("@total", Convert.ToDouble(TxtOrlogo.Text).ToString());
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    else
                    {
                        SqlCommand mdz = new SqlCommand("INSERT INTO Loanfacts(BorrowerID, WorkDate, Total, Tolov, UpdateDate)VALUES(@id, convert(varchar, getdate(),102), @total, 'False', getdate())", con);
                        mdz.Parameters.AddWithValue("@id", txtAID.Text);
                        mdz.Parameters.AddWithValue("@total", (-Convert.ToDouble(TxtOrlogo.Text)).ToString());
                        con.Open();
                        mdz.ExecuteNonQuery();
                        con.Close();
                    }
                }


                // The grid is refreshed and the box emptied even when no row was inserted because
                // the amount was empty.
                DGVRefresh();
                TxtOrlogo.Text = "";
                 
                   
            }
        }

        /// <summary>
        /// Totals the Total column over all grid rows and shows it grouped, with the ₮ sign. Each
        /// row is coloured green when column 4 reads "True" and dark blue otherwise. Example: rows
        /// 5000 and -2000 give "3,000 ₮"; no rows give "0 ₮".
        /// </summary>
        private void ASum()
        {
            double Sum = 0;
            for (int i = 0; i < DGVAvlaga.Rows.Count; ++i)
            {

                Sum += Convert.ToDouble(DGVAvlaga.Rows[i].Cells["Total"].Value);

                // Column 4 is read as the paid flag, the same column index that
                // DGVAvlaga_CellEndEdit watches.
                string Tolov = Convert.ToString(DGVAvlaga.Rows[i].Cells[4].Value);
                if (Tolov == "True")
                {
                    DGVAvlaga.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
                }
                else
                {
                    DGVAvlaga.Rows[i].DefaultCellStyle.ForeColor = Color.DarkBlue;
                }
            }
            lbASum.Text = Sum.ToString(); //Нийт авлагын дүн
            lbASum.Text = string.Format("{0:#,###0} ₮", double.Parse(lbASum.Text));
        }

        private void CheckTolov_CheckedChanged(object sender, EventArgs e)
        {
            DGVRefresh();
        }
        /// <summary>
        /// When an edit of column 4 ends, writes that row's checkbox state to Loanfacts.Tolov as 1
        /// or 0. The row is matched by the ID in column 0. a is only ever 0 or 1. The grid is not
        /// reloaded here, so a newly paid row stays visible in the open-only view until the next
        /// refresh.
        /// </summary>
        private void DGVAvlaga_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
               int a = 0;
                if (DGVAvlaga.CurrentRow.Cells["Tolov"].Value.ToString() == "True")
                {
                    a = 1;
                }
               SqlCommand cmd = new SqlCommand("UPDATE Loanfacts SET Tolov = '"+a.ToString()+"' WHERE ID = @id", con);
                cmd.Parameters.AddWithValue("@id", Convert.ToString(DGVAvlaga.CurrentRow.Cells[0].Value));
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
        }

        private void BtZeel_Click(object sender, EventArgs e)
        {
            Zeel z = new Zeel();
            // ShowDialog blocks this form until the Zeel window closes.
            z.ShowDialog();
        }

        private void DatePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Date changes reload sales only while the sales tab is the one selected.
            if (TabControl1.SelectedTab.Text == "Борлуулалт")
            {
                Sales();
            }

        }
        /// <summary>
        /// Loads the Sales rows for DatePicker1's day and totals column 5 into txtBorlSum. A sale's
        /// column 5 cell turns dark red when that sale has SalesItem lines with PriceType 3 on the
        /// same day. The item detail grid and its labels are then reset.
        /// </summary>
        private void Sales()
        {
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Sales WHERE WorkDate = @date", con);
            // The date is sent as the picker's display text, so the match relies on SQL Server
            // converting that text to WorkDate's type.
            sda.SelectCommand.Parameters.AddWithValue("@date", DatePicker1.Text);
            DataTable DT = new DataTable();
            sda.Fill(DT);
            DGTolon.DataSource = DT;
            con.Close();
            // ===========төлбөрөөр гүйцэтгэсн огноо 
            SqlDataAdapter sat = new SqlDataAdapter("SELECT SalesNo FROM SalesItem WHERE PriceType = 3 AND WorkDate = @date", con);
            sat.SelectCommand.Parameters.AddWithValue("@date", DatePicker1.Text);
            DataTable TB = new DataTable();
            sat.Fill(TB);
            con.Close();

            int Sum = 0;

            for (int i = 0; i < DGTolon.Rows.Count; ++i)
            {
                Sum += Convert.ToInt32(DGTolon.Rows[i].Cells[5].Value);
                // Every sales row is compared with every PriceType 3 SalesNo, so the work grows as
                // sales rows times matching lines.
                foreach (DataRow rw in TB.Rows)
                {
                    if (rw[0].ToString() == DGTolon.Rows[i].Cells[0].Value.ToString())
                    {
                        DGTolon.Rows[i].Cells[5].Style.ForeColor = Color.DarkRed;
                    }
                }

            }
            
                        label32.Visible = false;
                        lbToo.Visible = false;


            lbTdun.Text = "0";
            TxtBBorluulalt.Text = "";
            txtBorlSum.Text = Sum.ToString();
            txtBorlSum.Text = string.Format("{0:#,###0}", double.Parse(txtBorlSum.Text));

            // Empties the detail table bound by an earlier load; the cast requires a DataTable
            // DataSource.
            if (DGVTItems.RowCount > 0)
            {
                ((DataTable)DGVTItems.DataSource).Rows.Clear();
            }


        }


        /// <summary>
        /// Shows the lines of the clicked sale, whose SalesNo is in column 0. PriceAmounts, column
        /// 6, is totalled into lbTdun, and Price cells of PriceType 3 lines are painted dark red.
        /// The quantity label is hidden because it belongs to the barcode history view.
        /// </summary>
        private void DGTolon_Click(object sender, EventArgs e)
        {
            if (DGTolon.RowCount > 0)
            {
                int Sum = 0;
                con.Open();
                SqlDataAdapter sda = new SqlDataAdapter("SELECT ItemID, SalesNo, BarCode, ItemName, Qty, Price, PriceAmounts, UpdateDate, PriceType FROM SalesItem WHERE SalesNo = @salesNo", con);
                sda.SelectCommand.Parameters.AddWithValue("@salesNo", Convert.ToString(DGTolon.CurrentRow.Cells[0].Value));
           
                DataTable DT = new DataTable();
                sda.Fill(DT);
                DGVTItems.DataSource = DT;
                con.Close();
                for (int i = 0; i < DGVTItems.Rows.Count; ++i)
                {
                    Sum += Convert.ToInt32(DGVTItems.Rows[i].Cells[6].Value);
                    if(DGVTItems.Rows[i].Cells[8].Value.ToString() == "3")
                    {
                        DGVTItems.Rows[i].Cells[5].Style.ForeColor = Color.DarkRed;
                    
                    }

                }
              
                lbTdun.Text = Sum.ToString();
                lbTdun.Text = string.Format("{0:#,###0}", double.Parse(lbTdun.Text));
                TxtBBorluulalt.Text = "";
                label32.Visible = false;
                lbToo.Visible = false;


            }



        }

        private void TxtBBorluulalt_KeyPress(object sender, KeyPressEventArgs e)
        {

            // A leading ^ makes the class match any character not listed; the later ^ signs are
            // literal, so '^' itself is allowed. The listed characters are letters, digits, + - .
            // space * /, backspace (\b inside a class), CR and LF. Matching keys are swallowed.
            // Enter is CR, so it falls through to the else branch.
            Regex regex = new Regex("[^A-Z^a-z^0-9^+^\\-^.^ ^*^/^\\b^\\r\\n]");
            if (regex.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true; // optional, to indicate we're done handling KeyPress
            }
            else
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (TxtBBorluulalt.Text != "")
                    {
                        // Svalue carries the barcode into SalesItem, which reads no text box for
                        // it.
                        Svalue = TxtBBorluulalt.Text;
                        SalesItem();

                    }

                }
            }
        }

        /// <summary>
        /// Double-clicking a line puts its barcode, from column 2, into the search box and shows
        /// that item's sales history.
        /// </summary>
        private void DGVTItems_DoubleClick(object sender, EventArgs e)
        {
            if (DGVTItems.RowCount > 0)
            {
                TxtBBorluulalt.Text = DGVTItems.CurrentRow.Cells[2].Value.ToString();
                Svalue = DGVTItems.CurrentRow.Cells[2].Value.ToString();
                SalesItem();
            
            }

        }

        private void DateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
           
            // Changing the start date re-runs the barcode history, but only when a barcode is
            // already typed.
            if (TxtBBorluulalt.Text != "")
            {
                Svalue = TxtBBorluulalt.Text;
                 SalesItem();

            }

        }          
          
        /// <summary>
        /// Lists the sales of one barcode from the date in DateTimePicker1 up to the last second of
        /// DatePicker1's day, so the end day is included. Example: 1st to 5th queries up to the
        /// 5th, 23:59:59.
        /// </summary>
        private void SalesItem()
        {
           int Sum = 0;
            int To = 0;

            DateTime dat2 = Convert.ToDateTime(DatePicker1.Text).AddDays(1).AddSeconds(-1);
            DataTable DT = new DataTable();
            con.Open();
      
            // The Barcode subquery must return at most one ItemID. When the barcode is unknown,
            // ItemID is compared with NULL and no rows come back.
            string commandstr = @"SELECT ItemID, SalesNo, BarCode, ItemName, Qty, Price, PriceAmounts, UpdateDate, PriceType FROM SalesItem WHERE WorkDate BETWEEN @data2 AND @data1 AND ItemID = (SELECT ItemID FROM Barcode WHERE Barcode = @barcode)";

            SqlDataAdapter da = new SqlDataAdapter(commandstr, con);
            // @data1 carries the end bound and @data2 the start, matching the BETWEEN order.
            da.SelectCommand.Parameters.AddWithValue("@data1", dat2);
            da.SelectCommand.Parameters.AddWithValue("@data2", DateTimePicker1.Text);
            da.SelectCommand.Parameters.AddWithValue("@barcode", Svalue ?? "");
            da.Fill(DT);
            con.Close();
            DGVTItems.DataSource = DT;

            for (int i = 0; i < DGVTItems.Rows.Count; ++i)
            {
                // To sums Qty from column 4 and Sum sums PriceAmounts from column 6.
                To += Convert.ToInt32(DGVTItems.Rows[i].Cells[4].Value);
                Sum += Convert.ToInt32(DGVTItems.Rows[i].Cells[6].Value);

            }
    
              

            label32.Visible = true;
            lbToo.Visible = true;
            lbToo.Text = To.ToString();
            lbTdun.Text = Sum.ToString();
            // The grouped count gets a unit suffix, while the amount is grouped without one.
            lbToo.Text = string.Format("{0:#,###0}", double.Parse(lbToo.Text)) + " ш";
            lbTdun.Text = string.Format("{0:#,###0}", double.Parse(lbTdun.Text));
        }

        //======= ТООЛЛОГО=========
        private void BtStfilter_Click(object sender, EventArgs e)
        {

            // Loads the Statist rows for the chosen year and month. Column 2 is summed into Too
            // and column 1 into Dun; Dun is shown in lbuToo and Too in lbOllsum. The chart stays
            // hidden until a row is clicked.
            Int32 Too = 0;
            Int32 Dun = 0;
            chart1.Visible = false;
            lbTailbar.Visible = false;

            // The Sar filter takes the value of MonthUpDown.
            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Statist WHERE Jil = @jil AND Sar = @sar", con);
            sda.SelectCommand.Parameters.AddWithValue("@jil", YearUpDown.Text);
            sda.SelectCommand.Parameters.AddWithValue("@sar", MonthUpDown.Text);
            DataTable DT = new DataTable();
            sda.Fill(DT);
            DGVs.DataSource = DT;

            for (int i = 0; i < DGVs.Rows.Count; ++i)
            {
                Too += Convert.ToInt32(DGVs.Rows[i].Cells[2].Value);
                Dun += Convert.ToInt32(DGVs.Rows[i].Cells[1].Value);
            }
            lbuToo.Text = Dun.ToString();
            lbOllsum.Text = Too.ToString();

            lbuToo.Text = string.Format("{0:#,###0}", double.Parse(lbuToo.Text));
            lbOllsum.Text = string.Format("{0:#,###0}", double.Parse(lbOllsum.Text));

        }

        /// <summary>
        /// Charts one day. The date in column 0 of the clicked row is formatted as yyyy-MM-dd, the
        /// Grafik rows for that day are loaded, and Houre is plotted on the X axis against Orlogo
        /// on the Y axis.
        /// </summary>
        private void DGVs_Click(object sender, EventArgs e)
        {
            string a = Convert.ToDateTime(DGVs.CurrentRow.Cells[0].Value).ToString("yyyy-MM-dd");

            SqlDataAdapter sda = new SqlDataAdapter("SELECT * FROM Grafik WHERE WorkDate = '" + a + "'", con);
            DataTable DT = new DataTable();
            sda.Fill(DT);
            chart1.DataSource = DT;

            chart1.Series[0].XValueMember = "Houre";
            chart1.Series[0].YValueMembers = "Orlogo";

          
            

          

            chart1.DataBind();
            chart1.Visible = true;
            lbTailbar.Visible = true;
        }

        private void TxtOsearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            // Uses the same character filter as TxtBBorluulalt_KeyPress; Enter looks up the typed
            // barcode.
            Regex regex = new Regex("[^A-Z^a-z^0-9^+^\\-^.^ ^*^/^\\b^\\r\\n]");
            if (regex.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true; // optional, to indicate we're done handling KeyPress
            }
            else
            {

                if (e.KeyChar == (char)Keys.Enter)
                {
                    OSearch(TxtOsearch.Text);
                }
            }
        }
        /// <summary>
        /// Fills the entry fields from the item whose barcode matches. The emptiness test uses
        /// TxtOsearch.Text, which is the same value as BCode at the only call. With RbIncome
        /// checked, the unit field and ItemCost take Cost; otherwise the unit field takes Price. If
        /// nothing matches, the loop never runs and the fields keep their previous contents.
        /// </summary>
        private void OSearch(string BCode)
        {
         
            if (TxtOsearch.Text != "")
            {
                con.Open();
                SqlCommand cmd = new SqlCommand("SELECT ItemID, ItemName, Price, Cost FROM Item WHERE ItemID=(SELECT ItemID FROM Barcode WHERE Barcode=@barcode)", con);
                cmd.Parameters.AddWithValue("@barcode", BCode ?? "");


                SqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    OID.Text = rd.GetInt32(0).ToString();
                    OName.Text = rd.GetString(1);
                    // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves
                    // going to the even one: 12.5 becomes 12 and 13.5 becomes 14.
                    txtOUne.Text = Convert.ToInt32(rd.GetDecimal(2)).ToString();

                    ItemPrice= Convert.ToInt32(rd.GetDecimal(2)).ToString();
                    if (RbIncome.Checked)
                    {
                        txtOUne.Text = Convert.ToInt32(rd.GetDecimal(3)).ToString();
                        ItemCost= Convert.ToInt32(rd.GetDecimal(3)).ToString();
                    }
       
                   

            
                 }   
                con.Close();
         
                TxtOsearch.Text = "";

                // A unit value of "0" sends the cursor to the unit box so a value can be typed
                // before the quantity.
                if (txtOUne.Text == "0")
                {
                    txtOUne.Focus();
                }
                else
                {
                    TxtOToo.Focus();
                }

            }

        }

        private void TxtOsearch_Enter(object sender, EventArgs e)
        {
           
            English();
        }

        /// <summary>
        /// Digits and control keys only; Enter adds a line when the quantity is above zero. An
        /// empty quantity adds nothing.
        /// </summary>
        private void TxtOToo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Enter)
            {
                
                
                if (int.TryParse(TxtOToo.Text, out int too) && too > 0)
                {
                    // Each row holds ID, name, unit value, quantity and the line total of unit
                    // times quantity. Example: 1500 × 4 gives "6000".
                    IncomeDGV.Rows.Add(new object[] 
                    { OID.Text, 
                        OName.Text, 
                        txtOUne.Text, 
                        TxtOToo.Text, 
                        (Convert.ToDouble(txtOUne.Text) * Convert.ToDouble(TxtOToo.Text)).ToString() });
                    // In income mode, the typed unit value is written to the item's Cost at once,
                    // whether or not the list is posted later with BtInvise.
                    if (RbIncome.Checked)
                    {
                        SqlCommand cmd = new SqlCommand("UPDATE item SET Cost = @cost WHERE ItemID= @id", con);
                        cmd.Parameters.AddWithValue("@cost", txtOUne.Text);
                        cmd.Parameters.AddWithValue("@id", OID.Text);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // Clears the entry fields for the next item; OZSum then returns the cursor to
                    // the barcode box.
                    ItemCost = "";
                    ItemPrice = "";
                    OID.Text = "";
                    OName.Text = "";
                    txtOUne.Text = "";
                    TxtOToo.Text = "";
                    OZSum();
                }
            }
        }
        /// <summary>
        /// Shows the line count and the total of column 4, grouped, and enables posting.
        /// </summary>
        private void OZSum()
        {
            double SUM = 0;
            for (int i = 0; i < IncomeDGV.Rows.Count; ++i)
            {
                SUM += Convert.ToDouble(IncomeDGV.Rows[i].Cells[4].Value);                   
            }
            OZToo.Text = IncomeDGV.RowCount.ToString();
            OZDun.Text = SUM.ToString();
            OZDun.Text = string.Format("{0:#,###0}", double.Parse(OZDun.Text));

            BtInvise.Enabled = true;
            TxtOsearch.Focus();
        }

        /// <summary>
        /// Posts the list row by row. In income mode, each row gets an Income record plus an
        /// ActionItem with ActionID '2' and a positive quantity. Otherwise each row gets only an
        /// ActionItem with ActionID '4' and a negated quantity. Every insert is its own command, so
        /// a failure midway leaves the earlier rows written and the grid untouched.
        /// </summary>
        private void BtInvise_Click(object sender, EventArgs e)
        {
            if (IncomeDGV.RowCount > 0)
            {
                if (RbIncome.Checked)
                {
                    foreach (DataGridViewRow act in IncomeDGV.Rows)
                    {
                        SqlCommand cmd = new SqlCommand("INSERT INTO Income(ItemID, ItemName, Price, Qty, PriceAmounts, WorkDate) VALUES(@id, @name, @price, @qty, @amounts, getdate())", con);
                        cmd.Parameters.AddWithValue("@id", Convert.ToString(act.Cells[0].Value));
                        cmd.Parameters.AddWithValue("@name", Convert.ToString(act.Cells[1].Value));
                        cmd.Parameters.AddWithValue("@price", Convert.ToString(act.Cells[2].Value));
                        cmd.Parameters.AddWithValue("@qty", Convert.ToString(act.Cells[3].Value));
                        cmd.Parameters.AddWithValue("@amounts", Convert.ToString(act.Cells[4].Value));

                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        SqlCommand cms = new SqlCommand("INSERT INTO ActionItem(ActionID, WorkDate, ItemID, Qty) VALUES('2',convert(varchar, getdate(),102), @id, @qty)", con);
                        cms.Parameters.AddWithValue("@id", Convert.ToString(act.Cells[0].Value));
                        cms.Parameters.AddWithValue("@qty", (Convert.ToDouble(act.Cells[3].Value)).ToString());

                        con.Open();
                        cms.ExecuteNonQuery();
                        con.Close();
                    }
                }
                else
                {
                    foreach (DataGridViewRow act in IncomeDGV.Rows)
                    { 
                    SqlCommand cms = new SqlCommand("INSERT INTO ActionItem(ActionID, WorkDate, ItemID, Qty) VALUES('4',convert(varchar, getdate(),102), @id, @qty)", con);
                        cms.Parameters.AddWithValue("@id", Convert.ToString(act.Cells[0].Value));
                        // Example: a quantity of 3 is stored as -3.
                        cms.Parameters.AddWithValue("@qty", (-Convert.ToDouble(act.Cells[3].Value)).ToString());

                        con.Open();
                        cms.ExecuteNonQuery();
                        con.Close();
                    }

                }

                
                
                // The list and its totals are reset only after every row has been written.
                IncomeDGV.Rows.Clear();
                BtInvise.Enabled = false;
                //=======Ирэлт оруулалтын дүн-Зарлагын дүн хариу тооцоо 
                OZToo.Text = "0";
                OZDun.Text = "0";
                //=======
            }

        }

    }
}
