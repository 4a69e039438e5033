/*
 * Ties a template library entry to a project and bid section by name, numbers, IDs and user.
 */
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
    public class TemplateProjectBidLibraryVM : BaseVM
    {
        public string ProjectName { get; set; }

        public string ProjectNumber { get; set; }

        public string BidSectionNum { get; set; }

        public string BidSectionID { get; set; }

        public string SectionSourceID { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// 唯一编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Not nullable, so it reads 0 unless it is set.
        /// </summary>
        public int IsPrePart { get; set; }

        public string TendProjectId { get; set; }
    }
}
