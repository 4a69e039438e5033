/*
 * Holds a single version string, which stays null until Verion is set.
 */
namespace AutoUpdate
{
    public class VersionFile
    {
        private string _Verion = null;
        public string Verion
        {
            get { return _Verion; }
            set { _Verion = value; }
        }
    }
}
