using System.Windows.Forms;

namespace CFileQueue
{
    /// <summary>
    /// 要存储的图片数据包
    /// </summary>
    public class CImageDepict
    {
        /// <summary>
        /// 定义支持的SpaceType类型，空间类型
        /// </summary>
        public enum SpaceType
        {
            /// <summary>
            /// MSNSpace空间
            /// </summary>
            MSNSpace = 0,
            /// <summary>
            /// GoogleSpace空间
            /// </summary>
            GoogleSpace = 1,
            /// <summary>
            /// Msn上传图片方式
            /// </summary>
            MSN = 2,
            /// <summary>
            /// 其他空间
            /// </summary>
            OtherSpace = 3
        }
        /// <summary>
        /// 保存IsSpaceType枚举变量
        /// </summary>
        private SpaceType ThisIsSpaceType;
        /// <summary>
        /// 该空间类型
        /// </summary>
        public SpaceType ThisSpaceType
        {
            // Write-only: the class exposes no getter, so the stored type is read only by code
            // inside this class.
            set { ThisIsSpaceType = value; }
        }
        /// <summary>
        /// 保存空间相册名称
        /// </summary>
        private string ThisAlbumName;
        /// <summary>
        /// 相册名称mm ,Trip2Australia,movieShow,itempreview....
        /// </summary>
        public string AlbumName
        {
            // Write-only like the other fields; nothing here checks for null or empty album names.
            set { ThisAlbumName = value; }
        }
        /// <summary>
        /// 保存上传的图片的在空间中的名字
        /// </summary>
        private string ThisPictureName;
        /// <summary>
        /// 上传的图片的名称,空间中显示出来的
        /// </summary>
        public string PictureName
        {
            // Stored as given, with no trimming or validation of the display name.
            set { ThisPictureName = value; }
        }
        /// <summary>
        /// 图片的路径
        /// </summary>
        private string ThisImagePath;
        /// <summary>
        /// 图片在本地的存在路径
        /// </summary>
        public string ImagePath
        {
            // The path is not checked for existence when set; a missing file shows up only when it
            // is read later.
            set { ThisImagePath = value; }
        }
        /// <summary>
        /// 上传图片结束后，空间返回来的key值
        /// </summary>
        private string ThisImageKey;
        /// <summary>
        /// MSNSpace返回过来的ImageKey
        /// </summary>
        public string ImageKey
        {
            // Filled in after the upload returns; until then the field stays null.
            set { ThisImageKey = value; }
        }
    }
}
