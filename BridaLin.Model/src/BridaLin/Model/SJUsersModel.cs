/*
 * User record with a Guid key, account and login tracking. ID and Status are non-nullable and read
 * Guid.Empty and 0 when unset. The other value-type members are nullable.
 */
using System;

namespace BridaLin.Model
{
    public class SJUsersModel
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Account { get; set; }
        public Guid? CompanyID { get; set; }
        public DateTime? CurrentLoginTime { get; set; }
        public int Status { get; set; }
        public int? Sex { get; set; }
        public string Note { get; set; }
        public DateTime? CreateTime { get; set; }
        public string LastLoginIP { get; set; }
        public DateTime? LastLoginTime { get; set; }
        public int? LoginTimes { get; set; }
        public string PhoneNumber { get; set; }
        public string WorkerCode { get; set; }
    }
}
