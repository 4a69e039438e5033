/*
 * Describes one tree list row by ID and ParentID strings, with a name, sort number, catalog flag,
 * ItemBindPage and an untyped Tag.
 */
using BridaLin.Model;

namespace BridaLin.Model
{
    public class TreeListModel
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string ItemName { get; set; }
        public ItemBindPage ItemBindPage { get; set; }
        public int IsCatalog { get; set; }
        public int SortNumber { get; set; }
        public object Tag { get; set; }
    }
}
