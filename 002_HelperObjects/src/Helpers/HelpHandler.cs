namespace TALNENIX.Management
{
    /// <summary>
    /// Opens a page of the online help, at a topic when one is given
    /// </summary>
    public static class HelpHandler
    {
        public static void ShowHelp(string page, string topic)
        {
            string url = AppHelper.GetConstant("Url_Help", page);
            if (!string.IsNullOrEmpty(topic))
                url += "#" + topic;
            AppHelper.OpenUrl(url);
        }
    }
}
