namespace RenveNex
{
    partial class ShowVideosCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
            this.tbCtrlVideos = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbReadVideos = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.treeListViewCams = new System.Windows.Forms.TreeListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imgListSmall = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.nmIntervalAfter = new System.Windows.Forms.NumericUpDown();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.nmIntervalBefore = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPgVideo = new System.Windows.Forms.TabPage();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imgListBig = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnOK1 = new System.Windows.Forms.Button();
            this.btnRefreshVidea = new System.Windows.Forms.Button();
            this.tlBtnPlay = new System.Windows.Forms.ToolStripButton();
            this.tlBtnDownload = new System.Windows.Forms.ToolStripButton();
            this.showCamsColl = new ShowCamsCollectionCtrl();
            this.tbCtrlVideos.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalBefore)).BeginInit();
            this.tbPgVideo.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCtrlVideos
            // 
            this.tbCtrlVideos.Controls.Add(this.tabPage1);
            this.tbCtrlVideos.Controls.Add(this.tbPgVideo);
            this.tbCtrlVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlVideos.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlVideos.Name = "tbCtrlVideos";
            this.tbCtrlVideos.SelectedIndex = 0;
            this.tbCtrlVideos.Size = new System.Drawing.Size(866, 533);
            this.tbCtrlVideos.TabIndex = 16;
            this.tbCtrlVideos.VisibleChanged += new System.EventHandler(this.tbCtrlVideos_VisibleChanged);
            this.tbCtrlVideos.SelectedIndexChanged += new System.EventHandler(this.tbCtrlVideos_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnOK1);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage1.Controls.Add(this.lbReadVideos);
            this.tabPage1.Controls.Add(this.btnRefreshVidea);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.treeListViewCams);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.dtFrom);
            this.tabPage1.Controls.Add(this.nmIntervalAfter);
            this.tabPage1.Controls.Add(this.dtTo);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.nmIntervalBefore);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(858, 507);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Nastavení";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lbReadVideos
            // 
            this.lbReadVideos.AutoSize = true;
            this.lbReadVideos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadVideos.Location = new System.Drawing.Point(138, 122);
            this.lbReadVideos.Name = "lbReadVideos";
            this.lbReadVideos.Size = new System.Drawing.Size(0, 13);
            this.lbReadVideos.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(509, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "s";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(190, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "s";
            // 
            // treeListViewCams
            // 
            this.treeListViewCams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListViewCams.CheckBoxes = System.Windows.Forms.CheckBoxesTypes.Recursive;
            this.treeListViewCams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3});
            treeListViewItemCollectionComparer1.Column = 0;
            treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListViewCams.Comparer = treeListViewItemCollectionComparer1;
            this.treeListViewCams.Enabled = false;
            this.treeListViewCams.Location = new System.Drawing.Point(7, 138);
            this.treeListViewCams.Name = "treeListViewCams";
            this.treeListViewCams.ShowItemToolTips = true;
            this.treeListViewCams.Size = new System.Drawing.Size(845, 363);
            this.treeListViewCams.SmallImageList = this.imgListSmall;
            this.treeListViewCams.TabIndex = 13;
            this.treeListViewCams.UseCompatibleStateImageBehavior = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Kamera / Rozlišení videa";
            this.columnHeader1.Width = 206;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Čas dostupnosti videa";
            this.columnHeader2.Width = 122;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Umístění zdroje";
            this.columnHeader4.Width = 128;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Chyby";
            this.columnHeader3.Width = 385;
            // 
            // imgListSmall
            // 
            this.imgListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Začátek videa";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Kamery / dostupná videa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(334, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Interval po";
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "HH:mm:ss dd.MM.yyyy";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(88, 16);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(136, 20);
            this.dtFrom.TabIndex = 3;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFromTime_ValueChanged);
            // 
            // nmIntervalAfter
            // 
            this.nmIntervalAfter.Location = new System.Drawing.Point(407, 42);
            this.nmIntervalAfter.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nmIntervalAfter.Name = "nmIntervalAfter";
            this.nmIntervalAfter.Size = new System.Drawing.Size(99, 20);
            this.nmIntervalAfter.TabIndex = 10;
            this.nmIntervalAfter.ValueChanged += new System.EventHandler(this.nmIntervalAfter_ValueChanged);
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "HH:mm:ss dd.MM.yyyy";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(407, 16);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(139, 20);
            this.dtTo.TabIndex = 5;
            this.dtTo.ValueChanged += new System.EventHandler(this.dtTo_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Interval před";
            // 
            // nmIntervalBefore
            // 
            this.nmIntervalBefore.Location = new System.Drawing.Point(88, 42);
            this.nmIntervalBefore.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nmIntervalBefore.Name = "nmIntervalBefore";
            this.nmIntervalBefore.Size = new System.Drawing.Size(99, 20);
            this.nmIntervalBefore.TabIndex = 8;
            this.nmIntervalBefore.ValueChanged += new System.EventHandler(this.nmIntervalBefore_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(334, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Konec videa";
            // 
            // tbPgVideo
            // 
            this.tbPgVideo.Controls.Add(this.toolStripMain);
            this.tbPgVideo.Controls.Add(this.showCamsColl);
            this.tbPgVideo.Location = new System.Drawing.Point(4, 22);
            this.tbPgVideo.Name = "tbPgVideo";
            this.tbPgVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgVideo.Size = new System.Drawing.Size(858, 507);
            this.tbPgVideo.TabIndex = 1;
            this.tbPgVideo.Text = "Dostupná videa";
            this.tbPgVideo.UseVisualStyleBackColor = true;
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlBtnPlay,
            this.toolStripSeparator1,
            this.tlBtnDownload});
            this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripMain.Location = new System.Drawing.Point(3, 3);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMain.Size = new System.Drawing.Size(852, 39);
            this.toolStripMain.TabIndex = 21;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // imgListBig
            // 
            this.imgListBig.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListBig.ImageSize = new System.Drawing.Size(32, 32);
            this.imgListBig.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(224, 39);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnRefreshVidea_Click);
            // 
            // btnOK1
            // 
            this.btnOK1.Location = new System.Drawing.Point(547, 39);
            this.btnOK1.Name = "btnOK1";
            this.btnOK1.Size = new System.Drawing.Size(75, 23);
            this.btnOK1.TabIndex = 19;
            this.btnOK1.Text = "OK";
            this.btnOK1.UseVisualStyleBackColor = true;
            this.btnOK1.Click += new System.EventHandler(this.btnRefreshVidea_Click);
            // 
            // btnRefreshVidea
            // 
            this.btnRefreshVidea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshVidea.Image = global::RenveNex.Properties.Resources.refresh32;
            this.btnRefreshVidea.Location = new System.Drawing.Point(807, 92);
            this.btnRefreshVidea.Name = "btnRefreshVidea";
            this.btnRefreshVidea.Size = new System.Drawing.Size(45, 43);
            this.btnRefreshVidea.TabIndex = 16;
            this.btnRefreshVidea.UseVisualStyleBackColor = true;
            this.btnRefreshVidea.Click += new System.EventHandler(this.btnRefreshVidea_Click);
            // 
            // tlBtnPlay
            // 
            this.tlBtnPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlBtnPlay.Image = global::RenveNex.Properties.Resources.refresh32;
            this.tlBtnPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtnPlay.Name = "tlBtnPlay";
            this.tlBtnPlay.Size = new System.Drawing.Size(36, 36);
            this.tlBtnPlay.ToolTipText = "Aktualizovat";
            this.tlBtnPlay.Click += new System.EventHandler(this.tlBtnPlay_Click);
            // 
            // tlBtnDownload
            // 
            this.tlBtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlBtnDownload.Image = global::RenveNex.Properties.Resources.file_save_as_icon32;
            this.tlBtnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlBtnDownload.Name = "tlBtnDownload";
            this.tlBtnDownload.Size = new System.Drawing.Size(36, 36);
            this.tlBtnDownload.ToolTipText = "Uložit";
            this.tlBtnDownload.Click += new System.EventHandler(this.tlBtnDownload_Click);
            // 
            // showCamsColl
            // 
            this.showCamsColl.AutoScroll = true;
            this.showCamsColl.AutoSize = true;
            this.showCamsColl.BackColor = System.Drawing.SystemColors.Control;
            this.showCamsColl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showCamsColl.Location = new System.Drawing.Point(3, 3);
            this.showCamsColl.Name = "showCamsColl";
            this.showCamsColl.Size = new System.Drawing.Size(852, 501);
            this.showCamsColl.TabIndex = 20;
            // 
            // ShowVideosCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbCtrlVideos);
            this.Name = "ShowVideosCtrl";
            this.Size = new System.Drawing.Size(866, 533);
            this.tbCtrlVideos.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalBefore)).EndInit();
            this.tbPgVideo.ResumeLayout(false);
            this.tbPgVideo.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbCtrlVideos;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnRefreshVidea;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TreeListView treeListViewCams;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.NumericUpDown nmIntervalAfter;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nmIntervalBefore;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tbPgVideo;
        private ShowCamsCollectionCtrl showCamsColl;
        private System.Windows.Forms.Label lbReadVideos;
        private System.Windows.Forms.ImageList imgListSmall;
        private System.Windows.Forms.ImageList imgListBig;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton tlBtnPlay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlBtnDownload;
        private System.Windows.Forms.Button btnOK1;
        private System.Windows.Forms.Button btnOK;
    }
}
