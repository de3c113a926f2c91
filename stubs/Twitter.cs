// Stand-in for the ActiveXperts Twitter Toolkit (TwitterTKLib) and Twitter's server:
// a tweet is appended to a local timeline file instead of being posted.
using System;
using System.IO;

namespace TwitterTKLib
{
    public class Twitter
    {
        private static readonly string[] arrErrors = { "Success", "Cannot read key file", "Key file lacks key or secret", "Keys not loaded", "Message empty or over 280 characters" };
        private string strConsumerKey;
        private string strAccessKey;

        public int LastError;

        public string Build => typeof(Twitter).Assembly.GetName().Version.ToString();

        public string Module => typeof(Twitter).Assembly.Location;

        public void Clear()
        {
            strConsumerKey = strAccessKey = null;
            LastError = 0;
        }

        public void LoadConsumerKey(string strFile)
        {
            strConsumerKey = LoadKey(strFile);
        }

        public void LoadAccessKey(string strFile)
        {
            strAccessKey = LoadKey(strFile);
        }

        // A key file: the key on its first line, its secret on the second
        private string LoadKey(string strFile)
        {
            string[] arrLines;
            try
            {
                arrLines = File.ReadAllLines(strFile.Replace('\\', Path.DirectorySeparatorChar));
            }
            catch (Exception)
            {
                LastError = 1;
                return null;
            }
            LastError = arrLines.Length < 2 || arrLines[0] == "" || arrLines[1] == "" ? 2 : 0;
            return LastError == 0 ? arrLines[0] : null;
        }

        public void Tweet(string strMessage)
        {
            if (strConsumerKey == null || strAccessKey == null)
            {
                LastError = 3;
            }
            else if (strMessage == "" || strMessage.Length > 280)
            {
                LastError = 4;
            }
            else
            {
                string strTimeline = Environment.GetEnvironmentVariable("TWITTER_TIMELINE") ?? Path.Combine(Path.GetTempPath(), "timeline.txt");
                File.AppendAllText(strTimeline, strAccessKey + " " + strMessage + Environment.NewLine);
                LastError = 0;
            }
        }

        public string GetErrorDescription(int nError)
        {
            return nError >= 0 && nError < arrErrors.Length ? arrErrors[nError] : "Unknown error";
        }
    }
}
