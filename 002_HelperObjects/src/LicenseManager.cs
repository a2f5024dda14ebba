using System;
using System.Net;
using System.Windows.Forms;
using TALNENIX.Management.Properties;

namespace TALNENIX.Management
{
    /// <summary>
    /// The program's licence, which the Pro items need. The licence server (LicenseServiceUrl, the local stand-in
    /// under stubs/licenseserver) refuses every key, and this source holds no way to tell a confirmation of the
    /// maker's server from any other answer: no answer, key, setting or date makes the program licensed
    /// </summary>
    public class LicenseManager
    {
        static LicenseManager instance;

        public static LicenseManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new LicenseManager();
                return instance;
            }
        }

        public bool IsLicensed { get; private set; }

        public string RegistrationText { get; private set; }

        public DateTime LicenseEndDate { get; private set; }

        /// <summary>
        /// Asks the licence key and sends it to the licence server; the program stays unlicensed, which this
        /// reports by throwing the licence message
        /// </summary>
        public void ConfirmLicense()
        {
            using (LicenseKeyForm form = new LicenseKeyForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (WebClient client = new WebClient())
                            client.UploadString(Settings.Default.LicenseServiceUrl, form.LicenseKey);
                    }
                    catch (WebException ex)
                    {
                        if (ex.Status != WebExceptionStatus.ProtocolError)
                            throw;
                    }
                }
            }
            throw new Exception(Resources.NoLicensePresent);
        }

        public void Unregister()
        {
            IsLicensed = false;
            RegistrationText = null;
            LicenseEndDate = DateTime.MinValue;
        }

        /// <summary>
        /// The Pro items ask this first: without a licence it says so with the licence message
        /// </summary>
        public bool CheckLicense(IWin32Window owner)
        {
            if (!IsLicensed)
                Messages.Warning(owner, Resources.NoLicensePresent);
            return IsLicensed;
        }
    }
}
