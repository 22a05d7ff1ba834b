/*
 * Starts the program with the time board as the main form and builds the settings panel on that
 * board. The panel opens when the board is first shown or double-clicked. Closing the board ends
 * Run and first writes each row's id, name and time to the ini file.
 */
using System;
using System.Windows.Forms;

namespace AssistLy
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：显示面板为主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            frmBossTimeBoard bossBoard = new frmBossTimeBoard();
            // The board must exist first, since the panel takes it in its constructor.
            frmBoss bossSetting = new frmBoss(bossBoard);
            bossBoard.Shown += (object sender, EventArgs e) => bossSetting.Show();
            //双击显示面板，重新打开设置面板
            bossBoard.DoubleClick += (object sender, EventArgs e) => bossSetting.Show();
            //显示面板关闭即程序结束，保存每一个Boss提醒
            bossBoard.FormClosed += (object sender, FormClosedEventArgs e) =>
            {
                foreach (ucBoss boss in bossSetting.LstBoss)
                {
                    IniHelper.BossInfoValue(boss.BossId, boss.BossName, boss.BossTime);
                }
            };
            Application.Run(bossBoard);
        }
    }
}
