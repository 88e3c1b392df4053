/*
 * A wallpaper item control keeps the WallPaperProperty it was built with, and the private setter
 * fixes it for the control's lifetime. The two subclasses add nothing, so the class chosen alone
 * marks an item as dynamic or static.
 */
using System.Windows.Controls;
using tx3WallPaper.Common;

namespace tx3WallPaper.Components
{
    /// <summary>
    /// 壁纸项，由ComponentsMgr根据壁纸属性创建
    /// </summary>
    public class PaperItemBase : UserControl
    {
        public PaperItemBase(WallPaperProperty pro)
        {
            Property = pro;
        }

        public WallPaperProperty Property { get; private set; }
    }

    /// <summary>
    /// 动态壁纸
    /// </summary>
    public class PaperItem : PaperItemBase
    {
        public PaperItem(WallPaperProperty pro) : base(pro)
        {
        }
    }

    /// <summary>
    /// 静态壁纸
    /// </summary>
    public class PaperItemStatic : PaperItemBase
    {
        public PaperItemStatic(WallPaperProperty pro) : base(pro)
        {
        }
    }
}
