using System.Security;

namespace TALNENIX.Management
{
    public class BaseSetting
    {
        protected string toXml(string text)
        {
            if (text == null)
                return null;
            return SecurityElement.Escape(text);
        }

        protected string toText(string xml)
        {
            if (xml == null)
                return null;
            return xml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
        }
    }
}
