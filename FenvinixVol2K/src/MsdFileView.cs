/*
 * Keeps an ordered list of file-view items, and each item takes a display color from a shared
 * palette by its position in that list. Items should be added through AddItem so that their index
 * is set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DorreRex;

namespace FenvinixVol2K
{
    public class MsdFileView : List<MsdFileViewItem>
    {
        public static Color[] FileViewItemColors;

        public MsdFileView()
        {
            // The palette is static, so it is built once by the first view constructed and then
            // shared by every view.
            if (FileViewItemColors == null)
            {
                FileViewItemColors = CMisc.MakeColors(64).ToArray<Color>();
            }
        }

        public void AddItem(MsdFileViewItem itm)
        {
            // The index is the count before adding, so it equals the item's position in the list.
            itm.ItemIndex = Count;
            Add(itm);
        }
    }


    public class MsdFileViewItem
    {
        public int ItemIndex;
        public FileDirectory m_fi;

        public Color ItemColor
        {
            // The index wraps around the 64-color palette, so item 70 gets color 6.
            get { return MsdFileView.FileViewItemColors[ItemIndex % MsdFileView.FileViewItemColors.Length]; }
        }

        public MsdFileViewItem(FileDirectory fi)
        {
            m_fi = fi;
        }
    }
}
