/*
 * Names the panels the installer's main window can show; FinalTask switches to INSTALL_END.
 */
namespace BRAREVAN.Common
{
    /// <summary>
    /// 主界面显示的面板
    /// </summary>
    public enum ShowType
    {
        MAIN,
        PROTOCOL,
        PROTOCOL_TO_MAIN,
        CUSTOM,
        PROTOCOlL_TO_CUSTOM,
        INSTALL,
        INSTALL_END,
    }
}
