/*
 * Keeps application settings as env/value rows in an XML file in the config folder under the
 * startup directory. The constructor creates that file with three default rows if it is missing.
 * Each public getter or setter goes through Get or Set, which read the whole file through
 * eTaxFileManager and parse it into a DataSet on every call. Set writes the full table back, and
 * nothing is cached in memory.
 */
using System.Data;
using System.IO;

namespace eTax3.Facade
{
    /// <summary>
    /// 系统参数管理器
    /// </summary>
    public class SystemArgsManager
    {
        public const string DEFAULT_SERVER = "http://203.0.113.10:8001";

        private string settingFileAddr;

        public SystemArgsManager()
        {
            settingFileAddr = System.Windows.Forms.Application.StartupPath + @"/config/setting.xml";

            InitFile();
        }

        public string GetSystemVersion()
        {
            return Get("iAuditor_Version");
        }

        public string GetServerAddr()
        {
            return Get("ServerAddress");
        }

        public void SetSystemVersion(string newVersion)
        {
            Set("iAuditor_Version", newVersion);
        }

        public void SetServerAddr(string newAddr)
        {
            Set("ServerAddress", newAddr);
        }

        public ViewType GetLastView()
        {
            string viewTypeStr = Get("LastView");

            // A missing LastView row yields Web版本. A non-numeric value makes int.Parse throw, and
            // an unlisted number casts to an undefined enum value without any error.
            if (viewTypeStr == null)
                return ViewType.Web版本;
            else
                return (ViewType)int.Parse(viewTypeStr);
        }

        public void SetView(ViewType viewType)
        {
            Set("LastView", ((int)viewType).ToString());
        }

        //初始化配置文件
        private void InitFile()
        {
            if (!File.Exists(settingFileAddr))
            {
                //初始化
                DataSet ds = new DataSet();
                ds.Tables.Add("Setting");
                ds.Tables[0].Columns.Add("env");
                ds.Tables[0].Columns.Add("value");
                ds.Tables[0].Rows.Add("iAuditor_Version", "2.00.01");
                ds.Tables[0].Rows.Add("ServerAddress", DEFAULT_SERVER);
                ds.Tables[0].Rows.Add("LastView", ((int)ViewType.Web版本).ToString());
                // The config folder is created first so the write has a directory to land in;
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(settingFileAddr));
                eTaxFileManager.Write(settingFileAddr, ds.GetXml());
            }
        }

        private string Get(string envName)
        {
            string xml = eTaxFileManager.Read(settingFileAddr);

            StringReader reader = new StringReader(xml);
            DataSet ds = new DataSet();
            ds.ReadXml(reader, XmlReadMode.Auto);

            // Returns the value of the first row whose env matches exactly, case-sensitively; null
            // means no row matched.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (row["env"].ToString() == envName)
                    return row["value"].ToString();
            }

            return null;
        }

        private void Set(string env, string value)
        {
            string xml = eTaxFileManager.Read(settingFileAddr);

            StringReader reader = new StringReader(xml);
            DataSet ds = new DataSet();
            ds.ReadXml(reader, XmlReadMode.Auto);

            bool found = false;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (row["env"].ToString() == env)
                {
                    row["value"] = value;
                    found = true;
                    break;
                }
            }
            // Names not yet present are appended as new rows, so Set both updates and inserts.
            if (!found)
                ds.Tables[0].Rows.Add(env, value);

            eTaxFileManager.Write(settingFileAddr, ds.GetXml());
        }

        public enum ViewType
        {
            /// <summary>
            /// Views are stored as their integer codes; for example, Web版本 is saved as the string
            /// "2".
            /// </summary>
            Web版本 = 2,
            虚拟场景版 = 1
        }
    }
}
