/*
 * Drives the settings panel and its boss rows end to end. Rows are added by clicking the panel's
 * add button, and timer ticks are faked by calling a row's private tick handlers directly, so a
 * countdown needs no waiting. Tests that touch settings first get their own ini file. The tests
 * that use RunProgram start the real program on another thread and reach its windows through
 * Invoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AssistLy;
using Xunit;

namespace AssistLy.Tests
{
    public class BossTests
    {
        static frmBoss ShowPanel(frmBossTimeBoard board)
        {
            var panel = new frmBoss(board);
            panel.Show();
            return panel;
        }

        /// <summary>
        /// Relies on the add button appending the new row at the end of LstBoss; the time is set as
        /// text, so 4 becomes "4".
        /// </summary>
        static ucBoss AddRow(frmBoss panel, string name, int minutes)
        {
            TestEnv.Get<Button>(panel, "btn_AddBoss").PerformClick();
            ucBoss row = panel.LstBoss.Last();
            row.BossName = name;
            row.BossTime = minutes.ToString();
            return row;
        }

        /// <summary>
        /// Each call stands for one timer tick, with the row as sender; the countdown test shows
        /// one tmRun tick taking one second off.
        /// </summary>
        static void Ticks(ucBoss row, string handler, int count)
        {
            for (int i = 0; i < count; i++)
            {
                TestEnv.Call(row, handler, row, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A running row has name, interval and start disabled and only stop enabled; an idle row
        /// is the reverse.
        /// </summary>
        static void AssertLocked(ucBoss row, bool locked)
        {
            Assert.Equal(!locked, TestEnv.Get<Control>(row, "txt_BossName").Enabled);
            Assert.Equal(!locked, TestEnv.Get<Control>(row, "txt_BossSplit").Enabled);
            Assert.Equal(!locked, TestEnv.Get<Control>(row, "btn_BeginTime").Enabled);
            Assert.Equal(locked, TestEnv.Get<Control>(row, "btn_StopTime").Enabled);
        }

        [Fact]
        public void StartOpensBoardAndPanel_ClosingBoardEndsProgram()
        {
            TestEnv.UseIni();
            // Checks the windows at start; RunProgram itself asserts that closing the board ends
            // Main.
            TestEnv.RunProgram((board, panel) =>
            {
                Assert.Equal("Boss到期显示面板", board.Text);
                Assert.True(board.Visible);
                Assert.Equal(new Point(400, 300), panel.Location);
            });
        }

        [Fact]
        public void LoadsValidSlotsAndSkipsBlankCommaLessAndTwoCommaSlots()
        {
            // Slot 9 is blank, 10 has no comma and 11 has two, so only 8 and 17 load; each row
            // keeps the number from its key, gaps included.
            TestEnv.UseIni("[Boss提醒信息]\nBoss8=火龙,30\nBoss9=\nBoss10=坏的\nBoss11=a,b,c\nBoss17=黑龙,2\n");
            using (var board = new frmBossTimeBoard())
            using (var panel = ShowPanel(board))
            {
                var rows = panel.LstBoss;
                Assert.Equal(new[] { 8, 17 }, rows.Select(r => r.BossId));
                Assert.Equal(new[] { "火龙", "黑龙" }, rows.Select(r => r.BossName));
                Assert.Equal(new[] { "30", "2" }, rows.Select(r => r.BossTime));
            }
        }

        [Fact]
        public void AddedRowsTakeLowestFreeIdFromEight()
        {
            TestEnv.UseIni("[Boss提醒信息]\nBoss8=火龙,30\nBoss10=黑龙,2\n");
            using (var board = new frmBossTimeBoard())
            using (var panel = ShowPanel(board))
            {
                // With 8 and 10 taken, new rows get 9 and then 11, listed after the loaded rows.
                AddRow(panel, "", 1);
                AddRow(panel, "", 1);
                Assert.Equal(new[] { 8, 10, 9, 11 }, panel.LstBoss.Select(r => r.BossId));
            }
        }

        [Fact]
        public void NameRefusesCommaOnly()
        {
            var row = new ucBoss(new frmBossTimeBoard());
            // Rows are saved as name,time, as the ini lines above show, and a name holding a comma
            // would split into more parts, which loading skips; so a typed comma is swallowed by
            // marking it Handled while other keys pass.
            var comma = new KeyPressEventArgs(',');
            var letter = new KeyPressEventArgs('a');
            TestEnv.Call(row, "txt_BossName_KeyPress", row, comma);
            TestEnv.Call(row, "txt_BossName_KeyPress", row, letter);
            Assert.True(comma.Handled);
            Assert.False(letter.Handled);
        }

        [Fact]
        public void CountdownLocksRowAndShowsLabelOnBoardInColourBands_ThenFlashesAndLeaves()
        {
            TestEnv.UseIni();
            using (var board = new frmBossTimeBoard())
            using (var panel = ShowPanel(board))
            {
                // Four minutes is 240 seconds, traced below by tick count.
                ucBoss row = AddRow(panel, "火龙", 4);
                TestEnv.Get<Button>(row, "btn_BeginTime").PerformClick();
                AssertLocked(row, true);
                var label = TestEnv.Get<Label>(row, "lblTimeInfo");

                // After 59 ticks, 181 seconds remain: the minutes label reads 3 and the board
                // label is not shown yet.
                Ticks(row, "tmRun_Tick", 59);
                Assert.Equal("3", TestEnv.Get<Label>(row, "lbl_RemainTime").Text);
                Assert.False(board.IsContains(label));
                Assert.Equal(Color.Black, label.ForeColor);

                // The 60th tick leaves 180 seconds and puts the label on the board in blue.
                Ticks(row, "tmRun_Tick", 1);
                Assert.True(board.IsContains(label));
                Assert.Equal("距Boss[火龙]到期还有[180]秒", label.Text);
                Assert.Equal(Color.Blue, label.ForeColor);

                Ticks(row, "tmRun_Tick", 119);
                Assert.Equal(Color.Blue, label.ForeColor);
                // At 179 ticks, with 61 seconds left, the label is still blue; tick 180 leaves 60
                // and turns it red.
                Ticks(row, "tmRun_Tick", 1);
                Assert.Equal(Color.Red, label.ForeColor);

                // Tick 240 reaches zero: the done message shows, the countdown timer stops and the
                // flash timer starts.
                Ticks(row, "tmRun_Tick", 60);
                Assert.Equal("[注意]Boss[火龙]已经刷新完毕", label.Text);
                Assert.False(TestEnv.Get<System.Windows.Forms.Timer>(row, "tmRun").Enabled);
                Assert.True(TestEnv.Get<System.Windows.Forms.Timer>(row, "tmHidden").Enabled);

                // Flash ticks alternate the colour between fuchsia and cyan.
                Ticks(row, "tmHidden_Tick", 1);
                Assert.Equal(Color.Fuchsia, label.ForeColor);
                Ticks(row, "tmHidden_Tick", 1);
                Assert.Equal(Color.Cyan, label.ForeColor);
                Ticks(row, "tmHidden_Tick", 27);
                Assert.True(board.IsContains(label));
                // The label is still on the board after 29 flash ticks; the 30th, run here with
                // the panel hidden, removes it, stops the flash timer and unlocks the row.
                panel.Hide();
                Ticks(row, "tmHidden_Tick", 1);
                Assert.False(board.IsContains(label));
                Assert.False(TestEnv.Get<System.Windows.Forms.Timer>(row, "tmHidden").Enabled);
                AssertLocked(row, false);
            }
        }

        [Fact]
        public void StopTakesLabelOffBoardAndUnlocks()
        {
            TestEnv.UseIni();
            using (var board = new frmBossTimeBoard())
            using (var panel = ShowPanel(board))
            {
                // With one minute, one tick leaves 59 seconds, already past the 180-second point
                // at which the first test showed the label, so it is on the board at once.
                ucBoss row = AddRow(panel, "火龙", 1);
                TestEnv.Get<Button>(row, "btn_BeginTime").PerformClick();
                Ticks(row, "tmRun_Tick", 1);
                var label = TestEnv.Get<Label>(row, "lblTimeInfo");
                Assert.True(board.IsContains(label));

                // Stop removes the label, halts the countdown and unlocks the row.
                TestEnv.Get<Button>(row, "btn_StopTime").PerformClick();
                Assert.False(board.IsContains(label));
                Assert.False(TestEnv.Get<System.Windows.Forms.Timer>(row, "tmRun").Enabled);
                AssertLocked(row, false);
            }
        }

        [Fact]
        public void ClosingPanelHidesIt_DoubleClickOnBoardShowsSamePanel()
        {
            TestEnv.UseIni("[Boss提醒信息]\nBoss8=火龙,30\n");
            TestEnv.RunProgram((board, panel) =>
            {
                // The forms belong to the program's thread, so calls to them go through Invoke.
                // Closing the panel only hides it: it stays undisposed and keeps its rows.
                panel.Invoke((MethodInvoker)panel.Close);
                Assert.True(SpinWait.SpinUntil(() => !panel.Visible, 5000));
                Assert.False(panel.IsDisposed);
                var flow = TestEnv.Get<Control>(board, "flp_TimeInfo");
                // Raising DoubleClick on the flow panel reaches the board's DoubleClick, which
                // Program wires to Show on the same panel; Invoke waits, so visibility is checked
                // right after.
                board.Invoke((MethodInvoker)(() => TestEnv.Call(flow, "OnDoubleClick", EventArgs.Empty)));
                Assert.True(panel.Visible);
                Assert.Equal("火龙", panel.LstBoss.Single().BossName);
            });
        }

        [Fact]
        public void ProgramEndSavesRowsThatTheNextStartLoads()
        {
            string ini = TestEnv.UseIni();
            // Rows are added on the program's thread; RunProgram then closes the board, whose
            // FormClosed handler writes them to the ini file.
            TestEnv.RunProgram((board, panel) => panel.Invoke((MethodInvoker)(() =>
            {
                AddRow(panel, "火龙", 30);
                AddRow(panel, "黑龙", 2);
            })));
            Assert.True(File.Exists(ini));

            // A new board and panel on this thread load that file: ids 8 and 9 with the names and
            // times as added.
            using (var board = new frmBossTimeBoard())
            using (var panel = ShowPanel(board))
            {
                Assert.Equal(new[] { 8, 9 }, panel.LstBoss.Select(r => r.BossId));
                Assert.Equal(new[] { "火龙", "黑龙" }, panel.LstBoss.Select(r => r.BossName));
                Assert.Equal(new[] { "30", "2" }, panel.LstBoss.Select(r => r.BossTime));
            }
        }
    }
}
