/*
 * Gives the typed table 个人所得税表 a public constructor and an internal one. The public one names the
 * table and calls InitClass inside BeginInit/EndInit, and the internal one copies settings from an
 * existing table.
 */
namespace eTax3.Windows.Schema {
    
    public partial class ForeignPersonalTaxDataset {
        
        public partial class 个人所得税表DataTable {
            
            public 个人所得税表DataTable() {
                this.TableName = "个人所得税表";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// table.DataSet is read, so a source outside any DataSet fails here. Locales are
            /// compared by culture name, and only values that differ from the DataSet's are copied
            /// as overrides.
            /// </summary>
            internal 个人所得税表DataTable(global::System.Data.DataTable table) {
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
