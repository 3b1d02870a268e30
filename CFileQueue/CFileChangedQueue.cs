/*
 * Raises QueueChanged whenever the queue file for one space type, in the PicQueue folder under the
 * startup path, is written. GetInstance hands out one shared instance per space type and builds it
 * under a lock. The private constructor maps the type to its .hdb file name, creates the folder if
 * it is absent and starts a FileSystemWatcher on it. The watcher's Changed events pass through
 * queueWatcher_Changed, which keeps only that file name before forwarding. These are the same file
 * names CAddUpImage opens in the same folder.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Timers;

namespace CFileQueue
{
    #region CFIleChangedQueue
    /// <summary>
    /// 队列文件，只要队列文件有变化，立刻通知上传图片
    /// 这里有个空间类型标识，该空间类型跟该队列文件所执行的队列文件上传空间相同
    /// </summary>
    public partial class CFileChangedQueue
    {
        #region 声明相应的变量
        /// <summary>
        /// 队列变化
        /// </summary>
        public event EventHandler QueueChanged;

        /// <summary>
        /// 线程锁定对象
        /// </summary>
        private static object Mylockobj = new object();

        /// <summary>
        /// 声明监视文件变化的对象
        /// </summary>
        private System.IO.FileSystemWatcher queueWatcher;

        /// <summary>
        /// 存储传入的空间类型
        /// </summary>
        private CImageDepict.SpaceType ThisSpaceType;

        /// <summary>
        /// 声明一个该类型内部唯一实例,交与另外一个方法来保证在该类型内只存在该唯一实例
        /// </summary>
        private static CFileChangedQueue FileChangeQueueMsnSpace;
        /// <summary>
        /// 声明一个该类型内部唯一实例,交与另外一个方法来保证在该类型内只存在该唯一实例
        /// </summary>
        private static CFileChangedQueue FileChangeQueueGoogle;
        /// <summary>
        /// 声明一个该类型内部唯一实例,交与另外一个方法来保证在该类型内只存在该唯一实例
        /// </summary>
        private static CFileChangedQueue FileChangeQueueMsn;

        /// <summary>
        /// 声明一个该类型内部唯一实例,交与另外一个方法来保证在该类型内只存在该唯一实例
        /// </summary>
        private static CFileChangedQueue FileChangeQueueOther;

        /// <summary>
        /// 哈希数据,保存文件相关属性的信息
        /// </summary>
        private Hashtable QueueFileHash;

        /// <summary>
        /// 监视队列文件存储路径
        /// </summary>
        private string watchedPath;

        /// <summary>
        /// 存储文件名
        /// </summary>
        private string watchedFileName;

        /// <summary>
        /// 队列文件存储路径
        /// </summary>
        private static string queuefilepath
        {
            get
            {
                // A forward slash works as a separator in Windows paths, and every instance
                // GetInstance creates is given this one folder.
                return Application.StartupPath + "/PicQueue";
            }
        }

        #endregion

        #region 初始化构造函数
        /// <summary>
        /// 初始化构造函数,这里将队列文件变化后会执行的方法在类的构造函数中实现，做到改方法对调用该类实例的对象透明
        /// </summary>
        /// <param name="SpaceType">空间类型标识</param>
        /// <param name="watchedPath">文件控制器应该工作的路径</param>
        private CFileChangedQueue(CImageDepict.SpaceType SpaceType, string watchedPath)
        {
            // The parameter shadows this field, so later uses of watchedPath in this constructor
            // read the parameter; both hold the same value.
            this.watchedPath = watchedPath;

            //根据传入的参数初始化监视对象，监视那个路径中的相关文件，如果不存在文件则创建
            //监视对象监视那些事件
            switch (SpaceType)
            {
                //MSNSpace空间，监视MsnSpace.hdb
                case CImageDepict.SpaceType.MSNSpace:
                    // This name must equal what CAddUpImage.QueueFileName returns for the same
                    // type, so that writes to that file reach subscribers.
                    watchedFileName = "MsnSpace.hdb";
                    break;
                //Google空间，监视GoogleSpace.hdb
                case CImageDepict.SpaceType.GoogleSpace:
                    watchedFileName = "GoogleSpace.hdb";
                    break;
                //上传Msn的方式MSN.hdb
                case CImageDepict.SpaceType.MSN:
                    watchedFileName = "MSN.hdb";
                    break;
            }
            // OtherSpace matches no case above, so for it watchedFileName stays null and no file
            // name passes the check in queueWatcher_Changed.
            ThisSpaceType = SpaceType;

            //生成一个文件系统监视对象
            queueWatcher = new System.IO.FileSystemWatcher();

            //如果监视对象将要生成的文件不存在创建该存储根目录
            if (!System.IO.Directory.Exists(watchedPath))
            {
                // The folder is created first because assigning Path to a folder that does not
                // exist throws ArgumentException.
                System.IO.Directory.CreateDirectory(watchedPath);
            }//如果该文件夹或文件夹不存在创建该存储根目录

            queueWatcher.Path = watchedPath;//监视该目录
            // Of these filters, size and last-write changes raise Changed; file-name changes raise
            // Created, Deleted or Renamed, which have no handler here.
            queueWatcher.NotifyFilter = System.IO.NotifyFilters.FileName |
                System.IO.NotifyFilters.Size | System.IO.NotifyFilters.LastWrite;//监视事件类型，LastWrite 最后一次写入
            // The watcher covers the whole folder; the handler narrows its events to this
            // instance's file.
            queueWatcher.Changed += new System.IO.FileSystemEventHandler(queueWatcher_Changed);
            // Events start from here and arrive on a thread-pool thread, so QueueChanged
            // subscribers run off the UI thread.
            queueWatcher.EnableRaisingEvents = true;//设置监视状态
        }
        #endregion

        /// <summary>
        /// 返回该空间类型的唯一实例，第一次调用时生成，监视队列文件存储路径
        /// </summary>
        /// <param name="SpaceType">空间类型标识</param>
        public static CFileChangedQueue GetInstance(CImageDepict.SpaceType SpaceType)
        {
            // The lock makes check-and-create atomic, so two threads asking for the same type at
            // once still get one instance and one watcher.
            lock (Mylockobj)
            {
                switch (SpaceType)
                {
                    // For example, two calls with MSN both return FileChangeQueueMsn, and only the
                    // first call builds it.
                    case CImageDepict.SpaceType.MSNSpace:
                        return FileChangeQueueMsnSpace ?? (FileChangeQueueMsnSpace = new CFileChangedQueue(SpaceType, queuefilepath));
                    case CImageDepict.SpaceType.GoogleSpace:
                        return FileChangeQueueGoogle ?? (FileChangeQueueGoogle = new CFileChangedQueue(SpaceType, queuefilepath));
                    case CImageDepict.SpaceType.MSN:
                        return FileChangeQueueMsn ?? (FileChangeQueueMsn = new CFileChangedQueue(SpaceType, queuefilepath));
                    default:
                        // OtherSpace and any other value share this single instance.
                        return FileChangeQueueOther ?? (FileChangeQueueOther = new CFileChangedQueue(SpaceType, queuefilepath));
                }
            }
        }

        /// <summary>
        /// 该空间类型的队列文件变化时通知上传图片
        /// </summary>
        private void queueWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // e.Name is the file name relative to the watched folder, so it compares directly with
            // names such as MSN.hdb; a single save can raise several Changed events, and each is
            // forwarded.
            if (e.Name == watchedFileName && QueueChanged != null)
            {
                QueueChanged(this, EventArgs.Empty);
            }
        }
    }
    #endregion
}
