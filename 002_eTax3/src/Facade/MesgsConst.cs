/*
 * Status texts for the update download. The first two are worded to go before and after a
 * component number.
 */
namespace eTax3.Facade
{
    /// <summary>
    /// 更新下载时显示的消息
    /// </summary>
    public class MesgsConst
    {
        public const string Msg_DonwLoadComponet = "已完成下载第";
        public const string Msg_Of = "个组件";
        public const string Msg_DownloadComplete = "组件已全部下载完成，系统将关闭并启动更新程序完成更新。";
    }
}
