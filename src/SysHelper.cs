/*
 * Maps Environment.OSVersion to an OsType value by checking the platform first and then the
 * version numbers. Systems of the 9x family are told apart by the minor version, and NT-family
 * systems by the major version and then the minor version. Any combination not listed, including
 * other platforms, falls through to OsType.none. The numeric OsType values are only return codes;
 * the method never compares them with the version numbers.
 */
using System;

namespace AssistLy
{
    /// <summary>
    /// 系统类型
    /// </summary>
    public enum OsType
    {
        /// <summary>
        /// 默认 未知 -1 
        /// </summary>
        none = -1,

        /// <summary>
        /// win95 0
        /// </summary>
        Windows95 = 0,

        /// <summary>
        /// win98二版 100
        /// </summary>
        Windows98第二版 = 100,

        /// <summary>
        /// win98 101
        /// </summary>
        Windows98 = 101,

        /// <summary>
        /// winME 90
        /// </summary>
        WindowsMe = 90,

        /// <summary>
        /// winNT3.51 3
        /// </summary>
        WindowsNT351 = 3,

        /// <summary>
        /// winNT4.0 4
        /// </summary>
        WindowsNT40 = 4,

        /// <summary>
        /// win2000 50
        /// </summary>
        Windows2000 = 50,

        /// <summary>
        /// winXP 51
        /// </summary>
        WindowsXP = 51,

        /// <summary>
        /// win2003(server) 52
        /// </summary>
        Windows2003 = 52,

        /// <summary>
        /// winVista 60
        /// </summary>
        WindowsVista = 60,

        /// <summary>
        /// win7 61
        /// </summary>
        Windows7 = 61,

        /// <summary>
        /// win8 62
        /// </summary>
        Windows8 = 62
    }

    /// <summary>
    /// 系统帮助类
    /// </summary>
    public class SysHelper
    {
        #region SysHelper(){}//构造 
        /// <summary>
        /// 构造
        /// </summary>
        public SysHelper()
        {

        }
        #endregion //构造SysHelper(){}


        /// <summary>
        /// 获取Windows版本2
        /// </summary>
        /// <returns></returns>
        public static OsType GetOsVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            // Win32Windows covers the 9x line and Win32NT covers the NT line; any other PlatformID
            // matches neither case and ends at OsType.none.
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    // On the 9x line the major version is not checked; minor 0, 10 and 90 select
                    // Windows 95, 98 and Me.
                    switch (os.Version.Minor)
                    {
                        case 0:
                            return OsType.Windows95;
                        case 10:
                            if (os.Version.Revision.ToString() == "2222A ")
                                return OsType.Windows98第二版;

                            return OsType.Windows98;

                        case 90:
                            return OsType.WindowsMe;
                    }
                    // An unlisted 9x minor version leaves the inner switch and reaches the final
                    // return of none.
                    break;
                case PlatformID.Win32NT:
                    // NT major versions 3 and 4 map directly, while 5 and 6 need the minor version
                    // as well.
                    switch (os.Version.Major)
                    {
                        case 3:
                            return OsType.WindowsNT351;
                        case 4:
                            return OsType.WindowsNT40;
                        case 5:
                            // Example: version 5.1 gives Major 5 and Minor 1, so WindowsXP is
                            // returned.
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    return OsType.Windows2000;
                                case 1:
                                    return OsType.WindowsXP;
                                case 2:
                                    return OsType.Windows2003;
                            }
                            break;
                        case 6:
                            // Example: version 6.1 gives Major 6 and Minor 1, so Windows7 is
                            // returned; 6.3 matches no case and breaks out.
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    return OsType.WindowsVista;
                                case 1:
                                    return OsType.Windows7;
                                case 2:
                                    return OsType.Windows8;
                            }
                            break;
                    }
                    break;
            }
            // Reached by every unmatched case, for example a major version above 6.
            return OsType.none;
        }
    }
}
