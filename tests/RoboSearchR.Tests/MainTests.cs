/*
 * Drives F_Main the way a user would and checks both the grid and the SQLite tables afterwards.
 * Each test gets a fresh configuration home, runs the database check before opening F_Main, and
 * shares the collection's stub server, which serves the search results asserted here. Modal
 * dialogs and message boxes are answered by a ModalDriver, which must exist before the click that
 * opens them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RoboSearchR.Tests
{
    /// <summary>
    /// F_Main から各処理を行う試験（ライセンス確認の後に Program が行う C_DbCheck と F_Main の起動を再現）。
    /// </summary>
    [Collection("stub")]
    public class MainTests : IDisposable
    {
        private readonly SQLiteDBCommon sqlcommon;
        private readonly F_Main fMain;
        private readonly AppFixture app;

        public MainTests(AppFixture app)
        {
            this.app = app;
            // The home has to change before DBVersionCheck and SQLiteDBCommon run, so that both
            // use the new database location.
            app.NewHome();
            new C_DbCheck().DBVersionCheck();
            sqlcommon = new SQLiteDBCommon();
            fMain = new F_Main();
            fMain.Show();
        }

        public void Dispose()
        {
            fMain.Dispose();
        }

        private void Search(string keyword, string genre)
        {
            ModalDriver.Find<TextBox>(fMain, "txtKeyword").Text = keyword;
            ModalDriver.Find<TextBox>(fMain, "txtGenre").Text = genre;
            ModalDriver.Find<Button>(fMain, "btnSearch").PerformClick();
        }

        private List<string> Column(string column)
        {
            // Reads one named column of every grid row as text, in display order.
            return ModalDriver.Find<DataGridView>(fMain, "dgvResult").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();
        }

        private List<string> Query(string sql)
        {
            // Joins each row's values with "|" so a whole row can be compared as one string.
            return sqlcommon.ExecuteDataTable(sql, null).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToList();
        }

        /// <summary>
        /// Adds one saved search: an s_time row with a fixed keyword and genre, plus one s_result
        /// row per name, where name n gets rank n.
        /// </summary>
        private void Seed(string date, params string[] names)
        {
            sqlcommon.ExecuteNonQuery("insert into s_time values (@日付, 'k', '0')", new List<SQLiteParameter> { new SQLiteParameter("@日付", date) });
            // Rows are inserted from the last name to the first, so insertion order runs opposite
            // to rank order. For names A1, A2 this inserts rank 2 (A2) and then rank 1 (A1).
            for (int i = names.Length; i > 0; i--)
            {
                sqlcommon.ExecuteNonQuery("insert into s_result(日付,順位,商品名) values (@日付, @順位, @商品名)", new List<SQLiteParameter> {
                    new SQLiteParameter("@日付", date), new SQLiteParameter("@順位", i), new SQLiteParameter("@商品名", names[i - 1]) });
            }
        }

        [Fact]
        public void SearchSavesRankedResultsAndShowsThem()
        {
            Search("はちみつ", "100227");

            // Single fails unless the search saved exactly one s_time row.
            string date = Query("select 日付 from s_time").Single();
            Assert.Equal(new[] { date + "|はちみつ|100227" }, Query("select * from s_time"));
            // Ordered by ID, the ranks must come out 1, 2, 3 in the stub's result order. Missing
            // review data is stored as 0 and 0.
            Assert.Equal(new[] {
                "1|国産 はちみつ 500g|120|4.5|1980|https://item.example/honey/1",
                "2|アカシア はちみつ 1kg|45|4.25|3200|https://item.example/honey/2",
                "3|マヌカハニー 250g|0|0|4500|https://item.example/honey/3" },
                Query("select 順位,商品名,レビュー数,レビュー平均,金額,URL from s_result where 日付 = '" + date + "' order by ID"));
            Assert.Equal(new[] { "国産 はちみつ 500g", "アカシア はちみつ 1kg", "マヌカハニー 250g" }, Column("商品名"));
        }

        [Fact]
        public void SearchRefusalsSaveNothing()
        {
            using (ModalDriver driver = new ModalDriver())
            {
                // A keyword of a single space is refused just like an empty one.
                Search(" ", "0");
                //APIに接続できない場合
                app.Stop();
                // The finally block brings the stub back even if the search throws, so later tests
                // in the collection still have a server.
                try
                {
                    Search("はちみつ", "0");
                }
                finally
                {
                    app.Start();
                }

                Assert.Equal("キーワードを入力してください", driver.Messages[0]);
                Assert.StartsWith("検索中にエラーが発生しました", driver.Messages[1]);
                // The count shows that no message box appeared beyond the two refusals.
                Assert.Equal(2, driver.Messages.Count);
            }
            // Checked after the driver is disposed: neither refused search left any row.
            Assert.Empty(Query("select * from s_time"));
            Assert.Empty(Query("select * from s_result"));
        }

        [Fact]
        public void HistoryShowsChosenSearch()
        {
            Seed("2026-01-01 10:00:00", "A1", "A2");
            Seed("2026-02-01 10:00:00", "B1");

            ModalDriver driver = new ModalDriver().Step<F_History>(f =>
            {
                ListView lv = ModalDriver.Find<ListView>(f, "lvItems");
                lv.Items.Cast<ListViewItem>().Single(i => i.Text == "2026-01-01 10:00:00").Selected = true;
                // Raises the list's double click by calling the protected OnMouseDoubleClick
                // through reflection. The chosen search has two rows and the other has one, so the
                // grid contents show which search was loaded.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
            });
            using (driver)
            {
                // PerformClick returns only after the history dialog has closed. The driver stays
                // alive until then because the using block wraps the click.
                ModalDriver.Find<Button>(fMain, "btnHistory").PerformClick();
            }

            Assert.Equal(new[] { "A1", "A2" }, Column("商品名"));
        }

        [Fact]
        public void DeleteRemovesSearchesBeforeDateAndSelected()
        {
            Seed("2026-01-01 10:00:00", "A1", "A2");
            Seed("2026-02-01 10:00:00", "B1");
            Seed("2026-03-01 10:00:00", "C1");
            Seed("2026-04-01 10:00:00", "D1");

            ModalDriver driver = new ModalDriver()
                .Step<F_Delete>(f =>
                {
                    // The picker date falls between the first and second seeded searches, so the
                    // delete-before-date button should remove only the first.
                    ModalDriver.Find<DateTimePicker>(f, "dtPick").Value = new DateTime(2026, 1, 15);
                    ModalDriver.Find<Button>(f, "btnDeleteDP").PerformClick();
                })
                .Step<F_Delete>(f =>
                {
                    //複数選択しての削除
                    foreach (ListViewItem item in ModalDriver.Find<ListView>(f, "lvItems").Items.Cast<ListViewItem>().Where(i => i.Text == "2026-03-01 10:00:00" || i.Text == "2026-04-01 10:00:00"))
                    {
                        item.Selected = true;
                    }
                    // The two later searches are selected together, so one click deletes both.
                    ModalDriver.Find<Button>(f, "btnDeleteLV").PerformClick();
                })
                .Step<F_Delete>(f => f.Close());
            using (driver)
            {
                ModalDriver.Find<Button>(fMain, "btnDelete").PerformClick();
                // Two message boxes appear during the whole delete session, and the driver answers
                // each one Yes.
                Assert.Equal(2, driver.Messages.Count);
            }

            // Of four seeded searches only the second is left, in both s_time and s_result.
            Assert.Equal(new[] { "2026-02-01 10:00:00" }, Query("select 日付 from s_time"));
            Assert.Equal(new[] { "2026-02-01 10:00:00|B1" }, Query("select 日付,商品名 from s_result"));
        }

        [Fact]
        public void CsvExportWritesGridInShiftJis()
        {
            Search("アカシア", "0");
            // The file sits next to the per-test config folder inside the fixture's temporary
            // root, so it is deleted along with that root.
            string path = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") + ".csv";

            using (ModalDriver driver = new ModalDriver { SavePath = path })
            {
                ModalDriver.Find<Button>(fMain, "btnCsv").PerformClick();
                Assert.Equal(new[] { "CSVファイルに出力しました" }, driver.Messages);
            }

            // Every field is quoted and inner quotes are doubled. A comma inside a field stays
            // inside its quotes, and the file is read back as Shift-JIS.
            Assert.Equal(new[] {
                "\"順位\",\"商品名\",\"キャッチコピー\",\"商品説明文\",\"レビュー数\",\"レビュー平均\",\"金額\",\"ショップ名\",\"URL\"",
                "\"1\",\"アカシア はちみつ 1kg\",\"\"\"大容量\"\" アカシア蜜\",\"クセのない味, 料理にも。\",\"45\",\"4.25\",\"3200\",\"はちみつ専門店\",\"https://item.example/honey/2\"" },
                File.ReadAllLines(path, Encoding.GetEncoding("SHIFT-JIS")));
        }
    }
}
