/*
 * Makes sure the database file exists and its schema version is current. The constructor calls
 * SQLiteDBCommon.CreateDB only when the file is missing. DBVersionCheck reads s_system.ver and
 * calls update_sample when the stored value is below now_db_version. It returns false only when
 * that update fails.
 */
using System.IO;
using System.Data;
using System.Data.SQLite;

namespace RoboSearchR
{
    class C_DbCheck
    {
        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        /// <summary>
        /// コンストラクタ
        /// 初回起動時(データファイルがない場合)は、新規に
        /// データファイルとテーブルを作成します。
        /// </summary>
        public C_DbCheck()
        {
            if(!File.Exists(sqlcommon.db_path)) sqlcommon.CreateDB();
            
        }
        
        /// <summary>
        /// DBのバージョンチェックメソッド。
        /// </summary>
		public bool DBVersionCheck()
        {
            int pre_version = 0;

            //現在のバージョンを調べます。
            string sql = "select ver from s_system";
            System.Data.DataTable dt = sqlcommon.ExecuteDataTable(sql, null);
            foreach (System.Data.DataRow row in dt.Rows)
            {
                // If s_system has several rows, the last one read wins. With no rows the value
                // stays 0, which triggers the update. A non-numeric value makes int.Parse throw,
                // and nothing here catches it.
                pre_version = int.Parse(row["ver"].ToString());
            }

            //最新バージョンに満たない場合（あるいはバージョンが未設定の場合）
            if (pre_version < sqlcommon.now_db_version)
            {
                if (!update_sample(pre_version)) return false;
            }

            return true;
        }

		private bool update_sample(int version)
        {
		    // This target does not depend on now_db_version. For example, a stored 0 with
		    // now_db_version 1 leads to ver being set to 2.
		    int now_version = 2;

			//最新バージョンであれば処理しない
			if(version >= now_version)
			{
				return true;
			}

            try
            {
				//最後に、バージョンを更新しする。
				using(SQLiteConnection cnn = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
				{		
					cnn.Open();
					
					using (SQLiteCommand cmd = new SQLiteCommand(cnn))
					{
						// The statement has no WHERE clause, so it sets ver on every row of
						// s_system.
						cmd.CommandText = "update s_system set ver = " + now_version.ToString();
						cmd.ExecuteNonQuery();
					}
					
				}
                return true;
			}
            catch
            {
                // The error is shown to the user, and false makes DBVersionCheck return false.
                System.Windows.Forms.MessageBox.Show("データファイル更新中にエラーが発生しました", "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

        }

    }
}
