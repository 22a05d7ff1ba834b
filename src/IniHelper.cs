/*
 * Stores the program's settings as key/value pairs in an INI file under the startup directory's
 * Data folder, through the Win32 profile-string functions. Every write goes through the instance
 * WriteValue, which creates the folder first. Every read goes through the static ReadValue, which
 * yields an empty string for a missing key. Typed helpers turn empty or unparsable text into bools
 * and ints with defaults. The per-feature accessors pair a reader and a writer over fixed section
 * and key names, for nine auto-skill slots and for numbered boss entries stored as "name,time".
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace AssistLy
{
    class IniHelper
    {
        /// <summary>
        /// An absolute path, built once when the class is first used; the kernel32 functions look a
        /// bare file name up in the Windows directory instead of the program folder.
        /// </summary>
        static string sPath = System.Windows.Forms.Application.StartupPath + @"\Data\configLy.ini";//在应用程序目录下

        #region DLL引用
        /// <summary>
        /// The writer creates the file, section or key as needed and replaces an existing value.
        /// The reader copies at most size-1 characters plus a terminator into retVal, or the
        /// default text when the key is absent.
        /// </summary>
        [DllImport("kernel32")]
        internal static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        internal static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        /// <summary>
        /// Only checks presence; reads still work without the file and return empty strings, which
        /// the typed readers map to their defaults.
        /// </summary>
        internal bool ExistConfigFile()
        {
            return System.IO.File.Exists(sPath);
        }

        /// <summary>
        /// The Data folder is created first because the Win32 writer does not create missing
        /// directories, and the write would not happen without it.
        /// </summary>
        internal void WriteValue(string section, string key, string value)//写ini文件
        {
            var dir = System.IO.Path.GetDirectoryName(sPath);
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            WritePrivateProfileString(section, key, value, sPath);
        }

        /// <summary>
        /// Stores bool.ToString(), that is "True" or "False", which bool.TryParse in
        /// commonBoolReadValue reads back regardless of letter case.
        /// </summary>
        internal void WriteValue(string section, string key, bool value)
        {
            this.WriteValue(section, key, value.ToString());
        }

        /// <summary>
        /// A missing file, section or key yields the empty default text. A value longer than 254
        /// characters comes back cut to 254, because the buffer holds 255 including the terminator.
        /// </summary>
        internal static string ReadValue(string section, string key)
        {
            // This capacity and the size argument passed below must stay equal, since the API
            // writes up to size characters into a buffer sized by the capacity.
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, sPath);
            return temp.ToString();
        }

        #region 常用方法WriteOneValue
        /// <summary>
        /// 写入键值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Keys"></param>
        /// <param name="Values"></param>
        public static void CommonWriteMultiValues(string Section, string[] Keys, object[] Values)
        {
            IniHelper helper = new IniHelper();
            // Checked before any write, so a mismatch leaves the file untouched; for example, two
            // keys and one value throw ArgumentException and nothing is written.
            if (Keys.Length != Values.Length)
                throw new ArgumentException("参数不正确：Keys与Values数量不匹配！");
            for (int i = 0; i < Keys.Length; i++)
            {
                // Each pair is a separate write, so an exception partway (such as a null value,
                // whose ToString throws) leaves the earlier keys already saved; a bool becomes
                // "True" and an int such as 5 becomes "5".
                helper.WriteValue(Section, Keys[i], Values[i].ToString());
            }
        }

        /// <summary>
        /// 写入一个键值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public static void CommonWriteOneValue(string Section, string Key, object Value)
        {
            // Wraps the single pair in one-element arrays, so it gets the same length check and
            // ToString conversion as a multi-key write.
            CommonWriteMultiValues(Section, new string[] { Key }, new object[] { Value });
        }

        /// <summary>
        /// 读取一个键值
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string CommonReadOneValue(string Section, string Key)
        {
            // Plain pass-through with no trimming or parsing; callers get an empty string, never
            // null, for an unset key.
            return ReadValue(Section, Key);
        }
        #endregion

        #region Common tool
        /// <summary>
        /// Returns the parsed value when the stored text is true or false in any letter case, and
        /// defaultValue when the key is empty or missing. Any other text gives false, so "yes"
        /// yields false even when defaultValue is true. The key is read from the file twice.
        /// </summary>
        private static bool commonBoolReadValue(string section, string key, bool defaultValue = false)
        {
            bool booTmp;
            bool.TryParse(CommonReadOneValue(section, key), out booTmp);
            if (string.IsNullOrEmpty(CommonReadOneValue(section, key)))
            {
                booTmp = defaultValue;
            }
            return booTmp;
        }
        /// <summary>
        /// Follows the bool reader's pattern: "12" gives 12, and empty or missing gives
        /// defaultValue. Text that is not a whole Int32, such as "abc", "1.5" or "99999999999",
        /// gives 0, not the default.
        /// </summary>
        private static int commonInt32ReadValue(string section, string key, int defaultValue = 0)
        {
            int intTemp;
            int.TryParse(CommonReadOneValue(section, key), out intTemp);
            if (string.IsNullOrEmpty(CommonReadOneValue(section, key)))
            {
                intTemp = defaultValue;
            }
            return intTemp;
        }
        #endregion

        #region 自动技能
        /// <summary>
        /// 自动技能1复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill1Value()
        {
            // Unchecked unless the file holds a true value under this key.
            return commonBoolReadValue("自动技能设置", "自动技能1开启", false);
        }
        /// <summary>
        /// 自动技能1复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill1Value(bool isChecked)
        {
            // Saved as "True" or "False" through CommonWriteOneValue.
            CommonWriteOneValue("自动技能设置", "自动技能1开启", isChecked);
        }
        /// <summary>
        /// 自动技能1当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill1KeyValue()
        {
            // Returned as stored; an empty string means no key has been saved for this slot.
            return CommonReadOneValue("自动技能设置", "自动技能1键值");
        }
        public static void AutoSkill1KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能1键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能1间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill1SplitValue()
        {
            // Defaults to 5 when unset. The matching setter takes any string, and text that is not
            // a number reads back as 0.
            return commonInt32ReadValue("自动技能设置", "自动技能1间隔", 5);
        }
        /// <summary>
        /// 自动技能1间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill1SplitValue(string splitValue)
        {
            // Written verbatim without validation; only the reader above converts it to an int.
            CommonWriteOneValue("自动技能设置", "自动技能1间隔", splitValue);
        }

        /// <summary>
        /// 自动技能2复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill2Value()
        {
            // Slots 2 to 9 repeat slot 1's six accessors in the same section, with only the number
            // inside each key name changed.
            return commonBoolReadValue("自动技能设置", "自动技能2开启", false);
        }
        /// <summary>
        /// 自动技能2复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill2Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能2开启", isChecked);
        }
        /// <summary>
        /// 自动技能2当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill2KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能2键值");
        }
        public static void AutoSkill2KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能2键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能2间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill2SplitValue()
        {
            // Same default of 5 as slot 1.
            return commonInt32ReadValue("自动技能设置", "自动技能2间隔", 5);
        }
        /// <summary>
        /// 自动技能2间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill2SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能2间隔", splitValue);
        }

        /// <summary>
        /// 自动技能3复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill3Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能3开启", false);
        }
        /// <summary>
        /// 自动技能3复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill3Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能3开启", isChecked);
        }
        /// <summary>
        /// 自动技能3当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill3KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能3键值");
        }
        public static void AutoSkill3KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能3键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能3间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill3SplitValue()
        {
            // Default 5, as in slots 1, 2, 4, 5, 7 and 8.
            return commonInt32ReadValue("自动技能设置", "自动技能3间隔", 5);
        }
        /// <summary>
        /// 自动技能3间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill3SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能3间隔", splitValue);
        }

        /// <summary>
        /// 自动技能4复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill4Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能4开启", false);
        }
        /// <summary>
        /// 自动技能4复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill4Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能4开启", isChecked);
        }
        /// <summary>
        /// 自动技能4当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill4KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能4键值");
        }
        public static void AutoSkill4KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能4键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能4间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill4SplitValue()
        {
            // An empty key gives 5; the text "0" gives 0, not the default.
            return commonInt32ReadValue("自动技能设置", "自动技能4间隔", 5);
        }
        /// <summary>
        /// 自动技能4间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill4SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能4间隔", splitValue);
        }

        /// <summary>
        /// 自动技能5复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill5Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能5开启", false);
        }
        /// <summary>
        /// 自动技能5复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill5Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能5开启", isChecked);
        }
        /// <summary>
        /// 自动技能5当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill5KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能5键值");
        }
        public static void AutoSkill5KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能5键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能5间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill5SplitValue()
        {
            // Default 5; an entry holding only spaces is not empty, so it fails to parse and gives
            // 0.
            return commonInt32ReadValue("自动技能设置", "自动技能5间隔", 5);
        }
        /// <summary>
        /// 自动技能5间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill5SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能5间隔", splitValue);
        }

        /// <summary>
        /// 自动技能6复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill6Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能6开启", false);
        }
        /// <summary>
        /// 自动技能6复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill6Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能6开启", isChecked);
        }
        /// <summary>
        /// 自动技能6当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill6KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能6键值");
        }
        public static void AutoSkill6KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能6键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能6间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill6SplitValue()
        {
            // Unlike slots 1 to 5, 7 and 8, this slot defaults to 6 when the key is empty.
            return commonInt32ReadValue("自动技能设置", "自动技能6间隔", 6);
        }
        /// <summary>
        /// 自动技能6间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill6SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能6间隔", splitValue);
        }

        /// <summary>
        /// 自动技能7复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill7Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能7开启", false);
        }
        /// <summary>
        /// 自动技能7复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill7Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能7开启", isChecked);
        }
        /// <summary>
        /// 自动技能7当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill7KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能7键值");
        }
        public static void AutoSkill7KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能7键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能7间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill7SplitValue()
        {
            // Back to the default of 5 used by most slots.
            return commonInt32ReadValue("自动技能设置", "自动技能7间隔", 5);
        }
        /// <summary>
        /// 自动技能7间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill7SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能7间隔", splitValue);
        }

        /// <summary>
        /// 自动技能8复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill8Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能8开启", false);
        }
        /// <summary>
        /// 自动技能8复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill8Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能8开启", isChecked);
        }
        /// <summary>
        /// 自动技能8当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill8KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能8键值");
        }
        public static void AutoSkill8KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能8键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能8间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill8SplitValue()
        {
            // Default 5, read the same way as the other slots.
            return commonInt32ReadValue("自动技能设置", "自动技能8间隔", 5);
        }
        /// <summary>
        /// 自动技能8间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill8SplitValue(string splitValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能8间隔", splitValue);
        }

        /// <summary>
        /// 自动技能9复选框选中状态
        /// </summary>
        /// <returns></returns>
        public static bool IsCheckedAutoSkill9Value()
        {
            return commonBoolReadValue("自动技能设置", "自动技能9开启", false);
        }
        /// <summary>
        /// 自动技能9复选框选中状态
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        public static void IsCheckedAutoSkill9Value(bool isChecked)
        {
            CommonWriteOneValue("自动技能设置", "自动技能9开启", isChecked);
        }
        /// <summary>
        /// 自动技能9当前键值
        /// </summary>
        /// <returns></returns>
        public static string AutoSkill9KeyValue()
        {
            return CommonReadOneValue("自动技能设置", "自动技能9键值");
        }
        public static void AutoSkill9KeyValue(string skillKeyValue)
        {
            CommonWriteOneValue("自动技能设置", "自动技能9键值", skillKeyValue);
        }
        /// <summary>
        /// 自动技能9间隔值
        /// </summary>
        /// <returns></returns>
        public static int AutoSkill9SplitValue()
        {
            // Defaults to 6, as slot 6 does.
            return commonInt32ReadValue("自动技能设置", "自动技能9间隔", 6);
        }
        /// <summary>
        /// 自动技能9间隔值
        /// </summary>
        /// <returns></returns>
        public static void AutoSkill9SplitValue(string splitValue)
        {
            // Stored as given; validation happens only when the value is read back as an int.
            CommonWriteOneValue("自动技能设置", "自动技能9间隔", splitValue);
        }

        #endregion

        #region Boss信息
        /// <summary>
        /// 返回指定bossId、bossName、bossTime
        /// </summary>
        /// <returns></returns>
        public static void BossInfoValue(int bossId, ref string bossName, ref string bossTime)
        {
            // Both outputs are cleared first, so every early return below hands back two empty
            // strings rather than the caller's previous values.
            bossName = bossTime = string.Empty;
            // The key is "Boss" followed by the id; for example, id 8 reads key Boss8. A missing
            // key comes back as an empty string, not null.
            string value = CommonReadOneValue("Boss提醒信息", "Boss" + bossId);
            // Text made only of whitespace, or text without a comma, counts as no entry.
            if (string.IsNullOrEmpty(value.Trim()) || !value.Contains(","))
            {
                return;
            }
            string[] tempValues = value.Split(',');
            // Exactly one comma is required. "A,10:30" gives name A and time 10:30, while
            // "A,B,10:30" splits into three parts and both outputs stay empty.
            if (tempValues.Length != 2)
            {
                return;
            }
            // Parts are not trimmed, so spaces around the comma stay in the name and the time.
            bossName = tempValues[0];
            bossTime = tempValues[1];
        }
        /// <summary>
        /// 写入指定bossId的bossName、bossTime
        /// </summary>
        /// <param name="bossId"></param>
        /// <param name="bossName"></param>
        /// <param name="bossTime"></param>
        public static void BossInfoValue(int bossId, string bossName, string bossTime)
        {
            // Joined with a comma, so the reader above splits it back only when neither part
            // contains one; an empty name reads back as "" and frmBoss then treats the slot as
            // unused.
            CommonWriteOneValue("Boss提醒信息", "Boss" + bossId, bossName + "," + bossTime);
        }
        #endregion
    }
}
