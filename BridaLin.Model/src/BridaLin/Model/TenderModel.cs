/*
 * Contact and ownership details of a tendering party: name, contact person and phone, address,
 * enterprise, legal representative, remark and audit fields.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 招标人信息
    /// </summary>
    public class TenderModel
    {
        /// <summary>
        /// Shares its name with ProjectModel.TenderID, which stores the tendering party's ID on a
        /// project.
        /// </summary>
        public string TenderID { get; set; }
        public string TenderName { get; set; }
        public string ContactPerson { get; set; }
        public string ContactPhone { get; set; }
        public string Address { get; set; }
        public string EnterpriseID { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// 招标人法定代表人
        /// </summary>
        public string Chairman { get; set; }
    }
}
