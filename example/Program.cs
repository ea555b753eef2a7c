/*
 * Example host: Example.exe <kind> <id or time>, e.g. platba 1, storno 3,
 * userLogin 2026-12-23T12:00:00. Opens the database, shows ShowVideosCtrl in a Form and calls
 * Inicialize once the form is up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenveNex
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ShowVideosCtrl.TypeDatasToShow kind = (ShowVideosCtrl.TypeDatasToShow)Enum.Parse(typeof(ShowVideosCtrl.TypeDatasToShow), args[0]);
            DateTime time;
            object id = DateTime.TryParse(args[1], out time) ? (object)time : int.Parse(args[1]);
            ConnectToDb conToDb = new ConnectToDb();

            Form form = new Form();
            form.Text = "Videa";
            form.ClientSize = new System.Drawing.Size(866, 533);
            ShowVideosCtrl showVideos = new ShowVideosCtrl();
            showVideos.Dock = DockStyle.Fill;
            form.Controls.Add(showVideos);
            form.Load += (sender, e) => showVideos.Inicialize(new List<object> { id }, conToDb, new List<ShowVideosCtrl.TypeDatasToShow> { kind });
            Application.Run(form);
        }
    }
}
