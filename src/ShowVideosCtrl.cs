/*
 * Lets the user set a time window around one event, lists each camera's recordings for it, and
 * plays or saves the checked ones. Inicialize or RefeshView resolve the event time into
 * dtMainFrom/dtMainTo and dtTimeEvetColl, set the pickers from it, then FillCameras starts one
 * video query per camera. Each completion callback counts down sendQueryOnVideos and adds that
 * camera's child rows. When the count reaches zero it re-enables the tree and may start playback.
 * The inicialized flag gates the four ValueChanged handlers so each can rewrite its partner
 * control without triggering it back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.Odbc;

#pragma warning disable 0168

namespace RenveNex
{
    public partial class ShowVideosCtrl : UserControl
    {
        [DllImport("kernel32.dll")]
        public static extern Int32 GetProfileString(String lpAppName, String lpKeyName, String lpDefault, String lpReturnedString, Int32 nSize);

        /// <summary>
        /// Seconds before the event. Inicialize and RefeshView subtract it from dtMainFrom for
        /// dtFrom, and FillCameras passes it to every camera query.
        /// </summary>
        public int intervalBefore = 30;
        /// <summary>
        /// Seconds after the event, added to dtMainTo for dtTo and passed to every camera query.
        /// </summary>
        public int intervalAfter = 30;

        /// <summary>
        /// Both anchors are set to the same event time by InicializeTimeEventColl; the pickers and
        /// intervals are measured from them.
        /// </summary>
        private DateTime dtMainFrom;
        private DateTime dtMainTo;

        /// <summary>
        /// Camera queries still outstanding: set to the camera count in FillCameras and decremented
        /// by each completion callback.
        /// </summary>
        private int sendQueryOnVideos = 0;

        /// <summary>
        /// While false, the ValueChanged handlers return at once. Each handler clears it while
        /// writing the partner control so that control's handler does not run. Inicialize clears it
        /// while it sets the controls itself.
        /// </summary>
        private bool inicialized = false;

        /// <summary>
        /// When true, the last completion callback starts playback. RefeshView sets it only if the
        /// video tab is already selected.
        /// </summary>
        private bool AfterStartVideo = false;

        private List<DateTime> dtTimeEvetColl = new List<DateTime>();

        public ShowVideosCtrl()
        {
            InitializeComponent();
        }

        private void nmIntervalBefore_ValueChanged(object sender, EventArgs e)
        {
            if (!inicialized)
                return;

            inicialized = false;
            intervalBefore = Convert.ToInt32(nmIntervalBefore.Value);
            // Example: event at 12:00:00 and value 45 gives dtFrom 11:59:15; the tree is then
            // locked until the videos are reloaded.
            dtFrom.Value = dtMainFrom.AddSeconds(-intervalBefore);
            DissabledSelectVideos();
            inicialized = true;
        }

        private void dtFromTime_ValueChanged(object sender, EventArgs e)
        {
            if (!inicialized)
                return;

            inicialized = false;
            TimeSpan ts = dtMainFrom - dtFrom.Value;
            // Example: event 12:00:00, picker 11:58:00 gives 120. Because of Math.Abs, a start of
            // 12:00:10 also gives a positive 10. Convert.ToInt32 rounds fractional seconds.
            intervalBefore = Math.Abs(Convert.ToInt32(ts.TotalSeconds));
            nmIntervalBefore.Value = intervalBefore;
            DissabledSelectVideos();
            inicialized = true;
        }

        private void nmIntervalAfter_ValueChanged(object sender, EventArgs e)
        {
            if (!inicialized)
                return;

            inicialized = false;
            intervalAfter = Convert.ToInt32(nmIntervalAfter.Value);
            dtTo.Value = dtMainTo.AddSeconds(intervalAfter);
            DissabledSelectVideos();
            inicialized = true;
        }

        private void dtTo_ValueChanged(object sender, EventArgs e)
        {
            if (!inicialized)
                return;

            inicialized = false;
            TimeSpan ts = dtMainTo - dtTo.Value;
            // The difference is normally negative (event minus a later end), so Math.Abs turns for
            // example -90 into 90.
            intervalAfter = Math.Abs(Convert.ToInt32(ts.TotalSeconds));
            nmIntervalAfter.Value = intervalAfter;
            DissabledSelectVideos();
            inicialized = true;
        }

        /// <summary>
        /// Only the first element of the list passed in is checked. noDef and zrcadlo match no
        /// branch, which leaves the time list empty and the main times unchanged.
        /// </summary>
        public enum TypeDatasToShow
        {
            noDef,
            platba,
            storno,
            slevy,
            presunyMeziUcty,
            smenaStart,
            smenaStop,
            userLogin,
            userLogOut,
            zrcadlo
        }

        public void Inicialize(List<object> idColl, ConnectToDb conToDb, List<TypeDatasToShow> tpDateShowColl)
        {
            // Cleared first so that setting the pickers and numeric boxes below does not run their
            // handlers. The event time must be resolved before the pickers, which are derived from
            // it.
            this.inicialized = false;
            this.AfterStartVideo = false;
            InicializeTimeEventColl(idColl, tpDateShowColl);

            dtFrom.Value = dtMainFrom.AddSeconds(-intervalBefore);
            dtTo.Value = dtMainTo.AddSeconds(intervalAfter);

            nmIntervalBefore.Value = intervalBefore;
            nmIntervalAfter.Value = intervalAfter;     

            FillCameras(this.dtTimeEvetColl);

            this.inicialized = true;
        }

        /// <summary>
        /// Unlike Inicialize, this leaves the numeric boxes as they are and re-enables the handlers
        /// before reloading. It arms AfterStartVideo when the video tab is showing, so playback
        /// restarts once every query has completed.
        /// </summary>
        public void RefeshView(List<object> idColl, ConnectToDb conToDb, List<TypeDatasToShow> tpDateShowColl)
        {
            this.inicialized = false;
            this.AfterStartVideo = false;
            InicializeTimeEventColl(idColl, tpDateShowColl);

            dtFrom.Value = dtMainFrom.AddSeconds(-intervalBefore);
            dtTo.Value = dtMainTo.AddSeconds(intervalAfter);

            this.inicialized = true;

            FillCameras(this.dtTimeEvetColl);
            if (tbCtrlVideos.SelectedTab == tbPgVideo)
            {
                this.AfterStartVideo = true;
            }            
        }

        /// <summary>
        /// Needs at least one element in both lists, or indexing [0] throws. platba and slevy read
        /// the closed time of the ucet row, and storno reads cas of the snop row. The remaining
        /// kinds cast idColl[0] to DateTime. Every row read is added to the list, but each one
        /// overwrites the main times, so the last row wins.
        /// </summary>
        private void InicializeTimeEventColl(List<object> idColl, List<TypeDatasToShow> tpDateShowColl)
        {
            dtTimeEvetColl.Clear();
            TypeDatasToShow tpDateShow = tpDateShowColl[0];
            if (tpDateShow == TypeDatasToShow.platba || tpDateShow == TypeDatasToShow.slevy)
            {
                // ODBC binds ? markers by position, so the parameter name below is not used for
                // matching.
                OdbcCommand odbcComm = new OdbcCommand("select u.closed from ucet u where u.ID = ?", ConnectToDb.connection);
                odbcComm.Parameters.AddWithValue("@id", idColl[0]);
                OdbcDataReader dr = odbcComm.ExecuteReader();

                while (dr.Read())
                {
                    dtTimeEvetColl.Add(dr.GetDateTime(0));
                    this.dtMainTo = dr.GetDateTime(0);
                    this.dtMainFrom = dr.GetDateTime(0);
                }
                dr.Close();
                odbcComm.Dispose();
            }
            else if (tpDateShow == TypeDatasToShow.storno)
            {
                OdbcCommand odbcComm = new OdbcCommand("select s.cas from snop s where s.ID = ?", ConnectToDb.connection);
                odbcComm.Parameters.AddWithValue("@id", idColl[0]);
                OdbcDataReader dr = odbcComm.ExecuteReader();

                while (dr.Read())
                {
                    dtTimeEvetColl.Add(dr.GetDateTime(0));

                    this.dtMainTo = dr.GetDateTime(0);
                    this.dtMainFrom = dr.GetDateTime(0);
                }
                dr.Close();
                odbcComm.Dispose();
            }
            else if (tpDateShow == TypeDatasToShow.userLogin || tpDateShow == TypeDatasToShow.userLogOut || tpDateShow == TypeDatasToShow.smenaStart || tpDateShow == TypeDatasToShow.smenaStop || tpDateShow == TypeDatasToShow.presunyMeziUcty)
            {
                dtTimeEvetColl.Add((DateTime)idColl[0]);

                this.dtMainTo = (DateTime)idColl[0];
                this.dtMainFrom = (DateTime)idColl[0];
            }
        }

        /// <summary>
        /// Keys (camera id + row text) of the videos checked before a reload, so the checks can be
        /// restored when the same rows come back.
        /// </summary>
        private List<string> selectedVideoKeys = new List<string>();
        private void FillCameras(List<DateTime> dtTimeEvetColl)
        {
            this.selectedVideoKeys.Clear();
            // The checked children are harvested before the rows are cleared, since the tree is
            // rebuilt from scratch below.
            foreach (TreeListViewItem lvCam in this.treeListViewCams.Items)
            {
                for (int i = 0; i < lvCam.Items.Count; i++)
                {
                    if (lvCam.Items[i].Checked)
                    {
                        this.selectedVideoKeys.Add(((Camera)lvCam.Tag).id + lvCam.Items[i].Text);
                    }
                }
                lvCam.Items.Clear();
                ((Camera)lvCam.Tag).getVideosCompleted -= new Camera.EventGetVideoCompleted(cmr_GetVideosCompleted);
            }

            // The camera objects are new on each call. The completion callback finds its row by
            // reference equality between the row Tag and e.CameraSend.
            List<Camera> camColl = Camera.LoadFromDb();

            this.treeListViewCams.Items.Clear();
            this.sendQueryOnVideos = 0;
            foreach (Camera cmr in camColl)
            {
                TreeListViewItem listViewItem = new TreeListViewItem();
                listViewItem.Text = cmr.name;
                listViewItem.Tag = cmr;
                cmr.getVideosCompleted += new Camera.EventGetVideoCompleted(cmr_GetVideosCompleted);
                cmr.GetVideos(dtTimeEvetColl, intervalBefore, intervalAfter);
                this.sendQueryOnVideos++;
                this.treeListViewCams.Items.Add(listViewItem);
            }

            this.lblReadVideosSetText();
        }

        private void btnRefreshVidea_Click(object sender, EventArgs e)
        {
            FillCameras(dtTimeEvetColl);
        }

        /// <summary>
        /// Locks the list and shows a notice until the user reloads. The two OK buttons and the
        /// refresh button all call btnRefreshVidea_Click.
        /// </summary>
        private void DissabledSelectVideos()
        {
            lbReadVideos.Visible = true;
            lbReadVideos.Text = string.Format("Při změně časů je potřeba znova načíst dostuná videa ze servru");
            treeListViewCams.Enabled = false;
        }

        private void lblReadVideosSetText()
        {
            if (this.sendQueryOnVideos <= 0)
            {
                lbReadVideos.Visible = false;
                return;
            }

            lbReadVideos.Visible = true;
            // Example: 5 camera rows with 2 queries pending shows (3/5).
            lbReadVideos.Text = string.Format("Načítám dostupná videa ({0}/{1})", this.treeListViewCams.Items.Count - this.sendQueryOnVideos, this.treeListViewCams.Items.Count);
        }

        private void cmr_GetVideosCompleted(object sender, Camera.ArgGetVideosCompleted e)
        {
            // Decremented before the error check, so a failed camera still counts as finished and
            // adds no rows.
            this.sendQueryOnVideos--;
            this.lblReadVideosSetText();

            if (e.Error == null)
            {
                TreeListViewItem lvCam = null;
                foreach (TreeListViewItem item in this.treeListViewCams.Items)
                {
                    if (item.Tag == e.CameraSend)
                    {
                        lvCam = item;
                        break;
                    }
                }

                if (lvCam != null && e.VideosUrlColl.Count > 0)
                {
                    foreach (string[] videoDescr in e.VideosUrlColl)
                    {
                        // Only 12-element descriptors become rows. Elements 0, 2 and 10 fill the
                        // first three columns. 7 and 8 fill the fourth as "7: 8" only when 7 is
                        // non-empty and not "0".
                        if (videoDescr.GetLength(0) == 12)
                        {
                            TreeListViewItem itVideo = new TreeListViewItem(videoDescr[0]);
                            itVideo.SubItems.Add(videoDescr[2]);
                            itVideo.SubItems.Add(videoDescr[10]);

                            if (!String.IsNullOrEmpty(videoDescr[7]) && videoDescr[7] != "0")
                            {
                                itVideo.SubItems.Add(videoDescr[7] + ": " + videoDescr[8]);
                            }
                            else
                            {
                                itVideo.SubItems.Add("");
                            }


                            // Order matters: play reads index 0 as the camera entry and 2 as the
                            // video, and download reads index 1.
                            List<string> rs = new List<string>();
                            rs.Add(videoDescr[0]);
                            rs.Add(videoDescr[5]);
                            rs.Add(videoDescr[11]);
                            itVideo.Tag = rs;

                            for (int i = 0; i < selectedVideoKeys.Count; i++)
                            {
                                if (selectedVideoKeys[i] == e.CameraSend.id + videoDescr[0])
                                {
                                    itVideo.Checked = true;
                                    // The matched key is removed so it cannot check another row.
                                    selectedVideoKeys.RemoveAt(i);
                                }
                            }

                            lvCam.Items.Add(itVideo);
                        }
                    }
                }
            }
            // Only the callback that completes the last outstanding query re-enables the tree.
            if (this.sendQueryOnVideos <= 0)
            {
                this.treeListViewCams.Enabled = true;

                if (this.AfterStartVideo)
                    tlBtnPlay_Click(this,null);
            }
        }

        public void LoadEnableVideos()
        {
        }

        private void treeListViewCams_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }

        private void tlBtnPlay_Click(object sender, EventArgs e)
        {
            // Check boxes are recursive, so camera rows can be checked too. Their Tag is a Camera,
            // and the type test below skips them.
            if (this.treeListViewCams.CheckedItems.GetLength(0) == 0)
            {
                MessageBox.Show("Není vybráno žádné video", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            List<string> vds = new List<string>();
            List<string> cms = new List<string>();            
            foreach (TreeListViewItem itVideo in this.treeListViewCams.CheckedItems)
            {
                if (itVideo.Tag is List<string>)
                {
                    cms.Add(((List<string>)itVideo.Tag)[0]);
                    vds.Add(((List<string>)itVideo.Tag)[2]);
                }
            }

            // cms and vds are filled together, so the i-th camera entry pairs with the i-th video.
            this.showCamsColl.ShowCameras(null, true, cms, vds);
        }    
    
        private void tlBtnDownload_Click(object sender, EventArgs e)
        {
            if (this.treeListViewCams.CheckedItems.GetLength(0) == 0)
            {
                MessageBox.Show("Není vybráno žádné video", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<string> vds = new List<string>();            
            foreach (TreeListViewItem itVideo in this.treeListViewCams.CheckedItems)
            {
                if (itVideo.Tag is List<string>)
                {
                    // Download uses element 1 of each row's Tag, unlike play.
                    vds.Add(((List<string>)itVideo.Tag)[1]);
                }
            }

            this.showCamsColl.DownloadVideos(vds);
        }

        private void tbCtrlVideos_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void tbCtrlVideos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching to the video tab plays the checked videos, or shows the none-selected
            // message.
            if (tbCtrlVideos.SelectedTab == tbPgVideo)
            {
                tlBtnPlay_Click(this, null);
            }
        }
    }
}
#pragma warning restore 0168
