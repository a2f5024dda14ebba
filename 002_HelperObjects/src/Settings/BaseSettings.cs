namespace TALNENIX.Management
{
    public class BaseSettings
    {
        int version;

        public int Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }
    }
}
