/*
 * One camera of the cameras table and the queries on its video server. GetVideos returns at once;
 * the answer comes back through getVideosCompleted on the thread that asked. The server answers one
 * recording per line, with the 12 fields of its descriptor separated by tabs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.Net;
using System.Text;

namespace RenveNex
{
    public class Camera
    {
        public delegate void EventGetVideoCompleted(object sender, ArgGetVideosCompleted e);

        public class ArgGetVideosCompleted : EventArgs
        {
            public Exception Error;
            public Camera CameraSend;
            public List<string[]> VideosUrlColl = new List<string[]>();
        }

        public event EventGetVideoCompleted getVideosCompleted;

        public int id;
        public string name;
        /// <summary>
        /// Address of the video server, the VideoServer setting of the host's configuration file.
        /// </summary>
        public string server;

        public static List<Camera> LoadFromDb()
        {
            List<Camera> camColl = new List<Camera>();
            using (OdbcCommand odbcComm = new OdbcCommand("select c.ID, c.name from cameras c", ConnectToDb.connection))
            using (OdbcDataReader dr = odbcComm.ExecuteReader())
            {
                while (dr.Read())
                {
                    Camera cmr = new Camera();
                    cmr.id = dr.GetInt32(0);
                    cmr.name = dr.GetString(1);
                    cmr.server = ConfigurationManager.AppSettings["VideoServer"];
                    camColl.Add(cmr);
                }
            }
            return camColl;
        }

        /// <summary>
        /// Asks for the recordings that overlap [time - before s, time + after s] of any of the times.
        /// </summary>
        public void GetVideos(List<DateTime> dtTimeEvetColl, int before, int after)
        {
            StringBuilder query = new StringBuilder(server + "videos?camera=" + id);
            foreach (DateTime dt in dtTimeEvetColl)
            {
                query.Append("&window=" + dt.AddSeconds(-before).ToString("yyyyMMddHHmmss") + "-" + dt.AddSeconds(after).ToString("yyyyMMddHHmmss"));
            }

            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(client_DownloadStringCompleted);
            client.DownloadStringAsync(new Uri(query.ToString()));
        }

        private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            ArgGetVideosCompleted arg = new ArgGetVideosCompleted();
            arg.CameraSend = this;
            arg.Error = e.Error;
            if (e.Error == null)
            {
                foreach (string line in e.Result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    arg.VideosUrlColl.Add(line.Split('\t'));
                }
            }

            if (getVideosCompleted != null)
                getVideosCompleted(this, arg);
        }
    }
}
