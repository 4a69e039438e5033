/*
 * Holds one API endpoint configuration row, tying an ApiUrl to an enterprise and a project source;
 * every field, CreateTime included, is a plain string.
 */
namespace BridaLin.Model
{
    public class ApiConfigModel
    { 

        public string ID { get; set; }

        public string EnterpriseID { get; set; }

        public string ProjectSourceID { get; set; }

        public string ApiUrl { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public string CreateTime { get; set; }

    }
}
