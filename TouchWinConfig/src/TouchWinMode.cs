namespace TouchWinConfig
{
    /// <summary>
    /// The device's run mode as Message.xml reports it: 1 and 2 are hardware modes, 3 is software
    /// mode, the only one that has a service event.
    /// </summary>
    public enum TouchWinMode
    {
        TOUCHWIN_MODE_ACTIVE = 1,
        TOUCHWIN_MODE_CONFIG = 2,
        TOUCHWIN_MODE_PVSELECT = 3
    }
}
