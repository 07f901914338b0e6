/*
 * Wraps all access to one SQLite file under the user's application-data folder. The constructor
 * fixes the file path and connection string once, and each method opens its own connection from
 * that string. CreateDB builds the s_result, s_time and s_system tables with their indexes and
 * stores now_db_version in s_system. The Execute methods run caller-supplied SQL with optional
 * parameters: ExecuteNonQuery runs the statement in its own transaction and returns -1 on any
 * exception, and ExecuteReader returns null on failure. ExecuteDataTable, Vacuum and GetSchema do
 * not catch exceptions, so errors reach the caller.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace RoboSearchR
{
    /// <summary>
    /// データベース関連共通処理クラス。
    /// </summary>
    class SQLiteDBCommon
    {
        /// <summary>
        /// File name that the constructor appends to the application-data folder path.
        /// </summary>
        public const string DB_FILE = "searchdata.db";
        public string db_path = "";
	    /// <summary>
	    /// Schema version written into s_system when the file is created; C_DbCheck compares the
	    /// stored value against it.
	    /// </summary>
	    public readonly int now_db_version = 1;
	    private string connectionstring = "";

        public SQLiteDBCommon()
        {
            // The path is joined with literal backslashes, so it is a Windows-style path; CreateDB
            // creates its folder part when that folder is missing.
            db_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) 
                + "\\ExampleVendor\\RoboSearchR\\" + DB_FILE;
            connectionstring = "Data Source=" + db_path;
        }

        /// <summary>
        /// データベース、テーブルがない場合の新規ファイル作成およびテーブル作成を行います。
        /// </summary>
        public void CreateDB()
        {
	    	try
	    	{
	     		// The folder must exist before the connection opens, because SQLite cannot create
	     		// a file inside a directory that does not exist.
	     		if(Directory.Exists(Path.GetDirectoryName(db_path)) == false)
		     	{
		     		Directory.CreateDirectory(Path.GetDirectoryName(db_path));
		     	}

	    		using(SQLiteConnection cnn = new SQLiteConnection(connectionstring))
	    		{
	    			cnn.Open();
	    			
	    			using (SQLiteCommand cmd = new SQLiteCommand(cnn))
	    			{
	    				// The statements run one after another without a transaction. If any step
	    				// throws, for example because s_result already exists, the empty catch
	    				// ends the method, later steps are skipped and earlier ones stay in place.
	    				cmd.CommandText = "CREATE TABLE s_result(ID integer primary key autoincrement,日付 text,順位 integer,商品名 text,キャッチコピー text,商品説明文 text,レビュー数 integer,レビュー平均 real,金額 integer,ショップ名 text,URL text)";
	    				cmd.ExecuteNonQuery();
	    				
	    				cmd.CommandText = "CREATE INDEX itemidx ON s_result(商品名)";
	    				cmd.ExecuteNonQuery();
	    		
	    				cmd.CommandText = "CREATE INDEX dateidx ON s_result(日付)";
	    				cmd.ExecuteNonQuery();
	    		
	    				cmd.CommandText = "CREATE INDEX urlidx ON s_result(URL)";
	    				cmd.ExecuteNonQuery();

	    				cmd.CommandText = "CREATE TABLE s_time(日付 text primary key,キーワード text,検索ジャンル text)";
	    				cmd.ExecuteNonQuery();
	    				
	    				cmd.CommandText = "CREATE INDEX dateidx2 ON s_time(日付)";
	    				cmd.ExecuteNonQuery();

	    				cmd.CommandText = "CREATE TABLE s_system(ver integer)";
	    				cmd.ExecuteNonQuery();

	    				// The integer is joined straight into the SQL; with now_db_version at 1,
	    				// s_system holds a single row with ver 1.
	    				cmd.CommandText = "INSERT INTO s_system VALUES (" + now_db_version.ToString() + ")";
	    				cmd.ExecuteNonQuery();

	    			}
	    		}

	    	}
	    	catch
	    	{}
        }

        /// <summary>
        /// ExecuteNonQueryを実行。戻値は作用した行の数です。失敗した場合は-1となります。
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql, List<SQLiteParameter> paramlist)
        {
            try 
            {
                int aff = 0;

                using(SQLiteConnection cnn = new SQLiteConnection(connectionstring))
                {
                    cnn.Open();
                    // Commit is reached only if the statement succeeds. When an exception occurs,
                    // the transaction is disposed uncommitted and rolled back, and the catch
                    // returns -1.
                    using(DbTransaction trn = cnn.BeginTransaction())
                    {
                        using(SQLiteCommand cmd = new SQLiteCommand(cnn))
                        {
                            cmd.CommandText = sql;
                            if (paramlist != null)
                            {
                                foreach (SQLiteParameter param in paramlist)
                                {
                                    cmd.Parameters.Add(param);
                                }
                            }
                            // The number of rows the statement changed; for example, an UPDATE
                            // that matches 3 rows gives 3.
                            aff = cmd.ExecuteNonQuery();
                        }
                        trn.Commit();
                    }

                 }
                return aff;
            }
            catch 
            {
                return -1;
            }

        }

        /// <summary>
        /// 検索を行い、SQLiteDataReaderを返します。失敗した場合はnullを返します。
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public SQLiteDataReader ExecuteReader(string sql, List<SQLiteParameter> paramlist)
        {
            try
            {
                // The connection and command are not in using blocks because the reader must
                // outlive this method. CloseConnection closes the connection when the caller
                // closes the reader, so the caller must close or dispose it.
                SQLiteConnection cnn = new SQLiteConnection(connectionstring);
                SQLiteCommand cmd = new SQLiteCommand(sql, cnn);
                if (paramlist != null)
                {
                    foreach (SQLiteParameter param in paramlist)
                    {
                        cmd.Parameters.Add(param);
                    }
                }
                cnn.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                
            }
            catch
            {
                // Returned for any failure, including a failure to open the file or a bad SQL
                // statement.
                return null;
            }


        }

        /// <summary>
        /// 検索を行い、DataTableを返します。
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql, List<SQLiteParameter> paramlist)
        {
            DataTable rtn = new DataTable();

            // The connection is never opened here; SQLiteDataAdapter.Fill opens it and closes it
            // again by itself.
            using(SQLiteConnection cnn = new SQLiteConnection(connectionstring))
            {
                using(SQLiteCommand cmd = new SQLiteCommand(sql, cnn))
                {
                    if (paramlist != null)
                    {
                        foreach (SQLiteParameter param in paramlist)
                        {
                            cmd.Parameters.Add(param);
                        }
                    }
                    SQLiteDataAdapter adap = new SQLiteDataAdapter(cmd);
                    adap.Fill(rtn);
                }

            }           
            return rtn;

        }

        /// <summary>
        /// Vacuumを行います。
        /// </summary>
        public void Vacuum()
        {
            using(SQLiteConnection cnn = new SQLiteConnection(connectionstring))
            {
                cnn.Open();

                using(SQLiteCommand cmd = new SQLiteCommand(cnn))
                {
                    // VACUUM rebuilds the file to reclaim free space. It cannot run inside a
                    // transaction, so it uses a plain connection.
                    cmd.CommandText = "vacuum";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// テーブル一覧を返します。
        /// </summary>
        /// <returns></returns>
        public DataTable GetSchema()
        {
            DataTable rtn = new DataTable();

            using(SQLiteConnection cnn = new SQLiteConnection(connectionstring))
            {
                cnn.Open();
                // The "TABLES" schema collection has one row for each table in the database.
                rtn = cnn.GetSchema("TABLES");
                cnn.Close();
            }

            return rtn;
        }

        /// <summary>
        /// SQLite用の日時文字列を返します。
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>SQLite用の日時文字列。</returns>
        public static string DateTimeConvert(DateTime dt)
        {
            // The fixed-width, 24-hour, zero-padded form lets strings of this kind sort in time
            // order as plain text.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }

    }
}
