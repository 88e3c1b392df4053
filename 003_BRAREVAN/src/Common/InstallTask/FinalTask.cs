/*
 * The chain's last step marks progress as complete and switches the main window to its end panel.
 */
namespace BRAREVAN.Common.InstallTask
{
    /// <summary>
    /// 安装完成
    /// </summary>
    public class FinalTask : InstallTaskBase
    {
        public override void Execute()
        {
            PresenterStub.MainViewPresenter.SetCurStep("安装完成");
            PresenterStub.MainViewPresenter.SetExtractProgress(true);
            PresenterStub.MainViewPresenter.ChangeShowType(ShowType.INSTALL_END);
        }
    }
}
