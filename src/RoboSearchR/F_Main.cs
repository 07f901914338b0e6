/*
 * Searches Rakuten's item search API by keyword and optional genre, saves each search to SQLite
 * and shows the saved results in a grid. A search inserts one s_time row, then one s_result row
 * per returned item, all tagged with the same timestamp string. ShowResult reloads the grid by
 * that string, and the history dialog reuses it with the timestamp it returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace RoboSearchR
{
    public partial class F_Main : Form
    {
        //s_resultの商品名～URLに対応する、楽天商品検索APIの項目名
        private readonly string[] itemkeys = { "itemName", "catchcopy", "itemCaption", "reviewCount", "reviewAverage", "itemPrice", "shopName", "itemUrl" };

        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        public F_Main()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string keyword = txtKeyword.Text.Trim();
            // An empty genre becomes 0, which is both sent to the API and saved as the searched
            // genre.
            string genre = txtGenre.Text.Trim() == "" ? "0" : txtGenre.Text.Trim();
            if (keyword == "")
            {
                MessageBox.Show("キーワードを入力してください", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //楽天商品検索APIで1ページ目（最大30件）を取得
            string url = ConfigurationManager.AppSettings["RakutenApiUrl"]
                + "?applicationId=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["RakutenApplicationId"])
                + "&keyword=" + Uri.EscapeDataString(keyword)
                + "&genreId=" + Uri.EscapeDataString(genre)
                + "&hits=30&format=json";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            Dictionary<string, object> result;
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    // JavaScriptSerializer turns the JSON into nested dictionaries and lists,
                    // which is why the loop below casts Items to IEnumerable and each entry to
                    // IDictionary.
                    result = serializer.Deserialize<Dictionary<string, object>>(wc.DownloadString(url));
                }
            }
            catch (WebException ex)
            {
                string reason = ex.Message;
                //APIのエラー応答（error, error_description）があれば、その内容を表示
                try
                {
                    // ex.Response is null when no response arrived, and that error, like a body
                    // without error fields, is swallowed so the plain WebException message is
                    // shown.
                    using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        Dictionary<string, object> error = serializer.Deserialize<Dictionary<string, object>>(sr.ReadToEnd());
                        reason = error["error"] + " : " + error["error_description"];
                    }
                }
                catch
                {}
                MessageBox.Show("検索中にエラーが発生しました\n" + reason, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //検索日時、キーワード、ジャンルを保存
            string searchdate = SQLiteDBCommon.DateTimeConvert(DateTime.Now);
            List<SQLiteParameter> paramlist = new List<SQLiteParameter>();
            paramlist.Add(new SQLiteParameter("@日付", searchdate));
            paramlist.Add(new SQLiteParameter("@キーワード", keyword));
            paramlist.Add(new SQLiteParameter("@検索ジャンル", genre));
            // Item rows are written only after s_time accepts the search; if no row is affected,
            // nothing is saved.
            if (sqlcommon.ExecuteNonQuery("insert into s_time(日付,キーワード,検索ジャンル) values (@日付,@キーワード,@検索ジャンル)", paramlist) < 1)
            {
                MessageBox.Show("検索結果の保存中にエラーが発生しました", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //検索結果を順位付きで保存
            int rank = 0;
            // Each Items entry wraps its fields under Item; rank counts from 1 in API order, so
            // with hits=30 ranks run from 1 to at most 30.
            foreach (IDictionary<string, object> items in (IEnumerable)result["Items"])
            {
                IDictionary<string, object> item = (IDictionary<string, object>)items["Item"];
                rank++;
                paramlist = new List<SQLiteParameter>();
                paramlist.Add(new SQLiteParameter("@日付", searchdate));
                paramlist.Add(new SQLiteParameter("@順位", rank));
                foreach (string key in itemkeys)
                {
                    // Parameter names come from itemkeys, and every key must exist in item or the
                    // indexer throws.
                    paramlist.Add(new SQLiteParameter("@" + key, item[key]));
                }
                sqlcommon.ExecuteNonQuery("insert into s_result(日付,順位,商品名,キャッチコピー,商品説明文,レビュー数,レビュー平均,金額,ショップ名,URL) values (@日付,@順位,@itemName,@catchcopy,@itemCaption,@reviewCount,@reviewAverage,@itemPrice,@shopName,@itemUrl)", paramlist);
            }

            // The grid reloads from the database rather than from result, so it shows exactly what
            // was stored.
            ShowResult(searchdate);
        }

        /// <summary>
        /// 指定日時の検索結果を順位順に表示します。
        /// </summary>
        /// <param name="searchdate"></param>
        private void ShowResult(string searchdate)
        {
            List<SQLiteParameter> paramlist = new List<SQLiteParameter>();
            paramlist.Add(new SQLiteParameter("@日付", searchdate));
            dgvResult.DataSource = sqlcommon.ExecuteDataTable("select 順位,商品名,キャッチコピー,商品説明文,レビュー数,レビュー平均,金額,ショップ名,URL from s_result where 日付 = @日付 order by 順位", paramlist);
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            using (F_History fHistory = new F_History())
            {
                // historydate is read before the using block disposes the dialog, and only when it
                // closed with OK.
                if (fHistory.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    ShowResult(fHistory.historydate);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            using (F_Delete fDelete = new F_Delete())
            {
                fDelete.ShowDialog(this);
            }
        }

        private void btnCsv_Click(object sender, EventArgs e)
        {
            C_CsvOut.DGVToCSV(dgvResult);
        }
    }
}
