/*
 * Startup tests and the xUnit collection that shares one AppFixture, with its stub server, among
 * every test class marked "stub". They cover database creation on an empty home and the licence
 * key dialog answering a blank key and a typed key.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RoboSearchR.Tests
{
    /// <summary>
    /// xUnit creates AppFixture once for this collection and disposes it after the collection's
    /// last test.
    /// </summary>
    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<AppFixture> { }

    [Collection("stub")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void DbCheckCreatesDatabaseOnFreshHome()
        {
            app.NewHome();
            SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
            Assert.False(File.Exists(sqlcommon.db_path));

            // Creating C_DbCheck is by itself enough to create the database file, as the assertion
            // right after shows.
            C_DbCheck cDbCheck = new C_DbCheck();

            Assert.True(File.Exists(sqlcommon.db_path));
            DataTable tables = sqlcommon.ExecuteDataTable("select name from sqlite_master where type = 'table' order by name", null);
            // The three table names come back in alphabetical order because of the query's order
            // by.
            Assert.Equal(new[] { "s_result", "s_system", "s_time" }, new[] { tables.Rows[0][0], tables.Rows[1][0], tables.Rows[2][0] });
            Assert.Equal("1", sqlcommon.ExecuteDataTable("select ver from s_system", null).Rows[0][0].ToString());
            Assert.True(cDbCheck.DBVersionCheck());
        }

        [Fact]
        public void KeyCtrlAsksForKeyThenRefusesTypedKey()
        {
            ModalDriver driver = new ModalDriver()
                .Step<F_KeyCtrl>(f => ModalDriver.Find<Button>(f, "btnOK").PerformClick())
                .Step<F_KeyCtrl>(f =>
                {
                    ModalDriver.Find<TextBox>(f, "txtKey").Text = "ABCD-1234-EFGH";
                    ModalDriver.Find<Button>(f, "btnOK").PerformClick();
                })
                .Step<F_KeyCtrl>(f => ModalDriver.Find<Button>(f, "btnCancel").PerformClick());
            // No ShowDialog follows the constructor, so all three steps and both messages have to
            // happen while new F_KeyCtrl(0) runs.
            using (driver)
            using (F_KeyCtrl fKeyCtrl = new F_KeyCtrl(0))
            {
                // The third step pressed Cancel, so the dialog must not end with OK.
                Assert.NotEqual(DialogResult.OK, fKeyCtrl.DialogResult);
                Assert.Equal(new[] { "ライセンスキーを入力してください", "ライセンスキーが認証されませんでした" }, driver.Messages);
            }
        }
    }
}
