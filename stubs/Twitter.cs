// Stand-in for the ActiveXperts Twitter Toolkit (TwitterTKLib) and Twitter's server:
// a tweet is appended to a local timeline file instead of being posted.
using System;
using System.IO;

namespace TwitterTKLib
{
    public class Twitter
    {
        private static readonly string[] arrErrors = { "Success", "Cannot read key file", "Key file lacks key or secret" };
        private string strAccessKey;

        public int LastError;

        public string Build => typeof(Twitter).Assembly.GetName().Version.ToString();

        public string Module => typeof(Twitter).Assembly.Location;

        public void Clear()
        {
            strAccessKey = null;
            LastError = 0;
        }

        public void LoadConsumerKey(string strFile)
        {
            // This stub checks the consumer key file but discards the key, whereas the real
            // toolkit needs that key to sign its requests.
            LoadKey(strFile);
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
                arrLines = File.ReadAllLines(strFile);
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
            string strTimeline = Environment.GetEnvironmentVariable("TWITTER_TIMELINE") ?? Path.Combine(Path.GetTempPath(), "timeline.txt");
            File.AppendAllText(strTimeline, strAccessKey + " " + strMessage + Environment.NewLine);
            LastError = 0;
        }

        public string GetErrorDescription(int nError)
        {
            return arrErrors[nError];
        }
    }
}
