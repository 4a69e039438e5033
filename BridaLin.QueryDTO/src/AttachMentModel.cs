/*
 * Carries attachment entries (a checked flag, a name and a sort number), either one at a time or
 * as a list wrapped in AttachMentModelList.
 */
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
   public class AttachMentModel
    {
        public bool IsChedked { get; set; }
        public string AttachMentName { get; set; }

        public int SortNumber { get; set; }
    }

    public class AttachMentModelList
    {
        public List<AttachMentModel> Attachment { get; set; }
    }
}
