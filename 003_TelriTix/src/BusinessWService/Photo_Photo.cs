/*
 * Holds one photo record for binding and upload. The fields marked DataMember describe the stored
 * photo, while the ui region carries selection, compression, upload and preview-image state for
 * the client. Most setters compare the new value before calling the inherited
 * RaisePropertyChanged, so bound views refresh only on real changes. The three image properties
 * notify on every assignment, and auto-properties never notify. SetPropertyChanged lets outside
 * code raise a notification for values that change without one, such as RatioStr.
 */
using System;
using System.Runtime.Serialization;
using TelriTix.Models.Entities;
using System.Windows.Controls;
using TelriTix;

namespace TelriTix.BusinessWService
{
    public class Photo_Photo : NotifyEntityBase
    {
        #region ui

        [DataMember]
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                // The equality check avoids a PropertyChanged event, and a re-render of bound
                // lists, when the same value is set again.
                if (_isNew != value)
                {
                    _isNew = value;
                    RaisePropertyChanged("IsNew");
                }
            }
        }
        [DataMember]
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }
        /// <summary>
        /// Both flags start false, so a newly built photo is neither marked new nor selected until
        /// a caller sets them.
        /// </summary>
        bool _isNew = false;
        bool _isSelected = false;
        [DataMember]
        public string IsPurchasedStr
        {
            get { return _isPurchasedStr; }
            set
            {
                if (_isPurchasedStr != value)
                {
                    _isPurchasedStr = value;
                    RaisePropertyChanged("IsPurchasedStr");
                }
            }
        }
        /// <summary>
        /// The label starts as the purchased text whatever IsPurchased holds; this class does not
        /// link the two.
        /// </summary>
        string _isPurchasedStr = "已购买";
        public string RatioStr
        {
            get
            {
                // A Width of 0 is treated as unknown size and yields an empty label; otherwise
                // Width 1920 and Height 1080 give "1920*1080". Width and Height raise no change
                // notification, so a bound label refreshes only after
                // SetPropertyChanged("RatioStr").
                if (Width == 0)
                    return "";
                return string.Format("{0}*{1}", Width, Height);
            }
        }
        /// <summary>
        /// 需要压缩到的大小
        /// </summary>
        public int CompressSize { get; set; }
        /// <summary>
        /// 压缩是否完成
        /// </summary>
        public bool CompressFinished { get; set; }

        /// <summary>
        /// 压缩完成的文件路径
        /// </summary>
        public string CompressPath { get; set; }
        
        /// <summary>
        /// 大图压缩文件的路径
        /// </summary>
        public string CompressBigPath { get; set; }
        /// <summary>
        /// 小图压缩文件的路径
        /// </summary>
        public string CompressSmallPath { get; set; }

        /// <summary>
        /// 上传是否已经完成
        /// </summary>
        public bool Finish { get; set; }

        public string AlbumTitle { get; set; }

        /// <summary>
        ///上传批次号
        /// </summary>
        public string UploadId { get; set; }

        /// <summary>
        /// 状态 1 新图 2 修改图 3 加载的图
        /// </summary>
        public int ColorState
        {
            get { return _colorState; }
            set
            {
                if (_colorState != value)
                {
                    _colorState = value; RaisePropertyChanged("ColorState");
                }
            }
        }
        /// <summary>
        /// Starts at 1, the new-image state listed above.
        /// </summary>
        int _colorState = 1;
        public object ThumbnailImage
        {
            get { return thumbnailImage; }
            // There is no equality check here, so every assignment notifies, even with the same
            // object, and views rebind the preview.
            set { thumbnailImage = value; RaisePropertyChanged("ThumbnailImage"); }
        }
        public object BigImage
        {
            get { return bigImage; }
            set { bigImage = value; RaisePropertyChanged("BigImage"); }
        }
        public object OriginalImage
        {
            get { return originalImage; }
            set { originalImage = value; RaisePropertyChanged("OriginalImage"); }
        }
        private object bigImage;
        private object originalImage;

        private object thumbnailImage;

        /// <summary>
        /// 修改的是怎样的操作
        /// </summary>
        public string ModifyStr { get; set; }

        #endregion
        public void SetPropertyChanged(string property)
        {
            // Exposes the inherited RaisePropertyChanged so callers can refresh bindings of plain
            // auto-properties such as CompressFinished or RatioStr after changing them.
            RaisePropertyChanged(property);
        }

        #region 字段
        /// <summary>
        /// The fields below form the serialised record; the plain auto-properties among them do not
        /// notify bound views when changed.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int UserId { get; set; }
        [DataMember]
        public int StudioId { get; set; }
        [DataMember]
        public int AlbumID { get; set; }
        [DataMember]
        public string Title
        {
            get { return _title; }
            // Same guarded notify pattern as the ui properties, written on one line.
            set { if (_title != value) { _title = value; RaisePropertyChanged("Title"); } }
        }
        private string _title;
        /// <summary>
        ///隐藏到前台是否显示
        /// </summary>
        [DataMember]
        public bool IsHidden
        {
            get { return _isHidden; }
            set
            {
                if (_isHidden != value)
                {
                    _isHidden = value;
                    RaisePropertyChanged("IsHidden");
                }
            }
        }
        private bool _isHidden;

        /// <summary>
        /// 照片的类型 Size=0相应的正常照片1选片照片
        /// </summary>
        [DataMember]
        public int IsPurchased
        {
            get { return _isPurchased; }
            set
            {
                if (_isPurchased != value)
                {
                    _isPurchased = value;
                    RaisePropertyChanged("IsPurchased");
                }
            }
        }
        private int _isPurchased;

        /// <summary>
        /// 照片上传的类型 0正常上传 1文件夹上传（本地照片转存）2 临时图关联相册上传
        /// </summary>
        [DataMember]
        public int UploadType
        {
            get { return _uploadType; }
            set
            {
                if (_uploadType != value)
                {
                    _uploadType = value;
                    RaisePropertyChanged("UploadType");
                }
            }
        }
        private int _uploadType;

        [DataMember]
        public string PhotoIdName { get; set; }
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }
        private string _description;
        [DataMember]
        public string PicName { get; set; }
        [DataMember]
        public Double Width { get; set; }
        [DataMember]
        public Double Height { get; set; }
        [DataMember]
        public long Size { get; set; }
        [DataMember]
        public long BigPicSize { get; set; }
        [DataMember]
        public long OriginalSize { get; set; }


        [DataMember]
        public bool IsCompress { get; set; }//后台不锁会错误的生成脏图
        [DataMember]
        public string OrderNumber { get; set; }
        [DataMember]
        public Nullable<System.DateTime> DeleteTime { get; set; }
        [DataMember]
        public System.DateTime CreateTime { get; set; }
        [DataMember]
        public int UploadUser { get; set; }
        /// <summary>
        /// 以ftp侧路径为准
        /// </summary>
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public short IsDelete { get; set; }

        [DataMember]
        public string Tags { get; set; }

        [DataMember]
        public DateTime LastOperation { get; set; }

        #endregion
    }
}
