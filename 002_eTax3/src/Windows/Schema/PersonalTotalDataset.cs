/*
 * Defines a strongly typed DataSet holding one table of summary rows, with typed columns, typed
 * row accessors and typed row-change events over the plain ADO.NET DataSet, DataTable and DataRow
 * classes. Each constructor path either builds the schema in code through InitClass or rebuilds it
 * from serialized or XML data. Both paths then call InitVars, so the cached table and column
 * fields point at the live objects. Rows read and write their cells through the column fields of
 * the table that owns them. The table also carries a six-column primary key that backs duplicate
 * checks and the FindBy lookup.
 */
using System;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace eTax3.Windows.Schema {
    
    
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [DebuggerStepThrough()]
    public partial class PersonalTotalDataset : DataSet {
        
        /// <summary>
        /// Cached typed reference to the table held in base.Tables; InitClass and InitVars keep it
        /// in step with the collection, and it becomes null if that table is removed.
        /// </summary>
        private 个人所得税汇总表DataTable table个人所得税汇总表;
        /// <summary>
        /// Handler signature for the four typed row events the table raises; the event argument
        /// carries the typed row instead of a plain DataRow.
        /// </summary>
        public delegate void 个人所得税汇总表RowChangeEventHandler(object sender, 个人所得税汇总表RowChangeEvent e);
        
        #region Constructor
        /// <summary>
        /// Builds the schema in code, then watches the Tables and Relations collections so the
        /// cached table field is refreshed whenever one of them changes.
        /// </summary>
        public PersonalTotalDataset() {
            this.InitClass();
            // One handler instance serves both collections; it is attached after InitClass, so
            // adding the table during setup does not trigger it.
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
        }
        #endregion
        
        /// <summary>
        /// Deserialization path: if the serialized data carries a schema string, the DataSet is
        /// rebuilt from it; otherwise the built-in schema from InitClass is used. Either way
        /// GetSerializationData then loads the row data.
        /// </summary>
        protected PersonalTotalDataset(SerializationInfo info, StreamingContext context) {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // A null schema string sends construction to InitClass, giving the same table and
            // columns as the parameterless constructor.
            if ((strSchema != null)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["个人所得税汇总表"] != null)) {
                    // Only a table with exactly this name is wrapped as the typed table; any other
                    // tables in the schema arrive through the Merge below.
                    base.Tables.Add(new 个人所得税汇总表DataTable(ds.Tables["个人所得税汇总表"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add lets the merge bring in any tables or columns the typed
                // table does not already have, instead of dropping them.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // Re-binds the cached table and column fields after the merge; without this the
                // typed property and the row accessors would refer to null columns.
                this.InitVars();
            }
            else {
                this.InitClass();
            }
            // Row data is read only after the schema exists, so it lands in the typed table and
            // its columns.
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field, not a lookup in Tables, so it is only as current as the last
        /// InitVars call.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public 个人所得税汇总表DataTable 个人所得税汇总表 {
            get {
                return this.table个人所得税汇总表;
            }
        }
        
        /// <summary>
        /// base.Clone copies the schema but not the cached fields, so InitVars on the clone points
        /// them at the clone's own table rather than leaving them null.
        /// </summary>
        public override System.Data.DataSet Clone() {
            PersonalTotalDataset cln = ((PersonalTotalDataset)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer code serialization from writing the Tables collection,
        /// because the constructor already builds it.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same reasoning as for Tables: no relations are written out, since none are defined
        /// beyond what the schema code builds.
        /// </summary>
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Replaces the whole DataSet from XML: Reset clears the current tables, the XML is loaded
        /// into a plain DataSet, and the named table, the DataSet properties and the data are then
        /// copied in, as in the deserialization constructor.
        /// </summary>
        protected override void ReadXmlSerializable(XmlReader reader) {
            // Reset drops the existing typed table, so the Tables.Add below does not clash with a
            // table of the same name.
            this.Reset();
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["个人所得税汇总表"] != null)) {
                base.Tables.Add(new 个人所得税汇总表DataTable(ds.Tables["个人所得税汇总表"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }
        
        /// <summary>
        /// Produces the schema as an XmlSchema object by writing it to memory as XML and parsing it
        /// back.
        /// </summary>
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            // The writer leaves the stream positioned at its end; without rewinding, the reader
            // would find no content to parse.
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Looks the table up by name rather than trusting the field, so after a removal the field
        /// becomes null and the column refresh is skipped.
        /// </summary>
        internal void InitVars() {
            this.table个人所得税汇总表 = ((个人所得税汇总表DataTable)(base.Tables["个人所得税汇总表"]));
            if ((this.table个人所得税汇总表 != null)) {
                this.table个人所得税汇总表.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet-level properties and creates and registers the typed table; the table's
        /// own constructor is expected to build its columns.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "PersonalTotalDataset";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PersonalTotalDataset.xsd";
            // The zh-CN culture is inherited by the table and governs its string comparisons and
            // sorting.
            this.Locale = new System.Globalization.CultureInfo("zh-CN");
            // CaseSensitive false is inherited by the table, so the unique key and Find compare
            // strings ignoring case: two rows whose 国籍 values differ only in letter case count as
            // duplicates.
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.table个人所得税汇总表 = new 个人所得税汇总表DataTable();
            base.Tables.Add(this.table个人所得税汇总表);
        }
        
        /// <summary>
        /// Keeps the designer from writing the table property's content as code.
        /// </summary>
        private bool ShouldSerialize个人所得税汇总表() {
            return false;
        }
        
        /// <summary>
        /// Only removals trigger a refresh; after an add, the field keeps pointing at whatever
        /// table it held before.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        #region 个人所得税汇总表DataTable
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class 个人所得税汇总表DataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields cached by InitClass or InitVars; the row properties read and write
            /// cells through these references instead of looking columns up by name.
            /// </summary>
            private DataColumn column所得项目;

            private DataColumn column所属时间起;
            
            private DataColumn column所属时间止;
            
            private DataColumn column国籍;
            
            private DataColumn column汇总人数;
            
            private DataColumn column应纳税所得额;
            
            private DataColumn column税率;
            
            private DataColumn column速算扣除数;
            
            private DataColumn column应纳税款;
            
            private DataColumn column批准减免税额;
            
            private DataColumn column可抵缴税额;
            
            private DataColumn column已申报税额;
            
            private DataColumn column应扣补退税额;
            
            /// <summary>
            /// Typed counterparts of the DataTable row events; each is raised after the matching
            /// base event and handlers receive the row already cast.
            /// </summary>
            public event 个人所得税汇总表RowChangeEventHandler 个人所得税汇总表RowChanged;
            
            public event 个人所得税汇总表RowChangeEventHandler 个人所得税汇总表RowChanging;
            
            public event 个人所得税汇总表RowChangeEventHandler 个人所得税汇总表RowDeleted;
            
            public event 个人所得税汇总表RowChangeEventHandler 个人所得税汇总表RowDeleting;
            
            /// <summary>
            /// Row count, including rows marked deleted but not yet accepted, since it is simply
            /// Rows.Count.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Internal accessors return the cached column fields; the row class calls them on
            /// every property read and write.
            /// </summary>
            internal DataColumn ItemColumn() {
                return this.column所得项目;
            }
            
            internal DataColumn PeriodStartColumn() {
                return this.column所属时间起;
            }
            
            internal DataColumn PeriodEndColumn() {
                return this.column所属时间止;
            }
            
            internal DataColumn NationalityColumn() {
                return this.column国籍;
            }
            
            internal DataColumn HeadcountColumn() {
                return this.column汇总人数;
            }
            
            internal DataColumn TaxableIncomeColumn() {
                return this.column应纳税所得额;
            }
            
            internal DataColumn TaxRateColumn() {
                return this.column税率;
            }
            
            internal DataColumn QuickDeductionColumn() {
                return this.column速算扣除数;
            }
            
            internal DataColumn TaxPayableColumn() {
                return this.column应纳税款;
            }
            
            internal DataColumn ExemptionColumn() {
                return this.column批准减免税额;
            }
            
            internal DataColumn CreditableTaxColumn() {
                return this.column可抵缴税额;
            }
            
            internal DataColumn DeclaredTaxColumn() {
                return this.column已申报税额;
            }
            
            internal DataColumn AdjustmentColumn() {
                return this.column应扣补退税额;
            }
            
            /// <summary>
            /// Typed indexer: it casts Rows[index] and throws for an index outside 0 to Count - 1
            /// just as Rows does.
            /// </summary>
            public 个人所得税汇总表Row this[int index] {
                get {
                    return ((个人所得税汇总表Row)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row made by New个人所得税汇总表Row; the key and non-null checks run at this point,
            /// not when the row was created.
            /// </summary>
            public void Add个人所得税汇总表Row(个人所得税汇总表Row row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and attaches a row in one call; a row whose six key values match an
            /// existing row makes Rows.Add throw, and the row is not added.
            /// </summary>
            public 个人所得税汇总表Row Add个人所得税汇总表Row(string 所得项目, System.DateTime 所属时间起, System.DateTime 所属时间止, string 国籍, int 汇总人数, decimal 应纳税所得额, decimal 税率, decimal 速算扣除数, decimal 应纳税款, decimal 批准减免税额, decimal 可抵缴税额, decimal 已申报税额, decimal 应扣补退税额) {
                个人所得税汇总表Row rowAdded个人所得税汇总表Row = ((个人所得税汇总表Row)(this.NewRow()));
                // ItemArray assigns by position, so this array's order must match the column order
                // set in InitClass; swapping two parameters here would put values into the wrong
                // columns.
                rowAdded个人所得税汇总表Row.ItemArray = new object[] {
                        所得项目,
                        所属时间起,
                        所属时间止,
                        国籍,
                        汇总人数,
                        应纳税所得额,
                        税率,
                        速算扣除数,
                        应纳税款,
                        批准减免税额,
                        可抵缴税额,
                        已申报税额,
                        应扣补退税额};
                // The unique key and AllowDBNull rules are enforced here, since the row joins the
                // table only on Add.
                this.Rows.Add(rowAdded个人所得税汇总表Row);
                return rowAdded个人所得税汇总表Row;
            }
            
            /// <summary>
            /// Looks a row up by the primary key set in InitClass; the arguments must appear in the
            /// key's column order, and the result is null when no row matches.
            /// </summary>
            public 个人所得税汇总表Row FindBy所得项目所属时间起所属时间止国籍税率速算扣除数(string 所得项目, System.DateTime 所属时间起, System.DateTime 所属时间止, string 国籍, decimal 税率, decimal 速算扣除数) {
                return ((个人所得税汇总表Row)(this.Rows.Find(new object[] {
                            所得项目,
                            所属时间起,
                            所属时间止,
                            国籍,
                            税率,
                            速算扣除数})));
            }
            
            /// <summary>
            /// Lets the table be used in a foreach; items come out as DataRow objects and need a
            /// cast to the typed row.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Same reason as the DataSet Clone: the clone's column fields must be re-bound to its
            /// own columns.
            /// </summary>
            public override DataTable Clone() {
                个人所得税汇总表DataTable cln = ((个人所得税汇总表DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations such as Clone and Copy create this typed table instead of a
            /// plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() {
                return new 个人所得税汇总表DataTable();
            }
            
            /// <summary>
            /// Re-binds each column field by name; a column missing from a loaded schema leaves its
            /// field null, and the row property that uses it then fails.
            /// </summary>
            internal void InitVars() {
                this.column所得项目 = base.Columns["所得项目"];
                this.column所属时间起 = base.Columns["所属时间起"];
                this.column所属时间止 = base.Columns["所属时间止"];
                this.column国籍 = base.Columns["国籍"];
                this.column汇总人数 = base.Columns["汇总人数"];
                this.column应纳税所得额 = base.Columns["应纳税所得额"];
                this.column税率 = base.Columns["税率"];
                this.column速算扣除数 = base.Columns["速算扣除数"];
                this.column应纳税款 = base.Columns["应纳税款"];
                this.column批准减免税额 = base.Columns["批准减免税额"];
                this.column可抵缴税额 = base.Columns["可抵缴税额"];
                this.column已申报税额 = base.Columns["已申报税额"];
                this.column应扣补退税额 = base.Columns["应扣补退税额"];
            }
            
            /// <summary>
            /// Adds the thirteen columns in a fixed order that ItemArray in the Add overload
            /// depends on, then sets the key and the non-null rules.
            /// </summary>
            private void InitClass() {
                this.column所得项目 = new DataColumn("所得项目", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column所得项目);
                this.column所属时间起 = new DataColumn("所属时间起", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column所属时间起);
                this.column所属时间止 = new DataColumn("所属时间止", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column所属时间止);
                this.column国籍 = new DataColumn("国籍", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column国籍);
                this.column汇总人数 = new DataColumn("汇总人数", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column汇总人数);
                this.column应纳税所得额 = new DataColumn("应纳税所得额", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column应纳税所得额);
                this.column税率 = new DataColumn("税率", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column税率);
                this.column速算扣除数 = new DataColumn("速算扣除数", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column速算扣除数);
                this.column应纳税款 = new DataColumn("应纳税款", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column应纳税款);
                this.column批准减免税额 = new DataColumn("批准减免税额", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column批准减免税额);
                this.column可抵缴税额 = new DataColumn("可抵缴税额", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column可抵缴税额);
                this.column已申报税额 = new DataColumn("已申报税额", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column已申报税额);
                this.column应扣补退税额 = new DataColumn("应扣补退税额", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.column应扣补退税额);
                // The final true makes this constraint the primary key, which FindBy relies on;
                // the key covers 所得项目, both period dates, 国籍, 税率 and 速算扣除数, so two rows differing
                // only in a non-key column conflict.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.column所得项目,
                                this.column所属时间起,
                                this.column所属时间止,
                                this.column国籍,
                                this.column税率,
                                this.column速算扣除数}, true));
                // The six key columns reject DBNull, which is why their row properties cast
                // without a try/catch and have no IsNull or SetNull methods; only 所得项目 gets a
                // default, so a fresh row starts with it already filled.
                this.column所得项目.AllowDBNull = false;
                this.column所得项目.DefaultValue = "111810";
                this.column所属时间起.AllowDBNull = false;
                this.column所属时间止.AllowDBNull = false;
                this.column国籍.AllowDBNull = false;
                this.column税率.AllowDBNull = false;
                this.column速算扣除数.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with defaults applied; it is not part of Rows until passed to
            /// Add个人所得税汇总表Row.
            /// </summary>
            public 个人所得税汇总表Row New个人所得税汇总表Row() {
                return ((个人所得税汇总表Row)(this.NewRow()));
            }
            
            /// <summary>
            /// Hook used by NewRow so that every row this table makes is the typed row class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new 个人所得税汇总表Row(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to base code that needs the row type, such as when it
            /// builds row arrays.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(个人所得税汇总表Row);
            }
            
            /// <summary>
            /// Base handlers run first, then the typed handlers; the cast always succeeds because
            /// NewRowFromBuilder only makes typed rows.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.个人所得税汇总表RowChanged != null)) {
                    this.个人所得税汇总表RowChanged(this, new 个人所得税汇总表RowChangeEvent(((个人所得税汇总表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed, so a typed handler can throw to cancel it, the
            /// same as a handler on the base event.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.个人所得税汇总表RowChanging != null)) {
                    this.个人所得税汇总表RowChanging(this, new 个人所得税汇总表RowChangeEvent(((个人所得税汇总表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after deletion; the row is still reachable but its current values can no
            /// longer be read.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.个人所得税汇总表RowDeleted != null)) {
                    this.个人所得税汇总表RowDeleted(this, new 个人所得税汇总表RowChangeEvent(((个人所得税汇总表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row's values are still readable.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.个人所得税汇总表RowDeleting != null)) {
                    this.个人所得税汇总表RowDeleting(this, new 个人所得税汇总表RowChangeEvent(((个人所得税汇总表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove detaches the row at once rather than marking it deleted, so the change
            /// is not tracked for a later update.
            /// </summary>
            public void Remove个人所得税汇总表Row(个人所得税汇总表Row row) {
                this.Rows.Remove(row);
            }
        }
        #endregion
        
        #region 个人所得税汇总表Row
        /// <summary>
        /// Typed row: each property reads or writes one cell through the owning table's cached
        /// column fields.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class 个人所得税汇总表Row : DataRow {
            
            /// <summary>
            /// Owning typed table, captured at construction; the property accessors use it to reach
            /// the column fields.
            /// </summary>
            private 个人所得税汇总表DataTable m个人所得税汇总表;
            
            internal 个人所得税汇总表Row(DataRowBuilder rb) : 
                    base(rb) {
                // The builder has already tied the row to its table, so Table is set here and the
                // cast succeeds for rows made by this table.
                this.m个人所得税汇总表 = ((个人所得税汇总表DataTable)(this.Table));
            }
            
            /// <summary>
            /// Key column with nulls disallowed, so a plain cast is used; on a detached row the
            /// default value is returned.
            /// </summary>
            public string 所得项目 {
                get {
                    return ((string)(this[this.m个人所得税汇总表.ItemColumn()]));
                }
                set {
                    this[this.m个人所得税汇总表.ItemColumn()] = value;
                }
            }
            
            /// <summary>
            /// Key column without a default; reading it on a new row before it is set fails on the
            /// cast, since the cell holds DBNull.
            /// </summary>
            public System.DateTime 所属时间起 {
                get {
                    return ((System.DateTime)(this[this.m个人所得税汇总表.PeriodStartColumn()]));
                }
                set {
                    this[this.m个人所得税汇总表.PeriodStartColumn()] = value;
                }
            }
            
            public System.DateTime 所属时间止 {
                get {
                    return ((System.DateTime)(this[this.m个人所得税汇总表.PeriodEndColumn()]));
                }
                set {
                    this[this.m个人所得税汇总表.PeriodEndColumn()] = value;
                }
            }
            
            public string 国籍 {
                get {
                    return ((string)(this[this.m个人所得税汇总表.NationalityColumn()]));
                }
                set {
                    this[this.m个人所得税汇总表.NationalityColumn()] = value;
                }
            }
            
            /// <summary>
            /// Nullable column: casting DBNull throws InvalidCastException, which is rethrown as
            /// StrongTypingException; callers should check Is汇总人数Null first.
            /// </summary>
            public int 汇总人数 {
                get {
                    try {
                        return ((int)(this[this.m个人所得税汇总表.HeadcountColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'汇总人数\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.HeadcountColumn()] = value;
                }
            }

            /// <summary>
            /// Same null handling as 汇总人数: a DBNull cell surfaces as StrongTypingException instead
            /// of an invalid cast.
            /// </summary>
            public decimal 应纳税所得额 {
                get {
                    try {
                        return ((decimal)(this[this.m个人所得税汇总表.TaxableIncomeColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'应纳税所得额\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.TaxableIncomeColumn()] = value;
                }
            }
            
            /// <summary>
            /// Part of the key and non-null, so it has no try/catch; the same holds for 速算扣除数
            /// below.
            /// </summary>
            public decimal 税率 {
                get {
                    return ((decimal)(this[this.m个人所得税汇总表.TaxRateColumn()]));
                }
                set {
                    this[this.m个人所得税汇总表.TaxRateColumn()] = value;
                }
            }
            
            public decimal 速算扣除数 {
                get {
                    return ((decimal)(this[this.m个人所得税汇总表.QuickDeductionColumn()]));
                }
                set {
                    this[this.m个人所得税汇总表.QuickDeductionColumn()] = value;
                }
            }
            
            /// <summary>
            /// The five amount columns from here on share the same pattern: a decimal cast with
            /// DBNull turned into StrongTypingException.
            /// </summary>
            public decimal 应纳税款 {
                get {
                    try {
                        return ((decimal)(this[this.m个人所得税汇总表.TaxPayableColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'应纳税款\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.TaxPayableColumn()] = value;
                }
            }
            
            public decimal 批准减免税额 {
                get {
                    try {
                        return ((decimal)(this[this.m个人所得税汇总表.ExemptionColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'批准减免税额\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.ExemptionColumn()] = value;
                }
            }
            
            public decimal 可抵缴税额 {
                get {
                    try {
                        return ((decimal)(this[this.m个人所得税汇总表.CreditableTaxColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'可抵缴税额\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.CreditableTaxColumn()] = value;
                }
            }
            
            public decimal 已申报税额 {
                get {
                    try {
                        return ((decimal)(this[this.m个人所得税汇总表.DeclaredTaxColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'已申报税额\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.DeclaredTaxColumn()] = value;
                }
            }
            
            public decimal 应扣补退税额 {
                get {
                    try {
                        return ((decimal)(this[this.m个人所得税汇总表.AdjustmentColumn()]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("字段 \'应扣补退税额\' 中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.m个人所得税汇总表.AdjustmentColumn()] = value;
                }
            }
            
            /// <summary>
            /// Checks for DBNull without casting; use it before reading the property to avoid the
            /// exception.
            /// </summary>
            public bool Is汇总人数Null() {
                return this.IsNull(this.m个人所得税汇总表.HeadcountColumn());
            }
            
            /// <summary>
            /// Writes DBNull into the cell; null setters exist only for columns that accept nulls,
            /// and calling them raises the usual row-change events.
            /// </summary>
            public void Set汇总人数Null() {
                this[this.m个人所得税汇总表.HeadcountColumn()] = System.Convert.DBNull;
            }

            public bool Is应纳税所得额Null() {
                return this.IsNull(this.m个人所得税汇总表.TaxableIncomeColumn());
            }
            
            public void Set应纳税所得额Null() {
                this[this.m个人所得税汇总表.TaxableIncomeColumn()] = System.Convert.DBNull;
            }
            
            public bool Is应纳税款Null() {
                return this.IsNull(this.m个人所得税汇总表.TaxPayableColumn());
            }
            
            public void Set应纳税款Null() {
                this[this.m个人所得税汇总表.TaxPayableColumn()] = System.Convert.DBNull;
            }
            
            public bool Is批准减免税额Null() {
                return this.IsNull(this.m个人所得税汇总表.ExemptionColumn());
            }
            
            public void Set批准减免税额Null() {
                this[this.m个人所得税汇总表.ExemptionColumn()] = System.Convert.DBNull;
            }
            
            public bool Is可抵缴税额Null() {
                return this.IsNull(this.m个人所得税汇总表.CreditableTaxColumn());
            }
            
            public void Set可抵缴税额Null() {
                this[this.m个人所得税汇总表.CreditableTaxColumn()] = System.Convert.DBNull;
            }
            
            public bool Is已申报税额Null() {
                return this.IsNull(this.m个人所得税汇总表.DeclaredTaxColumn());
            }
            
            public void Set已申报税额Null() {
                this[this.m个人所得税汇总表.DeclaredTaxColumn()] = System.Convert.DBNull;
            }
            
            public bool Is应扣补退税额Null() {
                return this.IsNull(this.m个人所得税汇总表.AdjustmentColumn());
            }
            
            public void Set应扣补退税额Null() {
                this[this.m个人所得税汇总表.AdjustmentColumn()] = System.Convert.DBNull;
            }
        }
        #endregion
        
        #region 个人所得税汇总表RowChangeEvent
        /// <summary>
        /// Event data for the typed row events: the row involved and the DataRowAction describing
        /// the change, both fixed at construction.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class 个人所得税汇总表RowChangeEvent : EventArgs {
            
            private 个人所得税汇总表Row eventRow;
            
            private DataRowAction eventAction;
            
            public 个人所得税汇总表RowChangeEvent(个人所得税汇总表Row row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The typed row taken from the base event; it may be a deleted row when passed to the
            /// RowDeleted event.
            /// </summary>
            public 个人所得税汇总表Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The action reported by the base event, for example Add, Change or Delete.
            /// </summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        #endregion
    }
}
