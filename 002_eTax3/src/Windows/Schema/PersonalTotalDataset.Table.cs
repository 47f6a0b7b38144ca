/*
 * Holds the column-name constants and the two constructors of the typed table 个人所得税汇总表. The public
 * constructor names the table and runs InitClass inside BeginInit/EndInit, and the internal one
 * copies settings from an existing table.
 */
namespace eTax3.Windows.Schema {
    
    public partial class PersonalTotalDataset {
        
        // CreatReport reads the source tax table and the summary table through these names: the
        // key fields name the source columns, the rest name columns found in both tables.
        public const string FIELD_纳税人识别号 = "身份证明号码";
        public const string FIELD_所属时间起 = "所属时间起";
        public const string FIELD_所属时间止 = "所属时间止";
        public const string FIELD_国籍 = "国籍";
        public const string FIELD_分类方式 = "汇总人数";
        public const string FIELD_累计收入额 = "应纳税所得额";
        public const string FIELD_税率 = "税率";
        public const string FIELD_减除金额 = "速算扣除数";
        public const string FIELD_累计预扣预缴税额 = "应纳税款";
        public const string FIELD_累计已享受的减免税额 = "批准减免税额";
        public const string FIELD_累计专项扣除 = "可抵缴税额";
        public const string FIELD_累计专项附加扣除 = "已申报税额";
        public const string FIELD_应补退税额 = "应扣补退税额";
        
        public partial class 个人所得税汇总表DataTable {
            
            public 个人所得税汇总表DataTable() {
                this.TableName = "个人所得税汇总表";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// table.DataSet must be non-null. Only settings that differ from the source's DataSet
            /// become overrides, and Prefix and MinimumCapacity are always copied.
            /// </summary>
            internal 个人所得税汇总表DataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
        }
    }
}
