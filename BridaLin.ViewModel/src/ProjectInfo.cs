/*
 * Carries one project and section pair together with one supervisor's ID, name and numeric type
 * code, as a flat record with no behaviour.
 */
namespace BridaLin.ViewModel
{
    public class ProjectInfo
    {
        /// <summary>
        /// 工程Id
        /// </summary>
        public string ProjectID { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 工程编码
        /// </summary>
        public string ProjectNum { get; set; }

        /// <summary>
        /// 监督人Id  
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 监督人身份类型 0邀请监督人 1非邀请监督人
        /// </summary>
        public int UserType { get; set; }

        /// <summary>
        /// UserName has no doc comment and is set independently of UserID.
        /// </summary>
        public string UserName { get; set; }
    }

}
