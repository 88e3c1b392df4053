/*
 * The main window as presenters see it: showing and closing, step text, progress, the chosen
 * target folder and the panel switch.
 */
using BRAREVAN.Common;

namespace BRAREVAN.Views
{
    /// <summary>
    /// 主界面
    /// </summary>
    public interface IMainView
    {
        void Show();
        void Close();
        void Activate();
        void SetExtractProgress(int value);
        void SetCurTotal(float value);
        string GetExtractFolder();
        void SetCurStep(string stepName);
        void ChangeShowType(ShowType showType);
    }
}
