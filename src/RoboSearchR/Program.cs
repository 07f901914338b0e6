/*
 * Starts the application as a single instance: a named mutex blocks a second launch. After that,
 * the key form and the database check must both succeed before the main form runs. Each early
 * return after the mutex is taken releases it, and so does the end of Main.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RoboSearchR
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //多重起動防止
            Mutex mt = new Mutex(false, "RoboSearchR");
            // A zero timeout makes this return at once; false means another running instance
            // already holds the named mutex.
            if (!mt.WaitOne(0, false))
            {
                MessageBox.Show("既に起動しています。");
                return;
            }

            // DialogResult is checked immediately after construction; anything but OK ends
            // startup.
            F_KeyCtrl fKeyCtrl = new F_KeyCtrl(0);
            if (fKeyCtrl.DialogResult != DialogResult.OK)
            {
                mt.ReleaseMutex();
                return;
            }
            else
            {
                fKeyCtrl.Dispose();
                fKeyCtrl = null;
            }

            //DB確認
            C_DbCheck cDbCheck = new C_DbCheck();
            if (!cDbCheck.DBVersionCheck())
            {
                mt.ReleaseMutex();
                return;
            }

            //処理開始
            Application.Run(new F_Main());

            // Reached only after the main form closes and Application.Run returns.
            mt.ReleaseMutex();
        }
    }
}
