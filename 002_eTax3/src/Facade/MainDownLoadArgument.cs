namespace eTax3.Facade
{
    /// <summary>
    /// 下载更新的参数
    /// </summary>
    public class MainDownLoadArgument
    {
        /// <summary>
        /// 更新程序（位于程序目录下，参数为 UPDATE_FROM 下载目录 组件数量 版本号）
        /// </summary>
        public const string Updater5StaxDownName = "Updater.exe";
    }
}
