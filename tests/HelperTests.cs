/*
 * Checks the helper classes directly: IniHelper's numbered skill-slot accessors against a fresh
 * ini file, its multi-value write, TimeHelper's repeating work driven by firing its WinForms timer
 * by hand, and SysHelper's OS check.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AssistLy;
using CommonHelper;
using Xunit;

namespace AssistLy.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// Builds the accessor name from the slot, such as AutoSkill3KeyValue, and picks the
        /// overload by argument types, so no arguments find the getter and one finds the setter;
        /// the accessors are static, so Invoke gets a null target.
        /// </summary>
        static object Skill(string format, int slot, params object[] args)
        {
            string name = string.Format(format, slot);
            Type[] types = Array.ConvertAll(args, a => a.GetType());
            return typeof(IniHelper).GetMethod(name, types).Invoke(null, args);
        }

        [Fact]
        public void SkillSlotsRoundTripAndReadDefaults()
        {
            TestEnv.UseIni();
            for (int slot = 1; slot <= 9; slot++)
            {
                Assert.Equal(false, Skill("IsCheckedAutoSkill{0}Value", slot));
                Assert.Equal("", Skill("AutoSkill{0}KeyValue", slot));
                // With no file, flags read false, keys empty, and intervals 5, except slots 6 and
                // 9, which read 6.
                Assert.Equal(slot == 6 || slot == 9 ? 6 : 5, Skill("AutoSkill{0}SplitValue", slot));
            }
            for (int slot = 1; slot <= 9; slot++)
            {
                Skill("IsCheckedAutoSkill{0}Value", slot, true);
                Skill("AutoSkill{0}KeyValue", slot, "F" + slot);
                // The interval is written as text but read back as an int.
                Skill("AutoSkill{0}SplitValue", slot, (10 + slot).ToString());
            }
            for (int slot = 1; slot <= 9; slot++)
            {
                Assert.Equal(true, Skill("IsCheckedAutoSkill{0}Value", slot));
                Assert.Equal("F" + slot, Skill("AutoSkill{0}KeyValue", slot));
                Assert.Equal(10 + slot, Skill("AutoSkill{0}SplitValue", slot));
            }
        }

        [Fact]
        public void UnparsableFlagReadsFalseAndUnparsableIntervalZero()
        {
            // Present but unparsable values read false and 0, not the default 6 that slot 6 gives
            // for a missing key.
            TestEnv.UseIni("[自动技能设置]\n自动技能6开启=yes\n自动技能6间隔=abc\n");
            Assert.False(IniHelper.IsCheckedAutoSkill6Value());
            Assert.Equal(0, IniHelper.AutoSkill6SplitValue());
        }

        [Fact]
        public void MultiValueWriteStoresEachKey_CountMismatchThrowsBeforeWriting()
        {
            string ini = TestEnv.UseIni();
            // Two keys with one value throw before any write, so the ini file is still not
            // created.
            Assert.Throws<ArgumentException>(() =>
                IniHelper.CommonWriteMultiValues("节", new[] { "甲", "乙" }, new object[] { 1 }));
            Assert.False(File.Exists(ini));

            IniHelper.CommonWriteMultiValues("节", new[] { "甲", "乙" }, new object[] { 1, "二" });
            // Values are stored as text, so the int 1 reads back as "1".
            Assert.Equal("1", IniHelper.CommonReadOneValue("节", "甲"));
            Assert.Equal("二", IniHelper.CommonReadOneValue("节", "乙"));
        }

        [Fact]
        public void LoopDoWorkRunsWorkOnEverySpansLastTick_StopWorkStops()
        {
            var helper = new TimeHelper();
            int runs = 0;
            helper.LoopDoWork(TimeSpan.FromSeconds(3), () => runs++);
            helper.RunWork();
            var timer = TestEnv.Get<Timer>(helper, "tmReduce");
            Assert.True(timer.Enabled);
            // OnTick is the protected Timer method that raises Tick, so the loop runs without real
            // time passing.
            MethodInfo tick = typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic);
            int[] seen = new int[6];
            for (int i = 0; i < 6; i++)
            {
                tick.Invoke(timer, new object[] { EventArgs.Empty });
                seen[i] = runs;
            }
            // With a three-second span, the work runs on the 3rd and 6th tick, once every third
            // tick.
            Assert.Equal(new[] { 0, 0, 1, 1, 1, 2 }, seen);
            helper.StopWork();
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void OsVersionIsNoneOnLinux()
        {
            Assert.Equal(OsType.none, SysHelper.GetOsVersion());
        }
    }
}
