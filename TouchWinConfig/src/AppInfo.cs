/*
 * Process-wide static values: English and Chinese window titles and notices, a reload flag read by
 * Program.Main, a ten-element string array and an integer.
 */
namespace TouchWinConfig
{
    static class AppInfo
    {
        public static string g_szFrmName_EN = "TouchWin Configuration";
        public static string g_szFrmName_CN = "触摸屏配置";
        public static bool g_bReg = false;
        public static string g_szUnreg_EN = "Unactived,30-days trials.";
        public static string g_szUnreg_CN = "未激活,30天试用.";
        public static bool g_reload = false;

        public static string[] g_langAry = new string[10];

        public static int g_echoTime = 3000;
    }
}
