/*
 * Carries one entry of update settings as public fields, with no logic or validation of its own.
 */
namespace TorsaNix
{
    public struct UpdateConfigFile
    {
        public string name;
        public string type;
        public bool insRun;
        public string insParams;
        public bool UninsRun;
        public string UninsParams;
        public bool bExit;
        public bool bRestart;
        public bool bWaitExit;
        public bool bHidden;
    }
}
