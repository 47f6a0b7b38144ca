/*
 * Runs a client self-update on a background thread. It reads a component list from XML, drops the
 * entries whose local files are already current, downloads the rest into a new GUID-named folder,
 * and then hands off to an external updater and ends the current process. Start runs UpdataETax3
 * asynchronously; UpdataETax3 calls CheckingIsNecessaryUpdate and then Download, which feeds
 * WebDownload progress into DownLoadProgressChange and writes each file through SaveDownLoadFile.
 * Each stage reports through DownLoadProgressChanged, passing one DownLoadProgressChangedArgs
 * instance per run whose fields are overwritten between raises. The filtered first table of
 * dsComponentList is shared state: Download fetches whatever rows are left in it, so the check has
 * to run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;

namespace eTax3.Facade
{
    /// <summary>
    /// 更新系统的线程类
    /// </summary>
    public class UpdateSystemThread
    {
        //更新系统的委托
        private delegate void UpdateAction();

        //声明表示下载进度改变的事件
        public event DownLoadProgressChangedHandler DownLoadProgressChanged;

        //更新系统时的下载路径
        private string URL; //更新服务器的URL
        /// <summary>
        /// The version is stored locally when no update is needed and is passed to the updater
        /// after a download.
        /// </summary>
        private string CurrentVersionNo; //系统版本号

        //声明一个委托
        private UpdateAction _updataETax3;

        //记录下载消息的数组
        private ArrayList _messageArray;

        //记录更新组件的状态信息
        private DownLoadProgressChangedArgs _DownloadState;

        //从云存储中读取的数据
        private DataSet dsComponentList;

        //表示客户端是否正在下载
        private bool _isDownLoading;

        //是否已经检查过更新
        private bool _hasChecked;
        //当前下载的组件序号
        private int _componentNo;
        //需要更新的组件总数
        private int TotalComponet;
        //当前更新的组件名称
        private string CurrentComponentName;

        //构造函数
        public UpdateSystemThread(string componentList, string url, string version)
        {
            // The fields are reset before the XML is read, so URL and CurrentVersionNo are only
            // filled in if ReadXml succeeds.
            _messageArray = new ArrayList();
            dsComponentList = new DataSet();
            URL = string.Empty;
            _isDownLoading = false;
            _hasChecked = false;
            CurrentVersionNo = string.Empty;
            _componentNo = 0;
            TotalComponet = 0;
            CurrentComponentName = string.Empty;
            //读出云盘信息
            StringReader reader = new StringReader(componentList);
            // The schema is inferred from componentList. All later code reads Tables[0], so the
            // XML must yield at least one table with the SJCL_DM, MBLJ, HASH, XZLJ and PACKAGESIZE
            // columns.
            dsComponentList.ReadXml(reader, XmlReadMode.InferSchema);
            URL = url;
            CurrentVersionNo = version;
        }

        /// <summary>
        /// 取得下载任务的消息列表
        /// </summary>
        public string[] MessageList
        {
            // Returns a new array, so callers cannot change the internal list; CopyTo needs every
            // element to be a string.
            get
            {
                string[] arrs = new string[_messageArray.Count];
                _messageArray.CopyTo(arrs); 
                return arrs;
            }
        }
        /// <summary>
        /// 返回下载的状态:是否正在下载
        /// </summary>
        public bool IsDownLoading 
        {
            get 
            {
                return _isDownLoading;
            }
        }

        /// <summary>
        /// 启动更新线程
        /// </summary>
        public void Start()
        {
            // The flag blocks a second concurrent run while one is active; it is set here, before
            // BeginInvoke, so a quick repeat call is ignored.
            if (!_isDownLoading)
            {
                // BeginInvoke runs UpdataETax3 on a thread-pool thread, so DownLoadProgressChanged
                // handlers are called off the UI thread.
                _isDownLoading = true;
                //初始化一个委托
                _updataETax3 = new UpdateAction(UpdataETax3);
                //异步执行,必须要传递一个回调方法
                AsyncCallback callBack = new AsyncCallback(CompleteCall);
                //启动异步线程
                _updataETax3.BeginInvoke(callBack, null);
            }
        }

        /// <summary>
        /// 线程回调方法
        /// </summary>
        /// <param name="ar"></param>
        private void CompleteCall(IAsyncResult ar)
        {
            // This is reached once the asynchronous call has finished; it clears the flag again in
            // case UpdataETax3 left it set.
            if (ar.IsCompleted)
            {
                _isDownLoading = false;
            }

        }

        /// <summary>
        /// 更新系统的入口
        /// </summary>
        public void UpdataETax3()
        {
            //实例化状态信息
            _DownloadState = new DownLoadProgressChangedArgs();
            //修改状态为正在下载
            _isDownLoading = true;
            //清除消息列表
            _messageArray.Clear();
            //检查是否需要更新

            
            _DownloadState.StateType = DownLoadProgressStateType.分析版本中;
            // Reported states follow a fixed order: 分析版本中 first, then either 最新, 错误, or the
            // download states ending in 全部完成.
            _DownloadState.Message = "正在分析是否需要更新";
            //下载状态发送改变
            OnDownLoadProgressChanged(_DownloadState);
            bool needUpdate = false;//记录是否需要更新
            try
            {
                // A failed check is reported as 错误 with the exception text and ends the run before
                // anything is downloaded.
                needUpdate = CheckingIsNecessaryUpdate();
            }
            catch (Exception ex)
            {
                _DownloadState.Message = "检查更新时出错:"+ex.Message;
                _DownloadState.StateType = DownLoadProgressStateType.错误;
                OnDownLoadProgressChanged(_DownloadState);
                _isDownLoading = false;
                return;
            }

            if (!needUpdate)
            {
                _DownloadState.Message = "您的程序是最新版本，不需要更新";
                //更新本地保存的系统版本号
                SystemArgsManager argsManager = new SystemArgsManager();
                // When every component already matches, the current version is stored locally
                // without downloading anything.
                argsManager.SetSystemVersion(CurrentVersionNo);
                _DownloadState.StateType = DownLoadProgressStateType.最新;
                OnDownLoadProgressChanged(_DownloadState);
            }
            else
            {
                //开始下载
                try
                {
                    // Download ends the process on success, so returning here only happens through
                    // an exception, which is reported as 错误.
                    Download();
                }
                catch (Exception ex)
                {
                    _DownloadState.Message = "发生错误：" + ex.Message;
                    _DownloadState.StateType = DownLoadProgressStateType.错误;
                    OnDownLoadProgressChanged(_DownloadState);
                    _isDownLoading = false;
                    return;
                }
            }
            _isDownLoading = false;
        }
        /// <summary>
        /// 触发下载事件状态改变事件
        /// </summary>
        /// <param name="e">下载状态信息</param>
        private void OnDownLoadProgressChanged(DownLoadProgressChangedArgs e) 
        {
            // The null check avoids raising the event when nothing has subscribed.
            if (DownLoadProgressChanged!=null) 
            {
                DownLoadProgressChanged(this, e);
            }
        }
        /// <summary>
        /// IO中配置表字段：检查是否可以进行更新
        /// </summary>
        private bool CheckingIsNecessaryUpdate()
        { 
            //如果 已经检查过，就不必再检查了
            if (_hasChecked) 
                return dsComponentList.Tables[0].Rows.Count == 0 ? false : true;
             // Each MBLJ value is treated as a path relative to the application folder.
             string strThisCurrentDir = Application.StartupPath + "\\";

             int count = dsComponentList.Tables[0].Rows.Count;

             // The loop runs backwards because rows are removed from the same collection it
             // indexes; removing row i leaves the lower indexes still to be visited unchanged.
             for (int i = count - 1; i >= 0; i--)
             {
                 DataRow row = dsComponentList.Tables[0].Rows[i];

                 // Code "2" means the file is replaced only if its content differs, and code "3"
                 // means it is installed only if it is missing. Rows with any other code are never
                 // removed, so they are always downloaded.
                 string ComponentType = row["SJCL_DM"].ToString(); //组件的处理方式

                 switch (ComponentType)
                 {
                     case "2":
                         {
                             // A missing local file keeps the row, so it gets downloaded.
                             if (File.Exists(strThisCurrentDir + row["MBLJ"].ToString()))
                             {
                                 String HashValue = row["HASH"].ToString();
                                 // The local MD5 text is compared with HASH as an exact,
                                 // case-sensitive string.
                                 String HashValueCurrentDir = GetMd5HashString(strThisCurrentDir + row["MBLJ"].ToString());
                                 if (HashValueCurrentDir == HashValue)
                                 {
                                     dsComponentList.Tables[0].Rows.Remove(row);
                                 }
                             }
                             break;
                         }
                     // For code "3" the file's existence alone is enough to skip it, whatever its
                     // content.
                     case "3":
                         {
                             if (File.Exists(strThisCurrentDir + row["MBLJ"].ToString()))
                                 dsComponentList.Tables[0].Rows.Remove(row);
                             break;
                         }
                 }

             }

            //返回是否需要更新，若数据集的记录数不为0，则需要更新，否则不需要更新
            _hasChecked = true;
            // _hasChecked makes later calls return the count of the already filtered table without
            // touching the disk again.
            return dsComponentList.Tables[0].Rows.Count == 0 ? false : true;
        }

        /// <summary>
        /// 检查是否需要更新
        /// </summary>
        /// <returns>需要更新时返回true</returns>
        public bool CheckIsUpdate()
        {
            // Calling this filters the component table, which changes what a later Download will
            // fetch.
            return CheckingIsNecessaryUpdate();
        }

        /// <summary>
        /// 取得文件的MD5字符串
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>若进行文件的MD5字符串</returns>
        private string GetMd5HashString(string fileName)
        {
            // FileShare.Read lets the file be hashed while other readers hold it open.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
            byte[] MD5Code = md5CSP.ComputeHash(fs);
            fs.Close();
            string md5Result = "";
            foreach (byte b in MD5Code)
            {
                // Each byte is appended as lowercase hex text in array order.
                md5Result += Convert.ToString(b, 16);
            }
            return md5Result;
        }

        /// <summary>
        /// 响应下载进程的事件
        /// </summary>
        /// <param name="current">已下载的文件大小</param>
        /// <param name="max">文件总大小</param>
        private void DownLoadProgressChange(int current, int max)
        {
            // A max of -1 resets only the current-file value and leaves the running totals as they
            // are.
            if (max != -1)
            {
                //修改
                _DownloadState.CurrentMax = max;
                _DownloadState.CurrentValue = current;
                // TotalValue is capped at TotalMax. For example, with TotalMax 5000, TotalValue
                // 4500 and current 1024, the sum 5524 is not below 5000, so TotalValue becomes
                // 5000.
                if (_DownloadState.TotalValue + current < _DownloadState.TotalMax)
                {
                    _DownloadState.TotalValue += current;
                }
                else//修复最后一个文件1024k每次增量造成的进度过长
                {
                    _DownloadState.TotalValue = _DownloadState.TotalMax; 
                    
                }
                // Message is cleared so that handlers see no text during byte-level progress
                // updates.
                _DownloadState.Message = null;
            }
            else
                _DownloadState.CurrentValue = 0;
            //下载状态发送改变
            OnDownLoadProgressChanged(_DownloadState);
        }

        /// <summary>
        /// 将下载的文件存储于相应的路径中
        /// </summary>
        /// <param name="fileData">文件的字节</param>
        /// <param name="downLoadFilePath">文件存储路径</param>
        private void SaveDownLoadFile(byte[] fileData, string downLoadFilePath)
        {
            //显示响应下载完成的消息
            _DownloadState.Message = MesgsConst.Msg_DonwLoadComponet + _componentNo.ToString() + MesgsConst.Msg_Of;
            // The completion message puts the component number between the two MesgsConst texts.
            _DownloadState.StateType = DownLoadProgressStateType.完成组件下载;
            OnDownLoadProgressChanged(_DownloadState);
            //创建所需的目录并保存下载的文件。
            string tempPath = downLoadFilePath.Replace( @"\\",@"\");
            downLoadFilePath=tempPath;
            // Doubled backslashes are collapsed first because the path is then split on single
            // backslashes.
            string strTemp = "";
            // Any existing file is deleted first, so the OpenOrCreate write below starts from an
            // empty file and leaves no old bytes after the new data.
            if (File.Exists(tempPath))
                File.Delete(tempPath); 
            bool finished = false;
            int index;
            while(finished==false)
            {
                // Each pass moves one segment into strTemp and creates it if needed. For
                // "C:\a\b\f.dll" it creates "C:\", "C:\a\" and "C:\a\b\", then stops because
                // "f.dll" contains no backslash.
                index = tempPath.IndexOf(@"\");
                if(index != -1)
                {
                    strTemp += tempPath.Substring(0,index+1) ;
                    tempPath = tempPath.Substring(index+1, tempPath.Length - index-1);
                    if (!Directory.Exists(strTemp))
                    {
                        Directory.CreateDirectory(strTemp);
                    }
                }
                else
                {
                    finished = true;
                }
            }
            FileStream fs = new FileStream(downLoadFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
 
            fs.Write(fileData, 0, fileData.Length);
            fs.Flush();
            fs.Close();
        }

        /// <summary>
        /// 下载所选的文件
        /// </summary>
        public void Download() 
        {
            //得到一个GUID字符串，并创建以这个字符串为名的文件夹进行下载
            string guidFullDir = Guid.NewGuid().ToString();
            // All downloads go to StartupPath\USBKDriver\Update\<new GUID>\, so every run uses a
            // fresh, empty folder.
            string currentFullDir = Application.StartupPath + "\\USBKDriver\\Update\\";
            if (!Directory.Exists(currentFullDir))
                Directory.CreateDirectory(currentFullDir);
            currentFullDir = currentFullDir + guidFullDir + "\\";
            Directory.CreateDirectory(currentFullDir);

            //重新初始化下载进度条
            int total = 0;
            // The counters are reset so that components are numbered from 1. The total then sums
            // PACKAGESIZE over the remaining rows, counting empty values as 0; for example 300, ""
            // and 700 give 1000. A non-numeric size throws before the try block.
            _componentNo = 0;
            TotalComponet = 0 ;
            CurrentComponentName = "";
            //计算需要下载的组件的总大小
            foreach (DataRow ldr in dsComponentList.Tables[0].Rows)
                total += ldr["PACKAGESIZE"].ToString() == "" ? 0 : int.Parse(ldr["PACKAGESIZE"].ToString());

            bool usbKDriverUpdate = false;
            bool taxControlUpdate = false;

        try
            {
                WebDownload wd = new WebDownload();
                // The count reflects only the rows left after filtering. _DownloadState must
                // already have been created by UpdataETax3.
                TotalComponet = dsComponentList.Tables[0].Rows.Count; 
                _DownloadState.TotalMax = total;
                _DownloadState.TotalComponent = TotalComponet;
                foreach (DataRow ldr in dsComponentList.Tables[0].Rows)
                {
                    _componentNo++;
                    _DownloadState.CurrentComponentNO = _componentNo;
                    _DownloadState.StateType = DownLoadProgressStateType.正在下载中;
                    _DownloadState.Message = "正在下载第" + _componentNo.ToString() + "个，共" + TotalComponet.ToString() + "个组件，请稍候..."; //记录消息
                    OnDownLoadProgressChanged(_DownloadState); //组件下载状态发送改变

                    //根据数据库记录下载对应的文件
                    string currentRemoteFullUrl = URL + "/" + ldr["XZLJ"].ToString();
                    string currentLocalFullFileName = currentFullDir + ldr["MBLJ"].ToString();
                    // A target path that resolves outside the GUID folder stops the whole download
                    // before its URL is requested.
                    if (!IsPathInsideFolder(currentFullDir, currentLocalFullFileName))
                        throw new Exception("组件路径无效：" + ldr["MBLJ"].ToString());
                    // The whole file is returned as one byte array, while the callback reports
                    // progress as it arrives.
                    byte[] fileData = wd.Download(currentRemoteFullUrl, new DownloadProgressHandler(DownLoadProgressChange));
                    //保存下载好的文件
                    SaveDownLoadFile(fileData, currentLocalFullFileName);
                }

            }
            catch(Exception ex)
            {
                // Only the message is passed on, and UpdataETax3 reports it as 错误.
                throw new Exception(ex.Message);
            }

            //结束正在运行的需要更新的程序
            foreach (DataRow ldr in dsComponentList.Tables[0].Rows)
            {
                // XZLJ is lowercased and compared with fixed paths. Driver or TaxControl
                // components end the matching processes, and other .exe components, except the
                // UKey updater, end processes named after the file without its extension.
                string ComponentName = ldr["XZLJ"].ToString().ToLower();
                if (ComponentName == @"usbkdriver/update/usbkdriver.zip" || ComponentName == @"usbkdriver/update/usbkdriver64.zip")
                {
                    usbKDriverUpdate = true;
                    this.RecycleProcess("USBKReader", "USB Key驱动");
                }
                else if (ComponentName == @"sysfile/core/reader/taxcontrol.ocx" || ComponentName == @"sysfile/core/reader/taxcontrol_x64.ocx")
                {
                    taxControlUpdate = true;
                    this.RecycleProcess("TaxControl", "税控组件");
                }
                else if (ComponentName.Substring(ComponentName.Length - 4, 4).ToUpper() == ".EXE" && ComponentName.ToLower() != "cloudfile/sysfile/bcompilation/ukey_update.exe")            
                    this.RecycleProcess(Path.GetFileNameWithoutExtension(ComponentName), null);                         
            }

            //存在usbk驱动文件
            if (usbKDriverUpdate)
            {
                // This expects the driver package to have been saved as USBKDriver.zip directly in
                // the GUID folder. It overwrites the copy in USBKDriver and then starts
                // UKey_Update.exe with the argument FROMCLIENT.
                System.IO.File.Copy(Application.StartupPath + "\\USBKDriver\\Update\\" + guidFullDir + "\\USBKDriver.zip", Application.StartupPath + "\\USBKDriver\\USBKDriver.zip", true);
                System.IO.File.Delete(Application.StartupPath + "\\USBKDriver\\Update\\" + guidFullDir + "\\USBKDriver.zip");
                ProcessStartInfo UsbkExe = new ProcessStartInfo(Application.StartupPath +"\\UKey_Update.exe");
                UsbkExe.Arguments =  "FROMCLIENT";
                Process.Start(UsbkExe); 
            }

            //存在TaxControl组件文件
            if (taxControlUpdate)
            {
                // The TaxControl package is moved the same way, but no program is started for it.
                System.IO.File.Copy(Application.StartupPath + "\\USBKDriver\\Update\\" + guidFullDir + "\\TaxControl.zip", Application.StartupPath + "\\USBKDriver\\TaxControl.zip", true);
                System.IO.File.Delete(Application.StartupPath + "\\USBKDriver\\Update\\" + guidFullDir + "\\TaxControl.zip");                    
            }

            _DownloadState.Message = "全部组件处理完毕";
            _DownloadState.StateType = DownLoadProgressStateType.全部完成;
            OnDownLoadProgressChanged(_DownloadState);
            _isDownLoading = false;
            // The message box blocks this worker thread until the user confirms it.
            DialogResult dr = MessageBox.Show(MesgsConst.Msg_DownloadComplete, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The updater receives "UPDATE_FROM <guid> <row count> <version>", for example
            // "UPDATE_FROM 3f2a… 4 <CurrentVersionNo>", which tells it which folder to take files
            // from.
            ProcessStartInfo updateStartInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, MainDownLoadArgument.Updater5StaxDownName));
            //将下载目录、组件数量及版本号通过参数传给Updater
            updateStartInfo.Arguments = @"UPDATE_FROM " + guidFullDir + " " + dsComponentList.Tables[0].Rows.Count.ToString() + " " + CurrentVersionNo;
            //启动Updater
            Process.Start(updateStartInfo);
            //关闭当前程序
            GC.Collect();
            // The current process is killed as soon as the updater has been started.
            Process.GetCurrentProcess().Kill();
            Application.Exit();
        }

        /// <summary>
        /// 判断文件路径是否位于指定目录之内
        /// </summary>
        /// <param name="folder">目录</param>
        /// <param name="path">文件路径</param>
        private bool IsPathInsideFolder(string folder, string path)
        {
            // Both paths are resolved to full form. The trailing separator stops "...\Update\abc"
            // from matching "...\Update\abcd\x.dll", and the length test rejects the folder
            // itself.
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) && fullPath.Length > fullFolder.Length;
        }

        /// <summary>
        /// 取得USBK驱动的路径
        /// </summary>
        private string GetUsbKDriverPath()
        {
            AppDomain appDomain = AppDomain.CreateDomain("查找USBKReader.dll");
            System.Runtime.Remoting.ObjectHandle obj = appDomain.CreateInstance("eTax.Utility.Common.Helper", "eTax.Utility.Common.Helper.FileHelper");
            string stringMessage = (string)appDomain.GetData("USBKDriverPath");
            AppDomain.Unload(appDomain);
            return stringMessage;
        }

        /// <summary>
        /// 取得TaxControl组件的路径
        /// </summary>
        private string GetTaxControlPath()
        {
            AppDomain appDomain = AppDomain.CreateDomain("查找TaxControl.dll");
            System.Runtime.Remoting.ObjectHandle obj = appDomain.CreateInstance("eTax.Utility.Common.Helper", "eTax.Utility.Common.Helper.FileHelper");
            string stringMessage = (string)appDomain.GetData("TaxControlPath");
            AppDomain.Unload(appDomain);
            return stringMessage;
        }

        /// <summary>
        /// 删除指定的进程
        /// </summary>
        /// <param name="ComponentName">进程名(无后缀)</param>
        /// <param name="msg">Msg消息提示</param>
        private void RecycleProcess(string ComponentName, string msg)
        {
            // Every process with that name, without an extension, is killed, and each Process
            // handle is closed afterwards.
            Process[] Processname = Process.GetProcessesByName(ComponentName);//一种通过进程名得到进程
            if (Processname.Length > 0)
            {
                for (int i = Processname.Length - 1; i >= 0; i--)
                {
                    Processname[i].Kill();
                    Processname[i].Close();
                }
            }              
        }
    }

}
