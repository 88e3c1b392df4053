/*
 * Holds a wallpaper's tags, the data that tells dynamic from static.
 */
using System.Collections.Generic;

namespace tx3WallPaper.Common
{
    /// <summary>
    /// 壁纸的属性。tags的第二项区分动态壁纸（"dynamic"）与静态壁纸
    /// </summary>
    public class WallPaperProperty
    {
        public List<string> tags { get; set; }
    }
}
