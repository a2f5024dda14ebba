namespace TALNENIX.Management
{
    /// <summary>
    /// The web pages that support the program: donate, and Go Pro (buy a licence)
    /// </summary>
    public static class DonateFactory
    {
        public static void ShowDonate()
        {
            AppHelper.OpenUrl(AppHelper.GetConstant("Url_Donate"));
        }

        public static void ShowGoPro()
        {
            AppHelper.OpenUrl(AppHelper.GetConstant("Url_GoPro"));
        }
    }
}
