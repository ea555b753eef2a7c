/*
 * Drives ShowVideosCtrl in a Form as the example host does, against the database of db/schema.sql
 * and the stand-in video server serving stubs/videos.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using RenveNex;
using Kind = RenveNex.ShowVideosCtrl.TypeDatasToShow;

public class ShowVideosCtrlTests
{
    private static readonly string videos = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs/videos");
    /// <summary>
    /// The event time of platba 1 in the test database: its window of ±30 s is expected to be
    /// 11:59:30 to 12:00:30.
    /// </summary>
    private static readonly DateTime noon = new DateTime(2026, 12, 23, 12, 0, 0);
    private HttpListener server;
    private ConnectToDb conToDb;
    private Form form;
    private ShowVideosCtrl ctrl;

    [SetUp]
    public void SetUp()
    {
        // Camera posts its answers back to the thread that asked, so WinForms messages must carry
        // them. PumpUntil delivers those messages through Application.DoEvents.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // The listener is kept so that a test can close it to make the server unreachable.
        server = VideoServer.Program.Start(videos, ConfigurationManager.AppSettings["VideoServer"]);
        conToDb = new ConnectToDb();
        form = new Form();
        ctrl = new ShowVideosCtrl();
        ctrl.Dock = DockStyle.Fill;
        form.Controls.Add(ctrl);
        form.Show();
    }

    [TearDown]
    public void TearDown()
    {
        form.Dispose();
        server.Close();
        // Each SetUp opens a new connection into the static field, so each TearDown closes it.
        ConnectToDb.connection.Close();
    }

    /// <summary>
    /// Reads a private instance field of the control by its name. If a field is renamed, GetField
    /// returns null and the test fails with a NullReferenceException.
    /// </summary>
    private T Get<T>(string name)
    {
        return (T)typeof(ShowVideosCtrl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctrl);
    }

    private TreeListView Tree { get { return Get<TreeListView>("treeListViewCams"); } }

    private static void PumpUntil(Func<bool> done)
    {
        // Runs at most 500 rounds of pumping messages and sleeping 20 ms, which is about 10 s of
        // sleep, before the assert fails with "timed out".
        for (int i = 0; i < 500 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.IsTrue(done(), "timed out");
    }

    private void Inicialize(Kind kind, object id)
    {
        ctrl.Inicialize(new List<object> { id }, conToDb, new List<Kind> { kind });
        PumpUntil(Listed);
    }

    private bool Listed()
    {
        // The listing counts as finished once the private counter sendQueryOnVideos is back at
        // zero.
        return Get<int>("sendQueryOnVideos") == 0;
    }

    /// <summary>
    /// Runs the action and answers every dialog it opens; returns the texts the dialogs showed.
    /// </summary>
    private static List<string> Dialogs(Action action, Action<Form> answer)
    {
        List<string> texts = new List<string>();
        // A WinForms timer ticks only while a message loop runs. While action waits, that loop is
        // the loop of the modal dialog that action opened, so the handler sees that dialog and
        // answers it.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 200;
        timer.Tick += (sender, e) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // Takes the value of every private string field of the dialog, so the message text
                // is captured whatever the field is named. Null values are taken too.
                texts.AddRange(dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog)));
                answer(dialog);
            }
        };
        timer.Start();
        action();
        timer.Dispose();
        return texts;
    }

    /// <summary>
    /// Statements prepared on the server, this query's own among them.
    /// </summary>
    private static string PreparedStatements()
    {
        // The server-wide Prepared_stmt_count is read from the second column. The count taken
        // before and after a call can only match if no other client prepares statements in
        // between.
        using (OdbcCommand command = new OdbcCommand("show global status like 'Prepared_stmt_count'", ConnectToDb.connection))
        using (OdbcDataReader reader = command.ExecuteReader())
        {
            reader.Read();
            return reader.GetString(1);
        }
    }

    /// <summary>
    /// Event times of 12:00:00 and 18:30:00 in the database give windows of ±30 s.
    /// </summary>
    [TestCase(Kind.platba, 1, "11:59:30", "12:00:30")]
    [TestCase(Kind.storno, 3, "18:29:30", "18:30:30")]
    public void EventTimeIsReadFromDatabase(Kind kind, int id, string from, string to)
    {
        string prepared = PreparedStatements();
        Inicialize(kind, id);

        // The count of prepared statements must be the same after Inicialize as before it, so the
        // control's queries must leave none open.
        Assert.AreEqual(prepared, PreparedStatements(), "statements left open on the connection");

        Assert.AreEqual(from, Get<DateTimePicker>("dtFrom").Value.ToString("HH:mm:ss"));
        Assert.AreEqual(to, Get<DateTimePicker>("dtTo").Value.ToString("HH:mm:ss"));
        Assert.AreEqual(30, Get<NumericUpDown>("nmIntervalBefore").Value);
        Assert.AreEqual(30, Get<NumericUpDown>("nmIntervalAfter").Value);
    }

    [Test]
    public void EventTimeIsTakenFromArgument()
    {
        // For userLogin the time comes from the argument: 12:05:00 - 30 s gives a dtFrom of
        // 12:04:30.
        Inicialize(Kind.userLogin, noon.AddMinutes(5));

        Assert.AreEqual(noon.AddMinutes(5).AddSeconds(-30), Get<DateTimePicker>("dtFrom").Value);
    }

    [Test]
    public void EditingWindowKeepsPartnersInStepAndLocksList()
    {
        Inicialize(Kind.platba, 1);

        // Setting 45 s moves dtFrom to 11:59:15. Any change to the window disables the tree until
        // the videos are listed again.
        Get<NumericUpDown>("nmIntervalBefore").Value = 45;
        Assert.AreEqual(noon.AddSeconds(-45), Get<DateTimePicker>("dtFrom").Value);
        Assert.IsFalse(Tree.Enabled);
        Assert.AreEqual("Při změně časů je potřeba znova načíst dostuná videa ze servru", Get<Label>("lbReadVideos").Text);

        // Going the other way, dtTo at 12:01:30 sets the after interval to 90 s.
        Get<DateTimePicker>("dtTo").Value = noon.AddSeconds(90);
        Assert.AreEqual(90, Get<NumericUpDown>("nmIntervalAfter").Value);

        Get<Button>("btnOK").PerformClick();
        PumpUntil(Listed);
        Assert.IsTrue(Tree.Enabled);
        Assert.IsFalse(Get<Label>("lbReadVideos").Visible);
    }

    [Test]
    public void ListsEachCamerasVideosInWindow()
    {
        // Called directly instead of through the helper, so the label is checked before any answer
        // arrives. "(0/2)" means two cameras were asked and none has answered yet.
        ctrl.Inicialize(new List<object> { 1 }, conToDb, new List<Kind> { Kind.platba });
        Assert.AreEqual("Načítám dostupná videa (0/2)", Get<Label>("lbReadVideos").Text);
        PumpUntil(Listed);

        // The camera rows come in name order. The first is camera 1, whose two recordings are
        // captioned with their resolutions.
        Assert.AreEqual(new[] { "Pokladna", "Vchod" }, Tree.Items.Cast<TreeListViewItem>().Select(i => i.Text));
        Assert.AreEqual(new[] { "Kamera 1 / 1280x720", "Kamera 1 / 640x480" }, Tree.Items[0].Items.Cast<TreeListViewItem>().Select(i => i.Text));
        TreeListViewItem video = Tree.Items[1].Items[0];
        Assert.AreEqual("23.12.2026 11:59:30 - 23.12.2026 12:00:30", video.SubItems[1].Text);
        Assert.AreEqual("", video.SubItems[3].Text);
    }

    [Test]
    public void ChecksAreRestoredAfterRefresh()
    {
        Inicialize(Kind.platba, 1);
        // Refreshing rebuilds the rows, so the check must be carried over to the new row of the
        // same video.
        Tree.Items[0].Items[1].Checked = true;

        Get<Button>("btnRefreshVidea").PerformClick();
        PumpUntil(Listed);

        Assert.AreEqual(new[] { "Kamera 1 / 640x480" }, Tree.CheckedItems.Select(i => i.Text));
    }

    [Test]
    public void UnreachableServerAddsNoRows()
    {
        // With the server closed, the failed queries must still bring the counter down to zero, or
        // PumpUntil times out.
        server.Close();
        Inicialize(Kind.platba, 1);

        Assert.AreEqual(0, Tree.Items[0].Items.Count + Tree.Items[1].Items.Count);
        Assert.IsFalse(Get<Label>("lbReadVideos").Visible);
    }

    [Test]
    public void CheckingCameraChecksAllItsVideos()
    {
        Inicialize(Kind.platba, 1);
        // Checking a camera row also checks its two videos. Together with the other camera's video
        // that makes 1 + 2 + 1 = 4 checked rows, and unchecking the camera unchecks only its own
        // videos.
        Tree.Items[0].Checked = true;
        Tree.Items[1].Items[0].Checked = true;

        Assert.AreEqual(4, Tree.CheckedItems.Length);
        Tree.Items[0].Checked = false;
        Assert.AreEqual(new[] { Tree.Items[1].Items[0] }, Tree.CheckedItems);
    }

    [TestCase("tlBtnPlay")]
    [TestCase("tlBtnDownload")]
    public void NothingCheckedShowsMessage(string button)
    {
        Inicialize(Kind.platba, 1);

        // Each toolbar button, pressed with nothing checked, opens a message box, which the timer
        // closes.
        List<string> texts = Dialogs(() => Get<ToolStripButton>(button).PerformClick(), dialog => dialog.Close());

        CollectionAssert.Contains(texts, "Není vybráno žádné video");
    }

    [Test]
    public void PlayShowsOneViewPerCheckedVideo()
    {
        Inicialize(Kind.platba, 1);
        Tree.Items[0].Items[0].Checked = true;
        Tree.Items[1].Items[0].Checked = true;

        Get<ToolStripButton>("tlBtnPlay").PerformClick();

        AssertPlaying("Kamera 1 / 1280x720", "Kamera 2 / 640x480");
    }

    private void AssertPlaying(params string[] captions)
    {
        Control.ControlCollection views = Get<ShowCamsCollectionCtrl>("showCamsColl").Controls;
        // The captions of the group boxes must match in order. The first player's text shows that
        // it fetched an http URL.
        Assert.AreEqual(captions, views.Cast<Control>().Select(v => v.Text));
        StringAssert.StartsWith("Přehrává se http://", views[0].Controls[0].Text);
    }

    [Test]
    public void SwitchingToVideoTabPlays()
    {
        Inicialize(Kind.platba, 1);
        // Camera 2 has one recording in the window, so checking the camera row checks that one
        // video.
        Tree.Items[1].Checked = true;

        Get<TabControl>("tbCtrlVideos").SelectedTab = Get<TabPage>("tbPgVideo");

        AssertPlaying("Kamera 2 / 640x480");
    }

    [Test]
    public void RefeshViewOnVideoTabPlaysAfterListing()
    {
        Inicialize(Kind.platba, 1);
        Tree.Items[1].Items[0].Checked = true;
        Get<TabControl>("tbCtrlVideos").SelectedTab = Get<TabPage>("tbPgVideo");
        // The views are cleared first, so AssertPlaying can only pass if RefeshView plays again
        // once the listing is done.
        Get<ShowCamsCollectionCtrl>("showCamsColl").Controls.Clear();

        // A window of 12:00:00 to 12:00:30 still overlaps camera 2's recording from 11:59:30 to
        // 12:00:30.
        ctrl.RefeshView(new List<object> { noon.AddSeconds(30) }, conToDb, new List<Kind> { Kind.userLogin });
        PumpUntil(Listed);

        AssertPlaying("Kamera 2 / 640x480");
    }

    /// <summary>
    /// Answers the folder dialog with the folder and closes any message box.
    /// </summary>
    private static Action<Form> ChooseFolder(string folder)
    {
        return dialog =>
        {
            // The folder dialog is told apart from the other dialogs by a private owner field. Any
            // dialog without that field, such as a message box, is just closed.
            FieldInfo owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
            if (owner == null)
            {
                dialog.Close();
                return;
            }
            ((FolderBrowserDialog)owner.GetValue(dialog)).SelectedPath = folder;
            dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        };
    }

    [Test]
    public void DownloadSavesCheckedVideosIntoChosenFolder()
    {
        // A new random folder, so the downloaded file is the only file in it afterwards.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        Inicialize(Kind.platba, 1);
        Tree.Items[1].Checked = true;

        Dialogs(() => Get<ToolStripButton>("tlBtnDownload").PerformClick(), ChooseFolder(folder));

        // The name is the server's <start>_<end>_<resolution> file name. The saved bytes must
        // equal those of the source file in the camera 2 folder.
        string name = "20261223115930_20261223120030_640x480.avi";
        Assert.AreEqual(new[] { Path.Combine(folder, name) }, Directory.GetFiles(folder));
        Assert.AreEqual(File.ReadAllBytes(Path.Combine(videos, "2", name)), File.ReadAllBytes(Path.Combine(folder, name)));
    }

    [Test]
    public void FailedDownloadIsReported()
    {
        Inicialize(Kind.platba, 1);
        Tree.Items[1].Checked = true;
        // The server is closed after listing, so the list still holds the URL but downloading it
        // fails.
        server.Close();

        List<string> texts = Dialogs(() => Get<ToolStripButton>("tlBtnDownload").PerformClick(), ChooseFolder(Path.GetTempPath()));

        Assert.IsTrue(texts.Any(t => t != null && t.Contains("se nepodařilo stáhnout")));
    }
}
