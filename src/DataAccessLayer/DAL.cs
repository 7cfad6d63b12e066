/*
 * Runs SQL text against a Jet database and returns either a filled DataSet or the number of
 * affected rows. Each overload pair either uses Database.mdb next to the executable or takes a
 * caller-supplied connection string. Every call opens its own connection. Failures are never
 * thrown: they show a message box and return null or -1, which callers must check.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DataAccessLayer
{
    public class DAL
    {
        #region VARIABLES

        String DefaultConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Database.mdb";
         
        #endregion

        #region DATA METHODS

        /// <summary>
        /// Fill opens and closes the connection itself, so no explicit Open is needed. Returns null
        /// after showing the error.
        /// </summary>
        public DataSet getDataSet(String SQLQuery)
        {
            try
            {
                OleDbConnection myConn = new OleDbConnection(DefaultConnectionString);
                OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                DataSet myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);
                return myDataSet;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("getDataSet Error:- " + Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Behaves like the overload above, but against whatever database the given connection
        /// string names.
        /// </summary>
        public DataSet getDataSet(String SQLQuery, String DefinedConnectionString)
        {
            try
            {
                OleDbConnection myConn = new OleDbConnection(DefinedConnectionString);
                OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                DataSet myDataSet = new DataSet();
                myAdapter.Fill(myDataSet);
                return myDataSet;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("getDataSet Error:- " + Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the number of rows affected, or -1 after showing the error. A statement that
        /// really affects no rows returns 0, which tells it apart from a failure.
        /// </summary>
        public int ExecuteNonQuery(String SQLQuery)
        {
            try
            {
                using (OleDbConnection myConn = new OleDbConnection(DefaultConnectionString))
                {
                    OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                    myConn.Open();
                    int result = myCommand.ExecuteNonQuery();
                    myConn.Close();
                    return result;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("ExecuteNonQuery Error:- " + Ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Behaves like the default-database version, but uses the caller's connection string.
        /// </summary>
        public int ExecuteNonQuery(String SQLQuery, String DefinedConnectionString)
        {
            try
            {
                using (OleDbConnection myConn = new OleDbConnection(DefinedConnectionString))
                {
                    OleDbCommand myCommand = new OleDbCommand(SQLQuery, myConn);
                    myConn.Open();
                    int result = myCommand.ExecuteNonQuery();
                    myConn.Close();
                    return result;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("ExecuteNonQuery Error:- " + Ex.Message);
                return -1;
            }
        }

        #endregion
    }
}
