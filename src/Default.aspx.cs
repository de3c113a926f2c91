/*
 * Sends a tweet from a web page through the TwitterTKLib toolkit. On first load it fills the
 * key-file boxes with the toolkit's sample key paths, built from the install root stored in the
 * registry. On the button click it clears the toolkit object, loads the consumer key, then the
 * access key, then tweets. The access key and the tweet are gated on LastError being 0, and the
 * final code is always shown.
 */
using System;
using Microsoft.Win32;
using System.IO;

namespace twittercsharp
{
    public partial class _Default : System.Web.UI.Page
    {

        public TwitterTKLib.Twitter objTwitter = new TwitterTKLib.Twitter();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so values typed into the boxes survive postbacks.
            if (!IsPostBack)
            {
                string strConsumerKeyFile = "";
                string strAccessKeyFile = "";

                // Show build and module information
                ctlInfo.Text = "Build: " + objTwitter.Build + "; Module: " + objTwitter.Module;

                ctlConsumerKeyFile.Text = "";
                ctlAccessKeyFile.Text = "";
                ctlMessage.Text = "";
                ctlResult.Text = "";

                // Get Key files
                GetSamplesKeyFiles(ref strConsumerKeyFile, ref strAccessKeyFile);

                ctlConsumerKeyFile.Text = strConsumerKeyFile;
                ctlAccessKeyFile.Text = strAccessKeyFile;
            }
        }

        //Get Twitter Toolkit sample access and consumer key files locations
        private static void GetSamplesKeyFiles(ref string strConsumerKeyFile, ref string strAccessKeyFile)
        {
            RegistryKey ObjRegistry;
            string strInstallRoot;
            string strConsumerKeySample = @"Samples\Consumer.key";
            string strAccessKeySample = @"Samples\Access.key";

            // The key is opened read-only; if it is absent, OpenSubKey returns null and the next
            // line throws.
            ObjRegistry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ActiveXperts\Twitter Toolkit", false);
            strInstallRoot = ObjRegistry.GetValue("InstallRoot").ToString();
            ObjRegistry.Close();

            strConsumerKeyFile = Path.Combine(strInstallRoot, strConsumerKeySample);
            strAccessKeyFile = Path.Combine(strInstallRoot, strAccessKeySample);
        }

        //Get the full path of a key file in the samples folder, or "" for a file elsewhere
        private static string SamplesKeyFile(string strKeyFile)
        {
            string strConsumerKeyFile = "";
            string strAccessKeyFile = "";

            GetSamplesKeyFiles(ref strConsumerKeyFile, ref strAccessKeyFile);
            // Backslashes become slashes, and the path is made full so that ".." segments
            // collapse. For example, with root C:\TK, "C:\TK\Samples\..\Consumer.key" resolves to
            // C:\TK\Consumer.key, whose folder differs, so "" is returned.
            strKeyFile = Path.GetFullPath(Path.Combine(".", strKeyFile.Replace('\\', '/')));
            strConsumerKeyFile = Path.GetFullPath(strConsumerKeyFile.Replace('\\', '/'));
            // Only folders are compared, so any file name inside the samples folder passes; both
            // keys are checked against the consumer key's folder.
            return Path.GetDirectoryName(strKeyFile) == Path.GetDirectoryName(strConsumerKeyFile) ? strKeyFile : "";
        }

        protected void ctlTweet_Click(object sender, EventArgs e)
        {
            // Clear all settings
            objTwitter.Clear();

            // Load Consumer Key first
            objTwitter.LoadConsumerKey(SamplesKeyFile(ctlConsumerKeyFile.Text));
            if (objTwitter.LastError == 0)
            {
                // Load Access Key second
                objTwitter.LoadAccessKey(SamplesKeyFile(ctlAccessKeyFile.Text));
            }

            if (objTwitter.LastError == 0)
            {
                objTwitter.Tweet(ctlMessage.Text);
            }

            // Shown even on success, when the code is 0.
            ctlResult.Text = objTwitter.LastError + ": " + objTwitter.GetErrorDescription(objTwitter.LastError);
        }
    }
}
