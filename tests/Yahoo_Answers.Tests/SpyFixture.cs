/*
 * Gives each test its own dbSpyEye.mdb in a new temp folder, built by running the dbSpyEye.sql
 * found beside the test binaries. Setup and checks go straight to SQLite, while the forms reach
 * the same file through their ConnectionString and the OleDb layer. Controls are read and clicked
 * through their private fields, and message boxes are answered by a polling timer. The assembly
 * attribute runs tests one at a time, since they share the Windows Forms message loop and static
 * fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Yahoo_Answers.Tests
{
    /// <summary>
    /// A temporary dbSpyEye.mdb made from the shipped script, and the forms shown on it.
    /// </summary>
    public class SpyFixture : IDisposable
    {
        /// <summary>
        /// A GUID name keeps each fixture's folder apart from every other.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly string ConnectionString;
        public readonly List<string> Messages = new List<string>();
        readonly List<Form> forms = new List<Form>();

        public SpyFixture()
        {
            Directory.CreateDirectory(Folder);
            // Written with a backslash like the app's own string; the OleDb layer turns it into
            // the platform's separator.
            ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Folder + "\\dbSpyEye.mdb";
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbSpyEye.sql");
            // This first Execute opens the file through SQLite, which creates it, and then runs
            // the whole script.
            Execute(File.ReadAllText(script));
        }

        public int Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Folder, "dbSpyEye.mdb")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                // Values bind to the ? placeholders by position.
                foreach (object value in values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        public List<string> Rows(string sql)
        {
            List<string> rows = new List<string>();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Folder, "dbSpyEye.mdb")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i].ToString())));
            }
            return rows;
        }

        public void AddKeywords(params string[] idsAndKeywords)
        {
            // Arguments come in pairs, ID then keyword, and each ID is parsed to an integer before
            // the insert.
            for (int i = 0; i < idsAndKeywords.Length; i += 2)
                Execute("Insert into tblKeyword(ID, Keyword) values(?, ?)", int.Parse(idsAndKeywords[i]), idsAndKeywords[i + 1]);
        }

        public KeywordWatcher ShowWatcher()
        {
            KeywordWatcher watcher = new KeywordWatcher();
            // Set before Show because Load reads the database; otherwise the form would read
            // dbSpyEye.mdb in the startup folder.
            watcher.ConnectionString = ConnectionString;
            return Show(watcher);
        }

        public frmSpyEye ShowSpy()
        {
            frmSpyEye spy = new frmSpyEye();
            spy.ConnectionString = ConnectionString;
            return Show(spy);
        }

        T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            // Lets Load and any queued messages run before the caller inspects the form.
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null, and
            // this line then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Click(object form, string button)
        {
            Field<Button>(form, button).PerformClick();
            // Processes the messages the click raised before the test checks the results.
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the next message box with the button whose text holds answer, and keeps its
        /// text in Messages.
        /// </summary>
        public void Answer(string answer)
        {
            // Call this before the click that opens the box: the box blocks, and this timer keeps
            // ticking every 100 ms inside its message loop until it finds the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                // Stopped before answering so that one call handles exactly one box.
                timer.Stop();
                timer.Dispose();
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                // Throws if no button's text contains the answer.
                box.Controls.OfType<Button>().First(b => b.Text.Contains(answer)).PerformClick();
            };
            timer.Start();
        }

        public static List<string> GridRows(frmSpyEye spy)
        {
            // Cell 1 is the hidden ID and cell 2 the keyword, joined as ID|keyword.
            return Field<DataGridView>(spy, "grdKeywords").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value).ToList();
        }

        public static List<string> Watched(KeywordWatcher watcher)
        {
            return Field<ListBox>(watcher, "lstKeywords").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
            // Runs the messages pending from the disposals before the folder and its database file
            // are removed.
            Application.DoEvents();
            Directory.Delete(Folder, true);
        }
    }
}
