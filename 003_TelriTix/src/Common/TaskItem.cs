/*
 * Holds the bindable state of one task row for a WPF list: progress numbers, preformatted time and
 * count text, and the visibility and opacity of its start and pause buttons. Setters of the
 * display properties raise PropertyChanged so bound controls refresh, while the plain
 * auto-properties carry task data and flags without notifying. Setting Start drives
 * StartVisibility, PauzeVisibility and Transparency together, and setting OverTime rewrites
 * OverTimeStr. Construction leaves the item in the running state.
 */
using System;
using System.ComponentModel;
using System.Windows;
using TelriTix.BusinessWService;


namespace TelriTix.Common
{
    public class TaskItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the notifying properties; the constructor writes some of them
        /// directly, so no PropertyChanged fires for the initial values.
        /// </summary>
        private int _customerID;
        private DateTime _overTime;
        private string _overTimeStr;
        private Visibility _pauzeVisibility;
        private string _photoCountStr;
        private string _processDescription;
        private string _remainTimeStr;
        private bool _start;
        private Visibility _startVisibility;
        private int _taskProcess;
        private string _taskSpeed;
        private int _totalPhotoCount;
        private string _useTimeStr;
        private int _residuePhotoCount;
        /// <summary>
        /// Starts as running: pause button shown, start button collapsed. Writing _start directly
        /// skips the Start setter, so Transparency keeps its initializer value of 1, which matches
        /// the running look.
        /// </summary>
        public TaskItem()
        {
            _start = true;
            _pauzeVisibility = Visibility.Visible;
            _startVisibility = Visibility.Collapsed;
            Over = false;
            PrepareToPause = false;
            _totalPhotoCount = 0;
            _taskProcess = 0;
            _processDescription = "";
        }

        public int TaskType { get; set; }

        public string BookNum { get; set; }

        public string Name { get; set; }

        public string TaskTimeStr { get; set; }

        /// <summary>
        /// Setting UseTime does not update UseTimeStr; the displayed string changes only when
        /// UseTimeStr is assigned.
        /// </summary>
        public DateTime UseTime { get; set; }

        public string UseTimeStr
        {
            get { return _useTimeStr; }
            set
            {
                _useTimeStr = value;
                OnPropertyChanged("UseTimeStr");
            }
        }

        public string PhotoCountStr
        {
            get { return _photoCountStr; }
            set
            {
                _photoCountStr = value;
                OnPropertyChanged("PhotoCountStr");
            }
        }

        public string TaskSpeed
        {
            get { return _taskSpeed; }
            set
            {
                _taskSpeed = value;
                OnPropertyChanged("TaskSpeed");
            }
        }

        public string RemainTimeStr
        {
            get { return _remainTimeStr; }
            set
            {
                _remainTimeStr = value;
                OnPropertyChanged("RemainTimeStr");
            }
        }

        /// <summary>
        /// No range is enforced here; any int passes straight to bound controls and raises
        /// TaskProcess.
        /// </summary>
        public int TaskProcess
        {
            get { return _taskProcess; }
            set
            {
                _taskProcess = value;
                OnPropertyChanged("TaskProcess");
            }
        }

        /// <summary>
        ///     是否新顶客户
        /// </summary>
        public bool NewCustomer { get; set; }
        public Photo_Photo UpPhoto { get; set; }

        /// <summary>
        ///     相册ID
        /// </summary>
        public int AlbumID { get; set; }

        /// <summary>
        ///     照片ID
        /// </summary>
        public string PhotoId { get; set; }
        /// <summary>
        ///     相册Name
        /// </summary>
        public string AlbumName { get; set; }

        public int TotalPhotoCount
        {
            get { return _totalPhotoCount; }
            set
            {
                _totalPhotoCount = value;
                OnPropertyChanged("TotalPhotoCount");
            }
        }

        public int ResiduePhotoCount
        {
            get { return _residuePhotoCount; }
            set
            {
                _residuePhotoCount = value;
                OnPropertyChanged("ResiduePhotoCount");
            }
        }

        public string ProcessDescription
        {
            get { return _processDescription; }
            set
            {
                _processDescription = value;
                OnPropertyChanged("ProcessDescription");
            }
        }

        public Visibility StartVisibility
        {
            get { return _startVisibility; }
            set
            {
                _startVisibility = value;
                OnPropertyChanged("StartVisibility");
            }
        }

        public Visibility PauzeVisibility
        {
            get { return _pauzeVisibility; }
            set
            {
                _pauzeVisibility = value;
                OnPropertyChanged("PauzeVisibility");
            }
        }

        /// <summary>
        /// Initialized to 1 so an item created in the running state is drawn fully opaque before
        /// Start is ever set.
        /// </summary>
        private double transparency = 1;
        public double Transparency { 
            get { return transparency; }
            set
            {
                transparency = value;
                OnPropertyChanged("Transparency");
            }
        }

        /// <summary>
        /// Switches the buttons as a pair: true hides start, shows pause and sets opacity 1; false
        /// shows start, hides pause and dims to 0.2. No notification is raised for Start itself, so
        /// bound controls see the change only through these three properties, each of which
        /// notifies on every assignment, even an unchanged one.
        /// </summary>
        public bool Start
        {
            get { return _start; }
            set
            {
                _start = value;
                if (_start)
                {
                    StartVisibility = Visibility.Collapsed;
                    PauzeVisibility = Visibility.Visible;
                    Transparency = 1;
                }
                else
                {
                    StartVisibility = Visibility.Visible;
                    PauzeVisibility = Visibility.Collapsed;
                    Transparency = 0.2;
                }
            }
        }

        public bool PrepareToPause { get; set; }

        /// <summary>
        /// Recomputed on each read from PrepareToPause. That flag is a plain auto-property and
        /// nothing in this class raises PropertyChanged for StartIsEnabled, so a binding picks up a
        /// new value only when it re-reads the property.
        /// </summary>
        public bool StartIsEnabled
        {
            get { return !PrepareToPause; }
        }

        /// <summary>
        /// The formatted text uses a 24-hour clock, so a time of 2:05:09 PM shows its time part as
        /// 14:05:09. OverTime raises no event of its own; listeners are told through OverTimeStr.
        /// </summary>
        public DateTime OverTime
        {
            get { return _overTime; }
            set
            {
                _overTime = value;
                OverTimeStr = _overTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        public string OverTimeStr
        {
            get { return _overTimeStr; }
            set
            {
                _overTimeStr = value;
                OnPropertyChanged("OverTimeStr");
            }
        }

        public bool Over { get; set; }

        /// <summary>
        ///     束相册下载路径
        /// </summary>
        public string TargetPath { get; set; }

        /// <summary>
        ///     压缩是否完成
        /// </summary>
        public bool CompressFinished { get; set; }
        public bool IsCompress { get; set; }
        public bool IsStorage { get; set; }

        /// <summary>
        ///     束订单下载地址
        /// </summary>
        public string DownChkPath { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first so that a subscriber removed between the null
        /// check and the call cannot cause a null invocation. The name is passed through unchecked
        /// and must match a property name exactly for bindings to refresh.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

    }
}
