/*
 * Gives the typed table 人员登记表 its two constructors: the public one names the table and runs
 * InitClass between BeginInit and EndInit, and the internal one takes its settings from an
 * existing table.
 */
namespace eTax3.Windows.Schema {
    
    public partial class ForeignPersonRegiestDataset {
        
        public partial class 人员登记表DataTable {
            
            public 人员登记表DataTable() {
                this.TableName = "人员登记表";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The source table must belong to a DataSet, since table.DataSet is read.
            /// CaseSensitive, Locale and Namespace are set only where the source overrides its
            /// DataSet, so this table otherwise keeps inheriting them.
            /// </summary>
            internal 人员登记表DataTable(global::System.Data.DataTable table) {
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
