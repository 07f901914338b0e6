/*
 * Writes a DataTable or a DataGridView to a CSV file that the user picks in a save dialog. Each
 * public entry point first calls ShowFileSaveDialog, then passes the chosen path to the matching
 * writer. On cancel the path is an empty string instead. Both writers write one quoted header line
 * and one quoted line per row in Shift-JIS, replacing any existing file. They report success or
 * any failure in a message box rather than throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace RoboSearchR
{
    class C_CsvOut
    {
        //+++++++++++++++++++++++++++++++++++
        // DataTable出力
        //+++++++++++++++++++++++++++++++++++
        public static void DatatableToCSV(DataTable dt)
        {
            // The dialog opens before any data is read, so cancelling leaves the table untouched.
            DtExec(dt, ShowFileSaveDialog());
        }
        //+++++++++++++++++++++++++++++++++++
        // DataGridView出力
        //+++++++++++++++++++++++++++++++++++
        public static void DGVToCSV(DataGridView dv)
        {
            DGVExec(dv, ShowFileSaveDialog());
        }
        //+++++++++++++++++++++++++++++++++++
        // ファイル保存ダイアログ
        //+++++++++++++++++++++++++++++++++++
        private static string ShowFileSaveDialog()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "";
            sfd.InitialDirectory = "";
            sfd.Filter = "CSVファイル(*.csv)|*.csv";
            sfd.RestoreDirectory = true;

            // Only OK returns the chosen path; Cancel or closing the dialog returns an empty
            // string, which both writers treat as nothing to do.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                return sfd.FileName;
            }
            else
            {
                return "";
            }
        }
        //+++++++++++++++++++++++++++++++++++
        // DataTableのCSV化
        //+++++++++++++++++++++++++++++++++++
        private static void DtExec(DataTable data_t,string filepath)
        {
            // An empty path means the dialog was cancelled, so return quietly without showing any
            // message.
            if (filepath == "")
            {
                return;
            }
            try
            {
                // sp is the prefix written before each field: empty for the first field and a
                // comma after that, so no line ends with a comma. For example, columns A and B
                // give "A","B".
                string sp = "";

                //utf-8はExcelで読めない
                using (StreamWriter swrite = new StreamWriter(filepath, false, Encoding.GetEncoding("SHIFT-JIS")))
                {
                    foreach (DataColumn dc in data_t.Columns)
                    {
                        // Each field is wrapped in double quotes, and any quote inside it is
                        // doubled, so say "hi" is written as "say ""hi""".
                        swrite.Write(sp + "\"" + dc.ToString().Replace("\"", "\"\"") + "\"");
                        sp = ",";
                    }
                    swrite.WriteLine("");

                    foreach (DataRow dr in data_t.Rows)
                    {
                        // Reset for each row so every line starts without a comma.
                        sp = "";
                        // Cells are read by position, so their order matches the header order
                        // written above.
                        for (int i = 0; i < data_t.Columns.Count; i++)
                        {
                            swrite.Write(sp + "\"" + dr[i].ToString().Replace("\"", "\"\"") + "\"");
                            sp = ",";
                        }
                        swrite.WriteLine("");
                    }
                }
                // Shown only after the using block has closed the writer, so the file is complete
                // at this point.
                MessageBox.Show("CSVファイルに出力しました", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // Any exception ends the export with this warning instead of propagating.
                MessageBox.Show("ファイル出力中にエラーが発生しました", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //+++++++++++++++++++++++++++++++++++
        // DataGridViewのCSV化
        //+++++++++++++++++++++++++++++++++++
        private static void DGVExec(DataGridView dv, string filepath)
        {
            if (filepath == "")
            {
                return;
            }

            try
            {
                string sp = "";

                //utf-8はExcelで読めない
                using (StreamWriter swrite = new StreamWriter(filepath, false, Encoding.GetEncoding("SHIFT-JIS")))
                {
                    foreach (DataGridViewColumn dc in dv.Columns)
                    {
                        // The header uses each column's displayed HeaderText, not its internal
                        // name.
                        swrite.Write(sp + "\"" + dc.HeaderText.Replace("\"", "\"\"") + "\"");
                        sp = ",";
                    }
                    swrite.WriteLine("");

                    foreach (DataGridViewRow dr in dv.Rows)
                    {
                        sp = "";
                        for (int i = 0; i < dv.Columns.Count; i++)
                        {
                            // Cells are read by index i in the same order as the headers, with the
                            // same quoting and quote doubling as the DataTable writer.
                            swrite.Write(sp + "\"" + dr.Cells[i].Value.ToString().Replace("\"", "\"\"") + "\"");
                            sp = ",";
                        }
                        swrite.WriteLine("");
                    }
                }
                MessageBox.Show("CSVファイルに出力しました", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("ファイル出力中にエラーが発生しました", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
