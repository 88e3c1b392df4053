namespace BRAREVAN.Common
{
    /// <summary>
    /// 提示窗口上的按钮类型
    /// </summary>
    public enum MessageBoxButtonType
    {
        OK,
        OKCancel,
    }
}
