/*
 * Eager singleton that builds wallpaper items from WallPaperProperty data and keeps every item it
 * has built in one list.
 */
using System;
using System.Windows.Controls;
using System.Collections.Generic;


namespace tx3WallPaper.Components
{
	// 控件工厂.
	class ComponentsMgr
	{
        static ComponentsMgr s_instance = new ComponentsMgr();
        List<PaperItemBase> m_userPictureList = new List<PaperItemBase>();

		private ComponentsMgr()
		{
            
		}

        public static ComponentsMgr ComponentsManager()
		{
			return s_instance;
		}

        public PaperItemBase createPaperItem(Common.WallPaperProperty pro)
        {
            PaperItemBase _item = null;
            try
            {
                // tags[1] picks the type: "dynamic" gives PaperItem and anything else gives
                // PaperItemStatic. Null tags, fewer than two tags or a failing constructor returns
                // null, and nothing is added to the list.
                if (pro.tags[1] == "dynamic")
                {
                    _item = new PaperItem(pro);
                }
                else
                {
                    _item = new PaperItemStatic(pro);
                }
            }
            catch (Exception ex)
            {
                return null;
            }

            m_userPictureList.Add(_item);
            return _item;
        }

        public List<PaperItemBase> getPaperItems()
		{
			// Returns the live list rather than a copy, so callers see later additions and can
			// also change it.
			return m_userPictureList;
		}
		
	}
	

}
