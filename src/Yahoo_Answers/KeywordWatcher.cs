/*
 * Shows the keywords that are being spied on and the check interval, as frmSpyEye saved them in
 * dbSpyEye.mdb. frmSpyEye finds this form by its name, "KeywordWatcher", and calls getKeywords
 * after every save so that the lists here stay current. A failed read shows in red on
 * lblStatusMessage instead of throwing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Yahoo_Answers
{
    public partial class KeywordWatcher : Form
    {
        #region VARIABLES

        /// <summary>
        /// Points at dbSpyEye.mdb in the application's startup folder, the same database that
        /// frmSpyEye writes.
        /// </summary>
        public string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\dbSpyEye.mdb";

        #endregion

        #region FORM EVENTS

        public KeywordWatcher()
        {
            InitializeComponent();
        }

        private void KeywordWatcher_Load(object sender, EventArgs e)
        {
            getKeywords();
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Reloads the watched keywords from tblKeyword and the interval from the first row of
        /// tblSearchAfter.
        /// </summary>
        public void getKeywords()
        {
            try
            {
                lblStatusMessage.Text = string.Empty;
                lstKeywords.Items.Clear();
                OleDbConnection myConn = new OleDbConnection(ConnectionString);
                OleDbCommand myCommand = new OleDbCommand("Select ID, Keyword from tblKeyword", myConn);
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                DataSet myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);
                foreach (DataRow dr in myDataSet.Tables[0].Rows)
                {
                    lstKeywords.Items.Add(dr["Keyword"].ToString());
                }

                myCommand = new OleDbCommand("Select * from tblSearchAfter", myConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    lblSearchAfterValue.Text = myDataSet.Tables[0].Rows[0]["SearchAfter"].ToString();
                }
                else
                {
                    lblSearchAfterValue.Text = "---";
                }
            }
            catch (Exception Ex)
            {
                lblStatusMessage.ForeColor = Color.Red;
                lblStatusMessage.Text = "Keywords: " + Ex.Message + "-" + Ex.TargetSite;
            }
        }

        #endregion
    }
}
