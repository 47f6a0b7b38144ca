/*
 * Declares the update download's callbacks: state-change notices, completion with the downloaded
 * bytes, and byte-count progress. DownLoadProgressStateType gives each stage a fixed number from 0
 * to 8.
 */
namespace eTax3.Facade
{
    public delegate void DownLoadProgressChangedHandler(object sender, DownLoadProgressChangedArgs e);

    public enum DownLoadProgressStateType
    {
        分析版本中 = 0,
        最新 = 1,
        系统新功能 = 2,
        下载地址 = 3,
        正在下载中 = 4,
        完成组件下载 = 5,
        全部完成 = 6,
        错误 = 7,
        其他 = 8,
    }

    public delegate void DownloadCompleteHandler(byte[] dataDownloaded);

    public delegate void DownloadProgressHandler(int bytesRead, int totalBytes);
}
