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
                db.AddKeywords("1", "apples", "2", "pears");
                db.Execute("Insert into tblSearchAfter(ID, SearchAfter) values(1, ?)", "1 Hour");
                KeywordWatcher watcher = db.ShowWatcher();
                frmSpyEye spy = db.ShowSpy();

                DataGridView grid = SpyFixture.Field<DataGridView>(spy, "grdKeywords");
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
    }
}
