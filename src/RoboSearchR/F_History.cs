/*
 * A dialog that lists the search history rows from s_time, newest first. A left double-click
 * stores the selected row's first column in historydate and closes the dialog with OK, so
 * historydate holds the chosen date whenever the dialog returns OK.
 */
using System.Data;
using System.Windows.Forms;

namespace RoboSearchR
{
    public partial class F_History : Form
    {
        /// <summary>
        /// Stays empty unless a row was double-clicked.
        /// </summary>
        public string historydate = "";
        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        private DataTable dt_time = new DataTable();

        public F_History()
        {
            InitializeComponent();
            
            SetLVItems();
        }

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
            }
        }

        private void lvItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // This relies on the double-click having selected a row, because it reads
            // SelectedItems[0].
            if (e.Button == MouseButtons.Left)
            {
                historydate = lvItems.SelectedItems[0].Text;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

    }
}
