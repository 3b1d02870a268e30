/*
 * Checks the picture queue types against real files in a PicQueue folder under the application's
 * startup directory. The listing must see a file written there, and the watcher must signal only
 * for its own file name.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CFileQueue;
using Xunit;

public class QueueTests
{
    private static readonly string PicQueue = Application.StartupPath + "/PicQueue/";

    [Fact]
    public void CAddUpImageListsTheQueueFiles()
    {
        Directory.CreateDirectory(PicQueue);
        File.WriteAllText(PicQueue + "GoogleSpace.hdb", "queue");

        var queue = new CAddUpImage(CImageDepict.SpaceType.GoogleSpace);

        // The listing is keyed by the bare file name, not the full path.
        Assert.Equal(FileAttributes.Normal, queue.QueueFileHash["GoogleSpace.hdb"]);
    }

    [Fact]
    public void TheWatcherReportsItsOwnQueueFileOnly()
    {
        CFileChangedQueue watcher = CFileChangedQueue.GetInstance(CImageDepict.SpaceType.MSNSpace);
        // GetInstance returns one shared watcher per space type, so the handler below is attached
        // to that shared instance.
        Assert.Same(watcher, CFileChangedQueue.GetInstance(CImageDepict.SpaceType.MSNSpace));
        var changed = new ManualResetEvent(false);
        watcher.QueueChanged += (sender, e) => changed.Set();

        File.AppendAllText(PicQueue + "MSN.hdb", "picture");
        // A write to another space's file must leave the event unset for 1.5 seconds. The write
        // that follows, to this watcher's own file, must then set it within five seconds.
        Assert.False(changed.WaitOne(1500));

        File.AppendAllText(PicQueue + "MsnSpace.hdb", "picture");
        Assert.True(changed.WaitOne(5000));
    }
}
