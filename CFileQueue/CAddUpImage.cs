using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;

namespace CFileQueue
{
    /// <summary>
    /// 把图片存储到对应的队列存储文件中
    /// 每次存储一张图片
    /// </summary>
    public partial class CAddUpImage
    {
        #region 私有成员

        /// <summary>
        /// 保存哈希数据表，里面存储的是对应的队列文件相应名称和文件属性的哈希表

        /// </summary>
        public Hashtable QueueFileHash;

        /// <summary>
        /// 序列化进文件数据的对象
        /// </summary>
        private BinaryFormatter WriteFileFormatter = new BinaryFormatter();

        /// <summary>
        /// 上传到哪个空间类型
        /// </summary>
        private CImageDepict.SpaceType ThisSpaceType;

        /// <summary>
        /// 存储队列文件存储路径
        /// </summary>
        private string thisFileQueuePath = "";

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string strConn = "";

        /// <summary>
        /// 连接对象
        /// </summary>
        private OleDbConnection myConn = null;

        #endregion

        #region 属性

        /// <summary>
        /// 线程锁定对象
        /// </summary>
        public static object FileLockobj = new object();

        /// <summary>
        /// 获取队列文件存储路径
        /// </summary>
        private static string queuefilepath
        {
            get {
                
                // Same folder as the watcher's queue path, so records written here land where
                // CFileChangedQueue listens.
                return System.Windows.Forms.Application.StartupPath + "/" + "PicQueue";                
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ThisKind">该队列文件存储空间类型</param>
        public CAddUpImage(CImageDepict.SpaceType ThisKind)
        {
            //锁定
            Monitor.Enter(FileLockobj);
            // The lock covers the connection open and the initial list load, so two instances
            // cannot build their tables at once; Exit in finally releases it even if Open throws.
            try
            {
                this.ThisSpaceType = ThisKind;

                thisFileQueuePath = Application.StartupPath + "\\" + "PicQueue";
                // Data Source is this space's queue file in the PicQueue folder, the one
                // CFileChangedQueue watches.
                strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + queuefilepath + "/" + QueueFileName(ThisKind);
                myConn = new OleDbConnection(strConn);
                // The connection is opened here and closed in finally, once the list is loaded.
                myConn.Open();

                // The table is created before GetQueueFileList runs, since that call fills it.
                this.QueueFileHash = new Hashtable();
                //调用该存储转台的存储文件列表函数

                GetQueueFileList();
            }
            finally
            {
                if (myConn != null)
                    myConn.Close();
                //解锁
                Monitor.Exit(FileLockobj);
            }
        }

        #endregion

        /// <summary>
        /// 该空间类型的队列文件名，与CFileChangedQueue监视的文件相同
        /// </summary>
        private static string QueueFileName(CImageDepict.SpaceType SpaceType)
        {
            switch (SpaceType)
            {
                case CImageDepict.SpaceType.MSNSpace:
                    return "MsnSpace.hdb";
                case CImageDepict.SpaceType.GoogleSpace:
                    return "GoogleSpace.hdb";
                case CImageDepict.SpaceType.MSN:
                    return "MSN.hdb";
                default:
                    return null;
            }
        }

        /// <summary>
        /// 把队列文件夹中的队列文件名称和文件属性存入QueueFileHash
        /// </summary>
        private void GetQueueFileList()
        {
            foreach (string queueFile in System.IO.Directory.GetFiles(queuefilepath))
            {
                QueueFileHash[System.IO.Path.GetFileName(queueFile)] = System.IO.File.GetAttributes(queueFile);
            }
        }
    }
}
