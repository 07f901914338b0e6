/*
 * Shows a modal license-key dialog and accepts a key only when the server at the configured
 * LicenseServerUrl returns a body that trims to exactly OK. The constructor opens the dialog
 * itself and blocks until it closes, so the caller reads DialogResult after construction returns.
 */
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;

namespace RoboSearchR
{
    public partial class F_KeyCtrl : Form
    {
        /// <summary>
        /// コンストラクタ
        /// ライセンスキー入力画面をモーダルで表示します。
        /// サーバがキーを認証した場合のみ、DialogResultがOKとなります。
        /// </summary>
        /// <param name="mode">呼出元の区分（0:起動時チェック）</param>
        public F_KeyCtrl(int mode)
        {
            InitializeComponent();

            this.ShowDialog();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtKey.Text.Trim() == "")
            {
                MessageBox.Show("ライセンスキーを入力してください", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //ライセンスサーバへ問い合わせ（本文がOKの場合のみ認証）
            string answer = "";
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // The key goes into the query string escaped, so spaces or symbols in the key
                    // cannot break the URL.
                    answer = wc.DownloadString(ConfigurationManager.AppSettings["LicenseServerUrl"] + "?key=" + Uri.EscapeDataString(txtKey.Text.Trim()));
                }
            }
            catch
            {}

            // A failed request leaves answer empty, so a network error is rejected the same way as
            // a refused key.
            if (answer.Trim() != "OK")
            {
                MessageBox.Show("ライセンスキーが認証されませんでした", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
