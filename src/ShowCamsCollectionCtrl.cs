/*
 * The "Dostupná videa" tab: one captioned player view per video to play, and the download of the
 * videos to save into a folder chosen by the user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace RenveNex
{
    public class ShowCamsCollectionCtrl : UserControl
    {
        /// <summary>
        /// Clears the views it showed last time, so each call replaces them. cameras and videos are
        /// read by the same index, and videos[i] is read only when play is true. Each group box is
        /// 80 px high and placed 86 px below the one before: the third one (i = 2) has its top at 3
        /// + 2 * 86 = 175.
        /// </summary>
        public void ShowCameras(object sender, bool play, List<string> cameras, List<string> videos)
        {
            this.Controls.Clear();
            for (int i = 0; i < cameras.Count; i++)
            {
                GroupBox grCamera = new GroupBox();
                grCamera.Text = cameras[i];
                grCamera.SetBounds(3, 3 + i * 86, 600, 80);
                VideoPlayer player = new VideoPlayer();
                player.Dock = DockStyle.Fill;
                grCamera.Controls.Add(player);
                this.Controls.Add(grCamera);
                if (play)
                    player.Play(videos[i]);
            }
        }

        /// <summary>
        /// Returns without downloading anything when the folder dialog is cancelled. The files are
        /// downloaded one by one, synchronously, on the calling thread. If a download fails, a
        /// message box reports it and the loop goes on to the next URL.
        /// </summary>
        public void DownloadVideos(List<string> urls)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            foreach (string url in urls)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        // The file name is the last segment of the URL path, so .../files/2/x.avi
                        // is saved as x.avi in the chosen folder.
                        client.DownloadFile(url, Path.Combine(dlg.SelectedPath, Path.GetFileName(new Uri(url).LocalPath)));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Video " + url + " se nepodařilo stáhnout: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
