/*
 * A form for trimming the SQLite search database, either by deleting every s_result and s_time row
 * dated before a picked day or by deleting the rows for the dates selected in the history list.
 * The constructor fills the list from s_time and shows the total record count and file size. Each
 * delete path disables the controls, runs both DELETE statements in one transaction on its own
 * connection, calls Vacuum, and then reloads the list and the size display before re-enabling the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace RoboSearchR
{
    public partial class F_Delete : Form
    {
        /// <summary>
        /// File size in bytes at or above which the status label turns red: 104857600 is 100 × 1024
        /// × 1024, i.e. 100 MB.
        /// </summary>
        public int warn_filesize = 104857600;
        /// <summary>
        /// Result row count above which the status label turns red; the check is a strict
        /// greater-than, unlike the size check.
        /// </summary>
        public int warn_record = 200000;

        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        /// <summary>
        /// Last s_time query result, replaced on every SetLVItems call.
        /// </summary>
        private DataTable dt_time = new DataTable();

        public F_Delete()
        {
            InitializeComponent();

            SetLVItems();
            ShowDBCondition();
        }

        /// <summary>
        /// Shows "count件/sizeB" for the database file and s_result, colouring it red when either
        /// warning limit is reached.
        /// </summary>
        private void ShowDBCondition()
        {
            //ファイルサイズ
            FileInfo fileinfo = new FileInfo(sqlcommon.db_path);
            // Refresh makes Length read the current size, so the display reflects a file that a
            // delete and Vacuum just shrank.
            fileinfo.Refresh();
            double filesize = fileinfo.Length;
            //総件数
            string sqlstr = "select count(日付) as cnt from s_result";
            DataTable dt = sqlcommon.ExecuteDataTable(sqlstr, null);

            if (filesize >= warn_filesize || long.Parse(dt.Rows[0]["cnt"].ToString()) > warn_record)
                lblDbCondition.ForeColor = System.Drawing.Color.Red;
            else
                lblDbCondition.ForeColor = System.Drawing.Color.Black;


            string[] unit = {"", "K", "M", "G", "T", "P"};
            
            int i;
            // Divides by 1024 until the value is below 1024, and i ends as the unit index; e.g.
            // 157286400 bytes → 153600 → 150 with i = 2, shown as "150MB".
            for (i = 0; filesize >= 1024 ; i++)
                filesize /= 1024;

            

            // Sizes of 1024 P or more would index past the table, so "?" is shown as the unit
            // instead.
            lblDbCondition.Text = string.Format("{0}件/{1}{2}B", dt.Rows[0]["cnt"].ToString(), filesize.ToString("#,##0.##"), i < unit.Length ? unit[i] : "?");
            
        }
        /// <summary>
        /// Reloads the list with every s_time row, newest 日付 first, showing its first three
        /// columns.
        /// </summary>
        private void SetLVItems()
        {
            lvItems.Items.Clear();
            //検索履歴を更新
            string sqlstr = "select * from s_time order by 日付 desc";
            dt_time = sqlcommon.ExecuteDataTable(sqlstr, null);
            if (dt_time.Rows.Count > 0)
            {
                foreach (DataRow targetrow in dt_time.Rows)
                {
                    lvItems.Items.Add(new ListViewItem(new string[] { (targetrow[0]).ToString(), (targetrow[1]).ToString(), (targetrow[2]).ToString() }));
                }
                lvItems.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }
        private void btnDeleteDP_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("指定された日までのデータを削除しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                ButtonControl(false);
                // The picked date is cut to midnight, so rows from the chosen day itself are kept
                // and only earlier ones are removed.
                DeleteDatePicker(SQLiteDBCommon.DateTimeConvert(new DateTime(dtPick.Value.Year, dtPick.Value.Month, dtPick.Value.Day, 0, 0, 0)));
                SetLVItems();
                ShowDBCondition();
                ButtonControl(true);
            }
        }

        private void btnDeleteLV_Click(object sender, EventArgs e)
        {
            // Nothing happens with an empty selection, so no confirmation dialog appears.
            if (lvItems.SelectedItems.Count == 0)
                return;

            if (MessageBox.Show("選択中のデータを削除しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                ButtonControl(false);
                List<string> deldatelist = new List<string>();
                for (int i = 0; i < lvItems.SelectedItems.Count; i++ )
                {
                    // The first column text is the 日付 value that DeleteListViewData matches
                    // exactly.
                    deldatelist.Add(lvItems.SelectedItems[i].Text);
                }
                DeleteListViewData(deldatelist);
                SetLVItems();
                ShowDBCondition();
                ButtonControl(true);
            }
        }

        /// <summary>
        /// Returns true after a commit and Vacuum, or false after showing a warning if any step
        /// throws.
        /// </summary>
        private bool DeleteDatePicker(string deldate)
        {
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
                {
                    cnn.Open();
                    using (System.Data.Common.DbTransaction tran = cnn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                        {
                            cmd.CommandText = "delete from s_result where 日付 < @日付";
                            cmd.Parameters.Add(new SQLiteParameter("@日付", deldate));
                            // Results are removed before the s_time entries within the same
                            // transaction, so either both tables lose the rows or neither does.
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "delete from s_time where 日付 < @日付";
                            cmd.Parameters.Add(new SQLiteParameter("@日付", deldate));
                            cmd.ExecuteNonQuery();
                        }
                        // Without Commit, disposing the transaction leaves both tables unchanged.
                        tran.Commit();
                    }
                }

                //VACUUMの実行
                sqlcommon.Vacuum();

                return true;
            }
            catch
            {
                MessageBox.Show("データ削除中にエラーが発生しました", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }
        /// <summary>
        /// Deletes the rows whose 日付 equals each listed value, using one transaction for the whole
        /// list.
        /// </summary>
        private bool DeleteListViewData(List<string> dellist)
        {
            try
            {
                using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
                {
                    cnn.Open();
                    using (System.Data.Common.DbTransaction tran = cnn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(cnn))
                        {
                            foreach (string targetdate in dellist)
                            {
                                cmd.CommandText = "delete from s_result where 日付 = @日付";
                                cmd.Parameters.Add(new SQLiteParameter("@日付", targetdate));
                                cmd.ExecuteNonQuery();

                                cmd.CommandText = "delete from s_time where 日付 = @日付";
                                cmd.Parameters.Add(new SQLiteParameter("@日付", targetdate));
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                    }
                }

                //VACUUMの実行
                sqlcommon.Vacuum();

                return true;
            }
            catch
            {
                MessageBox.Show("データ削除中にエラーが発生しました", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

        }
        /// <summary>
        /// Locks the date picker, both buttons and the list while a delete runs, so a second delete
        /// cannot start meanwhile.
        /// </summary>
        private void ButtonControl(bool enable)
        {
            dtPick.Enabled = enable;
            btnDeleteDP.Enabled = enable;
            btnDeleteLV.Enabled = enable;
            lvItems.Enabled = enable;
        }

        private void F_Delete_Shown(object sender, EventArgs e)
        {
            //処理後、フォーカスを解除しておく
            this.ActiveControl = null;
        }
    }
}
