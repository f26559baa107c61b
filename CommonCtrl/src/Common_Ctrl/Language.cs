/*
 * Selects the UI language once from a registry value and serves localized text by that choice.
 * Initial reads the value under HKEY_LOCAL_MACHINE and sets the shared language field. GetLaugText
 * and GetSystemMsg read that field, so until Initial runs they answer in English.
 */
using System;

namespace Common_Ctrl
{
    public enum LANG_SEL
    {
        Chinese = 0,
        English = 1
    }

    static class Language
    {
        /// <summary>
        /// Shared by every lookup; English until Initial reads the registry, and set back to
        /// English on any failure there.
        /// </summary>
        static LANG_SEL   m_curLang  = LANG_SEL.English;
        static string     m_langKey  = @"Software\Microsoft\Windows\CurrentVersion\VelriTix\TouchWin\Language";

        public static void Initial()
        {
            int          nRet = 0;
            IntPtr		  hKey = IntPtr.Zero;
            try
            {
                // A failed open throws its error code as a Win32Exception only to reach the catch
                // below, which falls back to English.
                if((nRet = PInvoke.PInvoke_Advapi32.RegOpenKeyEx(PInvoke.PInvoke_Advapi32.HKEY_LOCAL_MACHINE, m_langKey, 0, 0x20019 /* KEY_READ */, out hKey)) == PInvoke.PInvoke_Advapi32.ERROR_SUCCESS)
                {
                    string szValue;
                    try
                    {
                        szValue = (string)Registry32.Function.RegQueryValue(hKey, "value");
                    }
                    finally
                    {
                        // Closed after a successful open, whether or not the query throws.
                        PInvoke.PInvoke_Advapi32.RegCloseKey(hKey);
                    }
                    // The match is exact and case-sensitive, so "english" or any other string hits
                    // default and selects English.
                    switch(szValue)
                    {
                        case "English":   m_curLang = LANG_SEL.English; break;
                        case "Chinese":   m_curLang = LANG_SEL.Chinese; break;
                        default:          m_curLang = LANG_SEL.English; break;
                    }
                }
                else
                {
                    throw new System.ComponentModel.Win32Exception(nRet);
                }
            }
            catch
            {
                // Any exception, from opening, querying or casting the value, leaves the language
                // as English instead of reaching the caller.
                m_curLang = LANG_SEL.English;
            }
        }
        
        /// <summary>
        /// Callers pass texts ordered by LANG_SEL values, index 0 Chinese and 1 English;
        /// {"确定","OK"} yields "OK" under English. A one-element array throws when English is
        /// selected.
        /// </summary>
        public static string GetLaugText(string[] langAry)
        {
            return langAry[(int)m_curLang];
        }

        public enum SYSTEM_MSG
        {
            ERROR  = 0,
            PROMPT = 1,
            NOTIFY = 2,
            QUERY  = 3
        }
        
        /// <summary>
        /// A type outside the four named values returns "None".
        /// </summary>
        public static string GetSystemMsg(SYSTEM_MSG type)
        {
            string szValue = "None";
            switch(type)
            {
                case SYSTEM_MSG.ERROR  : 
                    switch(m_curLang)
                    {
                        case LANG_SEL.English : szValue = "Error!"; break;
                        case LANG_SEL.Chinese : szValue = "错误!"; break;
                    }  
                    break;
                case SYSTEM_MSG.PROMPT  : 
                    switch(m_curLang)
                    {
                        case LANG_SEL.English : szValue = "Prompt!"; break;
                        case LANG_SEL.Chinese : szValue = "提示!"; break;
                    }   
                    break;
                case SYSTEM_MSG.NOTIFY  : 
                    switch(m_curLang)
                    {
                        case LANG_SEL.English : szValue = "Notify!"; break;
                        case LANG_SEL.Chinese : szValue = "通知!"; break;
                    }   
                    break;
                case SYSTEM_MSG.QUERY  :
                    switch(m_curLang)
                    {
                        case LANG_SEL.English : szValue = "Query!"; break;
                        case LANG_SEL.Chinese : szValue = "询问!"; break;
                    } 
                    break;
            }
            return szValue;
        }       
    }
}
