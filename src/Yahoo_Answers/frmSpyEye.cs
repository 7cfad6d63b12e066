/*
 * Lets the user keep a list of up to twenty keywords and a check interval in the dbSpyEye.mdb
 * database. Each handler opens its own connection and shows any error in red on lblStatusMessage
 * instead of throwing. FillKeywordsGrid rebinds the grid after every change and puts a checkbox
 * column in front, so the grid always has the checkbox at column 0, ID at column 1 (hidden) and
 * Keyword at column 2. Edit must run before Save in update mode, because it sets the Mode and
 * KeywordID fields that the save reads. After a keyword or interval is saved, the open
 * KeywordWatcher form is told to reload.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Yahoo_Answers
{
    public partial class frmSpyEye : Form
    {
        #region VARIABLES

        /// <summary>
        /// Points at dbSpyEye.mdb in the application's startup folder, so the database file has to
        /// sit next to the executable.
        /// </summary>
        public string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\dbSpyEye.mdb";
        
        /// <summary>
        /// "Save" makes btnSaveKeyword insert a new row, and any other value makes it update the
        /// row KeywordID. Add sets it to "Save", and Edit sets it to "Update".
        /// </summary>
        string Mode = "Save";
        /// <summary>
        /// The ID of the row the Save button will update. Only Edit sets it.
        /// </summary>
        int KeywordID = 0;
        string Keyword = string.Empty;

        /// <summary>
        /// Holds the last read of tblSearchAfter. btnSaveTimePeriod checks its row count to choose
        /// between an update and an insert, so it has to be refreshed after every write.
        /// </summary>
        DataSet dsSearchAfter = new DataSet();
        
        #endregion

        #region FORM EVENTS

        public frmSpyEye()
        {
            InitializeComponent();
        }

        private void frmSpyEye_Load(object sender, EventArgs e)
        {
            // Picks the first interval up front, so the combo shows a value even if the database
            // read below fails.
            cmbSearchAfter.SelectedIndex = 0;
            // The keyword editor stays locked until Add or a valid Edit unlocks it.
            grpKeyword.Enabled = false;
            FillKeywordsGrid();
            getSearchAfter();
        }

        #endregion

        #region METHODS

        private void getSearchAfter()
        {
            try
            {
                OleDbConnection myConn = new OleDbConnection(ConnectionString);
                string SQLQuery = "Select * from tblSearchAfter";
                OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                dsSearchAfter = new DataSet();
                myAdapter.Fill(dsSearchAfter);
                // Only the first row is shown. Saving with Update has no WHERE clause, so every
                // row holds the same value anyway.
                if (dsSearchAfter.Tables[0].Rows.Count > 0)
                {
                    cmbSearchAfter.Text = dsSearchAfter.Tables[0].Rows[0]["SearchAfter"].ToString();
                }
                else
                {
                    // With no saved interval, the first option in the list (5 Minutes) is shown.
                    cmbSearchAfter.SelectedIndex = 0;      
                }
            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Search: " + Ex.Message + "-" + Ex.TargetSite;
            }    
        }

        #endregion

        #region BUTTON EVENTS

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // AllowUserToAddRows is false, so Rows.Count is exactly the number of stored keywords.
            // The add form opens only while there are fewer than 20.
            if (grdKeywords.Rows.Count < 20)
            {
                Mode = "Save";
                btnSaveKeyword.Text = "Save";
                grpKeyword.Enabled = true;
                lblStatusMessage.Text = string.Empty;
                txtKeyword.Text = string.Empty;
            }
            else
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "You can Spy on a maximum of 20 keywords!";
                grpKeyword.Enabled = false;
            }     
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                lblStatusMessage.Text = string.Empty;
                txtKeyword.Text = string.Empty;
                int count = 0;
                // A checked cell holds a boolean, and its text is "True". Unchecked or
                // never-touched cells are null or "False" and are skipped. The ID and text of the
                // last checked row are kept, but they are used only when exactly one row is
                // checked.
                foreach (DataGridViewRow dr in grdKeywords.Rows)
                {
                    if (dr.Cells[0].Value != null)
                        if (dr.Cells[0].Value.ToString() == "True")
                        {
                            count++;
                            KeywordID = Convert.ToInt32(dr.Cells[1].Value.ToString());
                            Keyword = dr.Cells[2].Value.ToString();
                        }
                }
                // Zero or several checked rows both lock the editor. This way Save can never
                // update a row that is stale or ambiguous.
                if (count == 0)
                {
                    lblStatusMessage.ForeColor = Color.Red;
                    lblStatusMessage.Text = "Please select a keyword to edit!";
                    grpKeyword.Enabled = false;
                    return;
                }
                else if (count > 1)
                {
                    lblStatusMessage.ForeColor = Color.Red;
                    lblStatusMessage.Text = "Please select 1 keyword to edit!";
                    grpKeyword.Enabled = false;
                    return;
                }
                else
                {
                    Mode = "Update";
                    btnSaveKeyword.Text = "Update";
                    txtKeyword.Text = Keyword;
                    grpKeyword.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Edit: " + Ex.Message + "-" + Ex.TargetSite;
            }     
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                lblStatusMessage.Text = string.Empty;
                txtKeyword.Text = string.Empty;
                int count = 0;
                foreach (DataGridViewRow dr in grdKeywords.Rows)
                {
                    if (dr.Cells[0].Value != null)
                        if (dr.Cells[0].Value.ToString() == "True")
                        {
                            count++;
                        }
                }

                if (count == 0)
                {
                    lblStatusMessage.ForeColor = Color.Red;
                    lblStatusMessage.Text = "Please select a keyword to delete!";
                    return;
                }

                // Each checked row is deleted with its own connection. If one delete throws, the
                // rows already deleted stay gone, and the grid is not reloaded.
                if (MessageBox.Show("Do you want to delete: " + count.ToString() +" keyword(s)?", "Delete Keyword(s)", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    foreach (DataGridViewRow dr in grdKeywords.Rows)
                    {
                        if (dr.Cells[0].Value != null)
                            if (dr.Cells[0].Value.ToString() == "True")
                            {
                                OleDbConnection myConn = new OleDbConnection(ConnectionString);
                                int DeleteID = Convert.ToInt32(dr.Cells[1].Value.ToString());            
                                string SQLQuery = "Delete from tblKeyword Where ID = " + DeleteID;
                                OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                                
                                myConn.Open();
                                myCommand.ExecuteNonQuery();
                                myConn.Close();
                            }
                    }

                    // Reloading also drops the checkbox ticks, because the checkbox column is
                    // rebuilt.
                    FillKeywordsGrid();
                }


            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Delete: " + Ex.Message + "-" + Ex.TargetSite;
            }      
        }

        private void btnSaveKeyword_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection myConn = new OleDbConnection(ConnectionString);
                OleDbCommand myCommand = new OleDbCommand();
                string SQLQuery = string.Empty;
                myConn.Open();
                if (Mode == "Save")
                {
                    // The new ID is MAX(ID)+1. For example, existing IDs 3 and 7 give 8. On an
                    // empty table MAX is NULL, it reads as an empty string, MaxKeywordID stays 0,
                    // and the first ID becomes 1.
                    SQLQuery = "Select Max(ID) as MaxKeywordID from tblKeyword";
                    myCommand.CommandText = SQLQuery;
                    myCommand.Connection = myConn;
                    OleDbDataReader myReader = myCommand.ExecuteReader();
                    int MaxKeywordID = 0;
                    while (myReader.Read())
                    {
                        if (myReader[0].ToString() != "")
                        {
                            MaxKeywordID = Convert.ToInt32(myReader[0].ToString());
                        }
                    }
                    myReader.Close();
                    MaxKeywordID = MaxKeywordID + 1;
                    // No column list is given, so the table's columns must be ID then Keyword, in
                    // that order. OleDb binds the ? placeholder by position, and the "@Keyword"
                    // name is not used for matching.
                    SQLQuery = "Insert into tblKeyword Values(" + MaxKeywordID + ", ?)";
                    myCommand.CommandText = SQLQuery;
                    myCommand.Connection = myConn;
                    myCommand.Parameters.AddWithValue("@Keyword", txtKeyword.Text);
                    myCommand.ExecuteNonQuery();
                    txtKeyword.Text = string.Empty;
                    lblStatusMessage.ForeColor = Color.Green;
                    lblStatusMessage.Text = "Keyword saved.";                
                }
                else
                {
                    // KeywordID comes from the last successful Edit click. Mode is "Update" only
                    // after that click has set it.
                    SQLQuery = "Update tblKeyword set Keyword=? Where ID = " + KeywordID;
                    myCommand.CommandText = SQLQuery;
                    myCommand.Connection = myConn;
                    myCommand.Parameters.AddWithValue("@Keyword", txtKeyword.Text);
                    myCommand.ExecuteNonQuery();
                    txtKeyword.Text = string.Empty;
                    lblStatusMessage.ForeColor = Color.Green;
                    lblStatusMessage.Text = "Keyword updated.";
                
                }

                // The editor is locked again, so the next save has to go through Add or Edit
                // first.
                grpKeyword.Enabled = false;
                myConn.Close();
                FillKeywordsGrid();
                // call the watcher method to update keyword list
                KeywordWatcher watcherObj = (KeywordWatcher)Application.OpenForms["KeywordWatcher"];
                if (watcherObj != null)
                    watcherObj.getKeywords();
            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Save Keyword: " + Ex.Message + "-" + Ex.TargetSite;
            }     
        }

        private void btnSaveTimePeriod_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection myConn = new OleDbConnection(ConnectionString);
                string SQLQuery = string.Empty;
                OleDbCommand myCommand = new OleDbCommand();
                myConn.Open();
                // A row in the cached DataSet means an interval already exists. Update changes
                // every row, and Insert creates the single row with ID 1.
                if (dsSearchAfter.Tables[0].Rows.Count > 0)
                {
                    SQLQuery = "Update tblSearchAfter set SearchAfter=?";
                    myCommand.CommandText = SQLQuery;
                    myCommand.Connection = myConn;
                    myCommand.Parameters.AddWithValue("@SearchAfter", cmbSearchAfter.Text);
                    myCommand.ExecuteNonQuery();
                }
                else
                {
                    SQLQuery = "Insert into tblSearchAfter(ID,SearchAfter) values(1,?)";
                    myCommand.CommandText = SQLQuery;
                    myCommand.Connection = myConn;
                    myCommand.Parameters.AddWithValue("@SearchAfter", cmbSearchAfter.Text);
                    myCommand.ExecuteNonQuery();
                }
                myConn.Close();
                lblStatusMessage.ForeColor = Color.Green;
                lblStatusMessage.Text = "Information updated!";
                // This re-reads the table so that dsSearchAfter reflects the row just inserted.
                // Without it, a second click would try to insert ID 1 again.
                getSearchAfter();
                KeywordWatcher watcherObj = (KeywordWatcher)Application.OpenForms["KeywordWatcher"];
                if (watcherObj != null)
                    watcherObj.getKeywords();
            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Save Frequency: " + Ex.Message + "-" + Ex.TargetSite;
            }    
        }
        #endregion




        private void FillKeywordsGrid()
        {
            try
            {
                // Removing all columns first means each reload starts from nothing. The checkbox
                // column is then added once, at index 0.
                grdKeywords.Columns.Clear();
                OleDbConnection myConn = new OleDbConnection(ConnectionString);
                string SQLQuery = "Select ID, Keyword from tblKeyword ";
                OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                DataSet myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);


                grdKeywords.DataSource = myDataSet.Tables[0];
                DataGridViewCheckBoxColumn checkbox = new DataGridViewCheckBoxColumn();
                checkbox.HeaderText = "Select";
                // Inserting at index 0 moves the bound ID and Keyword columns to indexes 1 and 2.
                // Edit and Delete depend on exactly this layout.
                grdKeywords.Columns.Insert(0, checkbox);
                grdKeywords.Columns[1].Visible = false;
                // Only the checkbox column can be edited. The keyword text changes only through
                // the editor group.
                grdKeywords.Columns[2].ReadOnly = true;
                grdKeywords.Columns[2].Width = 400;
            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Fill Keywords: " + Ex.Message + "-" + Ex.TargetSite;
            }
        }
    }
}
