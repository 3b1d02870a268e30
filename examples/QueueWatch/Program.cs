/*
 * Appending a line to MsnSpace.hdb should raise QueueChanged, whose handler sets the event the
 * main thread waits on.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CFileQueue;

// Watches the MSNSpace queue file, writes to it, then lists the queue files.
static class Program
{
    static void Main()
    {
        var changed = new ManualResetEvent(false);
        CFileChangedQueue watcher = CFileChangedQueue.GetInstance(CImageDepict.SpaceType.MSNSpace);
        watcher.QueueChanged += (sender, e) => { Console.WriteLine("QueueChanged: MsnSpace.hdb"); changed.Set(); };

        File.AppendAllText(Application.StartupPath + "/PicQueue/MsnSpace.hdb", "picture\n");
        // After five seconds without Set, WaitOne returns false, so a missing event prints a line
        // instead of hanging.
        if (!changed.WaitOne(5000))
        {
            Console.WriteLine("no change seen");
        }

        var queue = new CAddUpImage(CImageDepict.SpaceType.MSNSpace);
        foreach (DictionaryEntry file in queue.QueueFileHash)
        {
            Console.WriteLine("queue file: " + file.Key + " (" + file.Value + ")");
        }
    }
}
