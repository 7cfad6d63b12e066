/*
 * Drives frmSpyEye through its buttons against a fresh database from SpyFixture. After each step
 * it checks the status label, the rows in tblKeyword or tblSearchAfter, and the lists shown in the
 * grid and in an open KeywordWatcher. The watcher is shown before the spy window so that
 * frmSpyEye's reloads after each save reach it. The checkboxes in the grid's first column are the
 * selection that Edit and Delete act on.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Yahoo_Answers.Tests
{
    public class SpyEyeTests
    {
        [Fact]
        public void StartListsTheSavedKeywordsAndInterval()
        {
            using (SpyFixture db = new SpyFixture())
            {
                // Arguments alternate ID and keyword.
                db.AddKeywords("1", "apples", "2", "pears");
                db.Execute("Insert into tblSearchAfter(ID, SearchAfter) values(1, ?)", "1 Hour");
                // Each form reads the database in its Load handler, which runs during Show.
                KeywordWatcher watcher = db.ShowWatcher();
                frmSpyEye spy = db.ShowSpy();

                DataGridView grid = SpyFixture.Field<DataGridView>(spy, "grdKeywords");
                // Column 0 is the checkbox used for selection, column 1 the hidden ID and column 2
                // the keyword; GridRows reads columns 1 and 2.
                Assert.Equal(3, grid.Columns.Count);
                Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns[0]);
                Assert.False(grid.Columns[1].Visible);
                Assert.Equal("Keyword", grid.Columns[2].DataPropertyName);
                Assert.Equal(new[] { "1|apples", "2|pears" }, SpyFixture.GridRows(spy));
                Assert.Equal("1 Hour", SpyFixture.Field<ComboBox>(spy, "cmbSearchAfter").Text);
                Assert.Equal(new[] { "apples", "pears" }, SpyFixture.Watched(watcher));
                Assert.Equal("1 Hour", SpyFixture.Field<Label>(watcher, "lblSearchAfterValue").Text);
            }
        }

        /// <summary>
        /// Returns the text of frmSpyEye's status label, where each action reports its outcome.
        /// </summary>
        static string Status(frmSpyEye spy)
        {
            return SpyFixture.Field<Label>(spy, "lblStatusMessage").Text;
        }

        /// <summary>
        /// Sets column 0 of every row to whether that row's index is listed, so each call replaces
        /// the whole selection, and a call with no indexes clears it.
        /// </summary>
        static void Check(frmSpyEye spy, params int[] rows)
        {
            DataGridView grid = SpyFixture.Field<DataGridView>(spy, "grdKeywords");
            foreach (DataGridViewRow row in grid.Rows)
                row.Cells[0].Value = System.Array.IndexOf(rows, row.Index) >= 0;
        }

        [Fact]
        public void AddSavesWithTheNextIdUpToTwentyKeywords()
        {
            using (SpyFixture db = new SpyFixture())
            {
                // IDs 3 and 7 are not consecutive, so the new keyword gets 8, one past the highest
                // ID, and not 3, one past the row count.
                db.AddKeywords("3", "apples", "7", "pears");
                KeywordWatcher watcher = db.ShowWatcher();
                frmSpyEye spy = db.ShowSpy();
                SpyFixture.Click(spy, "btnAdd");
                SpyFixture.Field<TextBox>(spy, "txtKeyword").Text = "plums";
                SpyFixture.Click(spy, "btnSaveKeyword");

                Assert.Equal("Keyword saved.", Status(spy));
                Assert.Equal(new[] { "3|apples", "7|pears", "8|plums" }, db.Rows("Select ID, Keyword from tblKeyword order by ID"));
                Assert.Equal(new[] { "3|apples", "7|pears", "8|plums" }, SpyFixture.GridRows(spy));
                // The watcher now lists plums without being touched, which shows that saving
                // refreshed it.
                Assert.Equal(new[] { "apples", "pears", "plums" }, SpyFixture.Watched(watcher));
            }
            using (SpyFixture db = new SpyFixture())
            {
                // Twenty rows is the limit, so Add is refused before any text is entered and the
                // edit group stays disabled.
                for (int id = 1; id <= 20; id++)
                    db.AddKeywords(id.ToString(), "keyword " + id);
                frmSpyEye spy = db.ShowSpy();
                SpyFixture.Click(spy, "btnAdd");

                Assert.Equal("You can Spy on a maximum of 20 keywords!", Status(spy));
                Assert.False(SpyFixture.Field<GroupBox>(spy, "grpKeyword").Enabled);
            }
        }

        [Fact]
        public void EditUpdatesTheOneCheckedKeyword()
        {
            using (SpyFixture db = new SpyFixture())
            {
                db.AddKeywords("1", "apples", "2", "pears", "3", "plums");
                KeywordWatcher watcher = db.ShowWatcher();
                frmSpyEye spy = db.ShowSpy();
                // No row is checked yet.
                SpyFixture.Click(spy, "btnEdit");
                Assert.Equal("Please select a keyword to edit!", Status(spy));
                // Two rows are checked, and Edit needs exactly one.
                Check(spy, 0, 1);
                SpyFixture.Click(spy, "btnEdit");
                Assert.Equal("Please select 1 keyword to edit!", Status(spy));
                Assert.False(SpyFixture.Field<GroupBox>(spy, "grpKeyword").Enabled);

                // Only the row at index 1, ID 2, is checked, so its text loads into txtKeyword and
                // the save updates that ID.
                Check(spy, 1);
                SpyFixture.Click(spy, "btnEdit");
                Assert.Equal("pears", SpyFixture.Field<TextBox>(spy, "txtKeyword").Text);
                SpyFixture.Field<TextBox>(spy, "txtKeyword").Text = "quinces";
                SpyFixture.Click(spy, "btnSaveKeyword");
                Assert.Equal("Keyword updated.", Status(spy));
                Assert.Equal(new[] { "1|apples", "2|quinces", "3|plums" }, db.Rows("Select ID, Keyword from tblKeyword order by ID"));
                Assert.Equal(new[] { "apples", "quinces", "plums" }, SpyFixture.Watched(watcher));

                // Edit of A, Delete of B, then Update: the update still goes to A.
                Check(spy, 0);
                SpyFixture.Click(spy, "btnEdit");
                // Row 2 is plums with ID 3, the row that gets deleted; the expected table shows ID
                // 1 renamed and ID 3 gone.
                Check(spy, 2);
                // Queued before the click because the confirmation box blocks until it is
                // answered.
                db.Answer("Yes");
                SpyFixture.Click(spy, "btnDelete");
                SpyFixture.Field<TextBox>(spy, "txtKeyword").Text = "apricots";
                SpyFixture.Click(spy, "btnSaveKeyword");
                Assert.Equal(new[] { "1|apricots", "2|quinces" }, db.Rows("Select ID, Keyword from tblKeyword order by ID"));
            }
        }

        [Fact]
        public void DeleteRemovesTheCheckedKeywordsAfterYes()
        {
            using (SpyFixture db = new SpyFixture())
            {
                db.AddKeywords("1", "apples", "2", "pears", "3", "plums");
                db.ShowWatcher();
                frmSpyEye spy = db.ShowSpy();
                SpyFixture.Click(spy, "btnDelete");
                Assert.Equal("Please select a keyword to delete!", Status(spy));

                // Rows 0 and 2 are apples and plums, and the confirmation text counts both.
                Check(spy, 0, 2);
                db.Answer("Yes");
                SpyFixture.Click(spy, "btnDelete");
                // Only one box appears, so a deletion answered Yes shows no further message.
                Assert.Equal(new[] { "Do you want to delete: 2 keyword(s)?" }, db.Messages);
                Assert.Equal(new[] { "2|pears" }, db.Rows("Select ID, Keyword from tblKeyword"));
                Assert.Equal(new[] { "2|pears" }, SpyFixture.GridRows(spy));
            }
        }

        [Fact]
        public void SaveIntervalInsertsOnceThenUpdates()
        {
            using (SpyFixture db = new SpyFixture())
            {
                KeywordWatcher watcher = db.ShowWatcher();
                frmSpyEye spy = db.ShowSpy();
                ComboBox interval = SpyFixture.Field<ComboBox>(spy, "cmbSearchAfter");
                // The first save finds tblSearchAfter empty and inserts ID 1; the second updates
                // that row, so one row remains, holding the text at index 4.
                interval.SelectedIndex = 2;
                SpyFixture.Click(spy, "btnSaveTimePeriod");
                interval.SelectedIndex = 4;
                SpyFixture.Click(spy, "btnSaveTimePeriod");

                // A single row shows that no second insert happened; "1 Hour" is the text at index
                // 4.
                Assert.Equal(new[] { "1|1 Hour" }, db.Rows("Select ID, SearchAfter from tblSearchAfter"));
                Assert.Equal("1 Hour", SpyFixture.Field<Label>(watcher, "lblSearchAfterValue").Text);

                // With the watcher closed there is no form left to refresh, yet the save must
                // still succeed and report in green.
                watcher.Close();
                interval.SelectedIndex = 0;
                SpyFixture.Click(spy, "btnSaveTimePeriod");
                Assert.Equal("Information updated!", Status(spy));
                Assert.Equal(Color.Green, SpyFixture.Field<Label>(spy, "lblStatusMessage").ForeColor);
                // Index 0 is "5 Minutes", which is still written to the one row with ID 1.
                Assert.Equal(new[] { "1|5 Minutes" }, db.Rows("Select ID, SearchAfter from tblSearchAfter"));
            }
        }
    }
}
