// Stand-in for the licensing library TreeksLicensingLibrary2, which can't be had here. It plays a
// licence server that always refuses: the licence is a demo with no features, and no key activates.
using System.Collections.Generic;

namespace TreeksLicensingLibrary2.EasyIntegration
{
    public class TLLInterface
    {
        public TLLInterface(string licenseFile, string key)
        {
            MyLicense = new License();
        }

        public License MyLicense { get; private set; }

        /// <summary>
        /// Asks the licence server to activate the key. The stand-in refuses every key.
        /// </summary>
        public bool ActivateLicense(string key)
        {
            return false;
        }
    }

    public class License
    {
        public List<string> AllowedFeatures { get; } = new List<string>();

        public bool IsDemo
        {
            get { return true; }
        }
    }
}
