/*
 * Dialog that shows up to ten boss rows in a flow panel. It loads saved entries for ids 8 to 17 on
 * first load, and each added row gets the lowest free id from 8. Closing only hides it, so the
 * same instance and its rows survive between showings. Every row is built with the board passed to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AssistLy
{
    public partial class frmBoss : ControlExs.FormEx
    {
        public frmBoss(frmBossTimeBoard bossBoard)
        {
            InitializeComponent();
            this.bossBoard = bossBoard;
            this.Load += (object sender, EventArgs e) =>
            {
                this.Location = new System.Drawing.Point(400, 300);
                ReadLocalData();
            };
            this.FormClosing += (object sender, FormClosingEventArgs e) =>
                {
                    // Because the form is only hidden, it is never disposed and Load fires once,
                    // so saved rows are not added twice.
                    e.Cancel = true;
                    this.Hide();
                };

            this.btn_AddBoss.Click += btn_AddBoss_Click;
        }

        void btn_AddBoss_Click(object sender, EventArgs e)
        {
            // The panel holds only rows added here, so with fewer than ten rows the lowest free id
            // found below is at most 17, the top of the range ReadLocalData scans.
            if (flp_BossContainer.Controls.Count >= 10)
            {
                MessageBox.Show("Boss计时已经达到了最大限制!");
                return;
            }
            ucBoss boss = new ucBoss(bossBoard);
            flp_BossContainer.Controls.Add(boss);
            // The lowest id from 8 not held by another row, so a gap left by ReadLocalData is filled
            // and no loaded slot is shared: in an empty panel the first one gets id 8.
            List<ucBoss> rows = this.LstBoss;
            int bossId = 8;
            while (rows.Exists(item => item.BossId == bossId))
            {
                bossId++;
            }
            boss.BossId = bossId;
        }

        public List<ucBoss> LstBoss
        {
            get
            {
                if (lstBoss == null)
                {
                    lstBoss = new List<ucBoss>();
                }
                // The same list object is cleared and refilled on every read, so a list kept from
                // an earlier read changes as well.
                lstBoss.Clear();
                ucBoss tmpBoss;
                foreach (Control item in flp_BossContainer.Controls)
                {
                    tmpBoss = item as ucBoss;
                    if (tmpBoss != null)
                    {
                        lstBoss.Add(tmpBoss);
                    }
                }
                return lstBoss;
            }
        }

        void ReadLocalData()
        {
            for (int bossId = 8; bossId <= 17; bossId++)
            {
                string bossName = string.Empty, bossTime = string.Empty;
                IniHelper.BossInfoValue(bossId, ref bossName, ref bossTime);
                // An empty name means the slot is unused, whether missing, malformed or saved
                // without a name, so no row is created and its id stays free for the add button.
                if (string.IsNullOrEmpty(bossName))
                {
                    continue;
                }
                ucBoss boss = new ucBoss(bossBoard);
                boss.BossId = bossId;
                boss.BossName = bossName;
                boss.BossTime = bossTime;
                flp_BossContainer.Controls.Add(boss);
            }
        }

        private frmBossTimeBoard bossBoard;
        private List<ucBoss> lstBoss = null;
    }
}
