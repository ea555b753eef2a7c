/*
 * Stand-in for the video renderer, which is not rebuilt here: it opens the URL on the video server
 * and shows what it plays, or the error when the URL can't be opened.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace RenveNex
{
    public class VideoPlayer : Label
    {
        public void Play(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    Text = "Přehrává se " + url + " (" + client.DownloadData(url).Length + " B)";
                }
            }
            catch (Exception ex)
            {
                Text = "Chyba přehrávání " + url + ": " + ex.Message;
            }
        }
    }
}
