namespace eTax3.Facade
{
    /// <summary>
    /// 下载进程改变事件参数类
    /// </summary>
    public class DownLoadProgressChangedArgs
    {

        /// <summary>
        /// 所有需要下载的文件的总大小
        /// </summary>
        public int TotalMax
        {
            // TotalMax is set to the sum of PACKAGESIZE over all pending components. TotalValue is
            // clamped so it never goes past this value.
            get { return _totalMax; }
            set { _totalMax = value; }
        }
        /// <summary>
        /// 当前已经完成下载的所有文件的总大小
        /// </summary>
        public int TotalValue
        {
            get { return _totalValue; }
            set { _totalValue = value; }
        }
        /// <summary>
        /// 需要下载文件的总大小
        /// </summary>
        public int CurrentMax
        {
            get { return _currentMax;}
            set { _currentMax = value;  }
        }
       
        /// <summary>
        /// 已经下载的进度值
        /// </summary>
        public int CurrentValue
        {
            get{return _currentValue;}
            set{_currentValue=value;}
        }
       
        /// <summary>
        /// 当前正在下载的文件序列号，从1开始
        /// </summary>
        public int CurrentComponentNO 
        {
            // Counts from 1 up to TotalComponent and goes up by one for each row that starts
            // downloading.
            get { return _CurrentComponentNO; }
            set { _CurrentComponentNO = value; }
        }
        /// <summary>
        /// 本次更新的组件的总准数量
        /// </summary>
        public int TotalComponent
        {
            get { return _TotalComponent; }
            set { _TotalComponent = value; }
        }

        /// <summary>
        /// 发生下载事件，下载类返回的消息
        /// </summary>
        public string Message
        {
            // Set to null on byte-level progress updates. Text is only present on stage changes.
            get { return _message; }
            set{_message = value; }
        }

        /// <summary>
        /// 表明下载事件的状态
        /// </summary>
        public DownLoadProgressStateType StateType 
        {
            // One instance is reused and changed for every event. A handler that keeps the
            // reference will later see newer values.
            get { return _stateType; }
            set { _stateType = value; }
        }

        #region 私有成员变量
       /// <summary>
        /// 进度条的最大值
        /// </summary>
        private int _totalMax;
        /// <summary>
        /// 当前已经下载的值
        /// </summary>
        private int _totalValue;
       /// <summary>
        /// 当前下载的文件的总大小
        /// </summary>
        private int  _currentMax;
        /// <summary>
        /// 当前已经下载的值
        /// </summary>
        private int _currentValue;
        /// <summary>
        /// 当前更新的组件序数
        /// </summary>
        private int _CurrentComponentNO;
        /// <summary>
        /// 本次更新的组件总数
        /// </summary>
        private int _TotalComponent;
        /// <summary>
        /// 实例表明类中发生下载事件，下载类返回的消息
        /// </summary>
        private string _message;
        /// <summary>
        /// 下载事件的状态类型
        /// </summary>
        DownLoadProgressStateType _stateType;
        #endregion
    }

}
