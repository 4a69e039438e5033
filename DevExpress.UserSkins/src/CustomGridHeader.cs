/*
 * Exposes two fixed strings, a skin name and a lowercase string ending in a period, through a
 * read-only property.
 */
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.LookAndFeel;

namespace DevExpress.UserSkins {
    public class CustomGridHeader {
        public CustomGridHeader() {
        }

        public string[] SkinInfo1
        {
            get
            {
                // Each read builds a new array, so changes a caller makes to its elements never
                // reach later reads.
                return new string[] { "CustomGridHeaderSkin", "customgridheaderskin." };
            }
        }
    }
}
