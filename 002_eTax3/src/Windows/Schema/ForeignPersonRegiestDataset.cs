/*
 * Defines a typed ADO.NET DataSet that holds one table, 人员登记表, with a row class, an event-args
 * class and a delegate for row events. The dataset keeps a field pointing at that table, and the
 * table keeps one field per column; the row properties read and write cells through those column
 * fields. The fields are filled in two ways: InitClass builds the schema from scratch, and
 * InitializeVars/InitializeColumns look up an existing schema by name. Every path that replaces or
 * copies tables (the serialization constructor, Clone, ReadXmlSerializable and table removal)
 * calls InitializeVars afterwards, so the cached fields keep matching the live objects.
 */
namespace eTax3.Windows.Schema {
    using System;
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class ForeignPersonRegiestDataset : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the 人员登记表 table inside Tables. It is reassigned by InitClass and
        /// InitializeVars and is null whenever Tables has no table with that name.
        /// </summary>
        private 人员登记表DataTable table人员登记表;
        
        /// <summary>
        /// Builds the schema through InitClass first. Only then does it subscribe to changes, so
        /// adding the table during setup never reaches SchemaChanged.
        /// </summary>
        public ForeignPersonRegiestDataset() {
            this.InitClass();
            // One handler instance is shared by both collections. Removing either a table or a
            // relation re-runs InitializeVars.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Deserialization path. When the stored entry holds a schema string, the schema and
        /// settings are rebuilt from that text; otherwise the default schema from InitClass is
        /// used. In both cases the row data is then loaded by GetSerializationData.
        /// </summary>
        protected ForeignPersonRegiestDataset(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            // SerializationInfo.GetValue throws when no entry with this key exists, so the else
            // branch runs only when the entry is present but holds null.
            string strSchema = ((string)(info.GetValue(global::StringResources.NativeMemory.VfhxylqfQP(20100), typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
                // With the resolver set to null, the schema reader does not fetch external
                // resources that the schema text refers to.
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                // The typed table is added before Merge so that Merge fills this instance with the
                // incoming columns. Without it, Merge would add a plain DataTable, and the cast in
                // InitializeVars would fail on it.
                if ((ds.Tables["人员登记表"] != null)) {
                    base.Tables.Add(new 人员登记表DataTable(ds.Tables["人员登记表"]));
                }
                // Copies the dataset-level settings from the parsed schema, so values saved in the
                // stream replace the defaults that InitClass would otherwise set.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // preserveChanges is false and MissingSchemaAction.Add is used, so columns or
                // tables in the schema that are not yet present are added to this dataset instead
                // of being dropped.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Rebinds the table field and its column fields to the objects that now exist
                // after the merge.
                this.InitializeVars();
            }
            else {
                // When no schema string was stored, falls back to the built-in schema, so the data
                // loaded next always has a table to go into.
                this.InitClass();
            }
            // Loads row data from the serialization info. The schema must already be in place at
            // this point, which is why the branch above runs first.
            this.GetSerializationData(info, context);
            // Subscribed only after schema and data are loaded, matching the order used in the
            // public constructor.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public 人员登记表DataTable 人员登记表 {
            get {
                return this.table人员登记表;
            }
        }
        
        /// <summary>
        /// base.Clone copies the schema into a new ForeignPersonRegiestDataset. InitializeVars then
        /// points the clone's field at the clone's own table rather than at a table left over from
        /// its construction.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            ForeignPersonRegiestDataset cln = ((ForeignPersonRegiestDataset)(base.Clone()));
            cln.InitializeVars();
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps the designer from writing code for the Tables collection. The same
        /// applies to Relations below.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads a full XML document (schema plus data) into a scratch DataSet. It then copies the
        /// settings, the typed table and the rows into this instance, in the same order as the
        /// deserialization constructor.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // Reset clears all existing tables and relations first. Without it, the typed table
            // added below would clash with an existing table of the same name.
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            // ReadXml infers or reads the schema from the reader and loads the rows into the
            // scratch dataset. This instance is changed only by the steps that follow.
            ds.ReadXml(reader);
            if ((ds.Tables["人员登记表"] != null)) {
                base.Tables.Add(new 人员登记表DataTable(ds.Tables["人员登记表"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitializeVars();
        }
        
        /// <summary>
        /// Produces the schema as an XmlSchema object by writing it to memory as XML text and then
        /// parsing that text back.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream is rewound to 0 because WriteXmlSchema leaves the position at the end.
            // Reading from there would find no content.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Looks up the table by name and caches it. Any table named 人员登记表 must be a 人员登记表DataTable
        /// for the cast to succeed. If the table exists, its column fields are refreshed too.
        /// </summary>
        internal void InitializeVars() {
            this.table人员登记表 = ((人员登记表DataTable)(base.Tables["人员登记表"]));
            if ((this.table人员登记表 != null)) {
                this.table人员登记表.InitializeColumns();
            }
        }
        
        /// <summary>
        /// Default schema: sets dataset name, namespace, locale and constraint settings, then
        /// creates and adds the single typed table. The namespace and locale name come from
        /// StringResources.NativeMemory.VfhxylqfQP with fixed arguments.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "ForeignPersonRegiestDataset";
            this.Prefix = "";
            this.Namespace = global::StringResources.NativeMemory.VfhxylqfQP(20250);
            this.Locale = new global::System.Globalization.CultureInfo(global::StringResources.NativeMemory.VfhxylqfQP(20354));
            // CaseSensitive false makes string comparisons in this dataset, such as Select filters
            // and unique checks, ignore letter case.
            this.CaseSensitive = false;
            // EnforceConstraints true makes constraint violations, such as a DBNull in a column
            // that disallows it, throw when they happen.
            this.EnforceConstraints = true;
            this.table人员登记表 = new 人员登记表DataTable();
            base.Tables.Add(this.table人员登记表);
        }
        
        /// <summary>
        /// Returning false keeps the designer from serializing the 人员登记表 property's content.
        /// </summary>
        private bool ShouldSerialize人员登记表() {
            return false;
        }
        
        /// <summary>
        /// Reacts only to Remove. After a table or relation is removed, InitializeVars sets the
        /// cached table field to null or to whatever table now has that name; Add and Refresh
        /// actions are ignored.
        /// </summary>
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitializeVars();
            }
        }
        
        /// <summary>
        ///代表人员登记表的强类型表示形式。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class 人员登记表DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field caches a DataColumn of this table. The row accessors reach cells
            /// through these fields via the Get...Column methods, so the fields must be rebound
            /// (InitializeColumns) whenever the columns are recreated.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn column登记状态;
            
            private global::System.Data.DataColumn column身份证明类别;
            
            private global::System.Data.DataColumn column身份证明号码;
            
            private global::System.Data.DataColumn column纳税人中文姓名;
            
            private global::System.Data.DataColumn column纳税人英文姓名;
            
            private global::System.Data.DataColumn column性别;
            
            private global::System.Data.DataColumn column出生年月日;
            
            private global::System.Data.DataColumn column国籍;
            
            private global::System.Data.DataColumn column何国地区税收居民;
            
            private global::System.Data.DataColumn column境内是否有住所;
            
            private global::System.Data.DataColumn column工资是否采用年薪制;
            
            private global::System.Data.DataColumn column职务;
            
            private global::System.Data.DataColumn column职业;
            
            private global::System.Data.DataColumn column纳税凭证送达方式;
            
            private global::System.Data.DataColumn column境外住址;
            
            private global::System.Data.DataColumn column境外服务单位;
            
            private global::System.Data.DataColumn column境内通讯地址;
            
            private global::System.Data.DataColumn column邮政编码;

            private global::System.Data.DataColumn column联系电话;

            private global::System.Data.DataColumn column来华日期;

            private global::System.Data.DataColumn column入职日期;

            private global::System.Data.DataColumn column个人查询密码;

            /// <summary>
            /// Typed counterparts of the DataTable row events. They are raised by the On...
            /// overrides below after the base events, with the row already cast to 人员登记表Row.
            /// </summary>
            public event 人员登记表RowChangeEventHandler 人员登记表RowChanged;
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowChanging;
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowDeleted;
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowDeleting;

            /// <summary>
            /// Same value as Rows.Count, exposed directly on the table and hidden from property
            /// browsers.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The Get...Column methods return the cached column fields so that the row class can
            /// index cells by DataColumn instead of by name. Each returns null if InitializeColumns
            /// found no column with the matching name.
            /// </summary>
            internal global::System.Data.DataColumn GetIdColumn() {
                return this.columnID;
            }
            
            internal global::System.Data.DataColumn GetRegistrationStatusColumn() {
                return this.column登记状态;
            }
            
            internal global::System.Data.DataColumn GetIdentityDocumentTypeColumn() {
                return this.column身份证明类别;
            }
            
            internal global::System.Data.DataColumn GetIdentityDocumentNumberColumn() {
                return this.column身份证明号码;
            }
            
            internal global::System.Data.DataColumn GetChineseNameColumn() {
                return this.column纳税人中文姓名;
            }
            
            internal global::System.Data.DataColumn GetEnglishNameColumn() {
                return this.column纳税人英文姓名;
            }
            
            internal global::System.Data.DataColumn GetGenderColumn() {
                return this.column性别;
            }
            
            internal global::System.Data.DataColumn GetBirthDateColumn() {
                return this.column出生年月日;
            }
            
            internal global::System.Data.DataColumn GetNationalityColumn() {
                return this.column国籍;
            }
            
            internal global::System.Data.DataColumn GetTaxResidentCountryColumn() {
                return this.column何国地区税收居民;
            }
            
            internal global::System.Data.DataColumn GetHasDomicileColumn() {
                return this.column境内是否有住所;
            }
            
            internal global::System.Data.DataColumn GetAnnualSalaryColumn() {
                return this.column工资是否采用年薪制;
            }
            
            internal global::System.Data.DataColumn GetPositionColumn() {
                return this.column职务;
            }
            
            internal global::System.Data.DataColumn GetOccupationColumn() {
                return this.column职业;
            }
            
            internal global::System.Data.DataColumn GetTaxDeliveryMethodColumn() {
                return this.column纳税凭证送达方式;
            }
            
            internal global::System.Data.DataColumn GetOverseasAddressColumn() {
                return this.column境外住址;
            }
            
            internal global::System.Data.DataColumn GetOverseasEmployerColumn() {
                return this.column境外服务单位;
            }
            
            internal global::System.Data.DataColumn GetDomesticAddressColumn() {
                return this.column境内通讯地址;
            }
            
            internal global::System.Data.DataColumn GetPostalCodeColumn() {
                return this.column邮政编码;
            }
            
            internal global::System.Data.DataColumn GetPhoneColumn() {
                return this.column联系电话;
            }
            
            internal global::System.Data.DataColumn GetArrivalDateColumn() {
                return this.column来华日期;
            }
            
            internal global::System.Data.DataColumn GetEmploymentDateColumn() {
                return this.column入职日期;
            }
            
            internal global::System.Data.DataColumn GetQueryPasswordColumn() {
                return this.column个人查询密码;
            }
            
            /// <summary>
            /// Casts the row at the given position. An index outside 0..Count-1 throws from Rows.
            /// </summary>
            public 人员登记表Row this[int index] {
                get {
                    return ((人员登记表Row)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a row created by this table, usually through New人员登记表Row. A row that is already
            /// in a table cannot be added again.
            /// </summary>
            public void Add人员登记表Row(人员登记表Row row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates a row, fills it with the given values and adds it in one call. ID is not a
            /// parameter; it keeps the auto-increment value that NewRow assigned.
            /// </summary>
            public 人员登记表Row Add人员登记表Row(
                        string 登记状态, 
                        string 身份证明类别, 
                        string 身份证明号码, 
                        string 纳税人中文姓名, 
                        string 纳税人英文姓名, 
                        string 性别, 
                        System.DateTime 出生年月日, 
                        string 国籍, 
                        string 何国地区税收居民, 
                        bool 境内是否有住所, 
                        bool 工资是否采用年薪制, 
                        string 职务, 
                        string 职业, 
                        string 纳税凭证送达方式, 
                        string 境外住址, 
                        string 境外服务单位, 
                        string 境内通讯地址, 
                        string 邮政编码, 
                        string 联系电话, 
                        System.DateTime 来华日期,
                        System.DateTime 入职日期, 
                        string 个人查询密码) {
                // NewRow goes through NewRowFromBuilder, so the cast to 人员登记表Row holds. At this
                // point the row already has its defaults and its auto-increment ID.
                人员登记表Row row人员登记表Row = ((人员登记表Row)(this.NewRow()));
                // The positions must follow the column order that InitClass creates: ID first,
                // then the 22 parameters in declaration order, 23 values in all. A schema loaded
                // from elsewhere with a different column order would place values in the wrong
                // columns.
                object[] columnValuesArray = new object[] {
                        null,
                        登记状态,
                        身份证明类别,
                        身份证明号码,
                        纳税人中文姓名,
                        纳税人英文姓名,
                        性别,
                        出生年月日,
                        国籍,
                        何国地区税收居民,
                        境内是否有住所,
                        工资是否采用年薪制,
                        职务,
                        职业,
                        纳税凭证送达方式,
                        境外住址,
                        境外服务单位,
                        境内通讯地址,
                        邮政编码,
                        联系电话,
                        来华日期,
                        入职日期,
                        个人查询密码};
                // ItemArray leaves a column unchanged where the element is null. The leading null
                // therefore keeps the generated ID; for example, with the default seed 0 and step
                // 1, the first row gets ID 0 and the next gets 1. A null string argument likewise
                // keeps that column's default, such as "216" for 身份证明类别, or DBNull where there is
                // no default.
                row人员登记表Row.ItemArray = columnValuesArray;
                // Adding fires the RowChanging and RowChanged events, including the typed ones. A
                // constraint failure here throws, and the row is not added.
                this.Rows.Add(row人员登记表Row);
                return row人员登记表Row;
            }
            
            /// <summary>
            /// Enumerates Rows as untyped objects; each item can be cast to 人员登记表Row.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the column structure (no rows) into a new instance from
            /// CreateInstance. InitializeColumns then binds that copy's column fields to its own
            /// columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                人员登记表DataTable cln = ((人员登记表DataTable)(base.Clone()));
                cln.InitializeColumns();
                return cln;
            }
            
            /// <summary>
            /// Makes base Clone and copy operations produce this typed class instead of a plain
            /// DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new 人员登记表DataTable();
            }
            
            /// <summary>
            /// Binds each column field by name. A name that is not found leaves its field null, and
            /// row accessors for that column will then fail.
            /// </summary>
            internal void InitializeColumns() {
                this.columnID = base.Columns["ID"];
                this.column登记状态 = base.Columns["登记状态"];
                this.column身份证明类别 = base.Columns["身份证明类别"];
                this.column身份证明号码 = base.Columns["身份证明号码"];
                this.column纳税人中文姓名 = base.Columns["纳税人中文姓名"];
                this.column纳税人英文姓名 = base.Columns["纳税人英文姓名"];
                this.column性别 = base.Columns["性别"];
                this.column出生年月日 = base.Columns["出生年月日"];
                this.column国籍 = base.Columns["国籍"];
                this.column何国地区税收居民 = base.Columns["何国地区税收居民"];
                this.column境内是否有住所 = base.Columns["境内是否有住所"];
                this.column工资是否采用年薪制 = base.Columns["工资是否采用年薪制"];
                this.column职务 = base.Columns["职务"];
                this.column职业 = base.Columns["职业"];
                this.column纳税凭证送达方式 = base.Columns["纳税凭证送达方式"];
                this.column境外住址 = base.Columns["境外住址"];
                this.column境外服务单位 = base.Columns["境外服务单位"];
                this.column境内通讯地址 = base.Columns["境内通讯地址"];
                this.column邮政编码 = base.Columns["邮政编码"];
                this.column联系电话 = base.Columns["联系电话"];
                this.column来华日期 = base.Columns["来华日期"];
                this.column入职日期 = base.Columns["入职日期"];
                this.column个人查询密码 = base.Columns["个人查询密码"];
            }

            /// <summary>
            /// Creates the 23 columns in a fixed order (int ID, string, DateTime and bool columns)
            /// and adds each one as an XML element. It then sets the auto-increment, nullability
            /// and default rules below.
            /// </summary>
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.column登记状态 = new global::System.Data.DataColumn("登记状态", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column登记状态);
                this.column身份证明类别 = new global::System.Data.DataColumn("身份证明类别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column身份证明类别);
                this.column身份证明号码 = new global::System.Data.DataColumn("身份证明号码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column身份证明号码);
                this.column纳税人中文姓名 = new global::System.Data.DataColumn("纳税人中文姓名", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税人中文姓名);
                this.column纳税人英文姓名 = new global::System.Data.DataColumn("纳税人英文姓名", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税人英文姓名);
                this.column性别 = new global::System.Data.DataColumn("性别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column性别);
                this.column出生年月日 = new global::System.Data.DataColumn("出生年月日", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column出生年月日);
                this.column国籍 = new global::System.Data.DataColumn("国籍", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column国籍);
                this.column何国地区税收居民 = new global::System.Data.DataColumn("何国地区税收居民", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column何国地区税收居民);
                this.column境内是否有住所 = new global::System.Data.DataColumn("境内是否有住所", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境内是否有住所);
                this.column工资是否采用年薪制 = new global::System.Data.DataColumn("工资是否采用年薪制", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column工资是否采用年薪制);
                this.column职务 = new global::System.Data.DataColumn("职务", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column职务);
                this.column职业 = new global::System.Data.DataColumn("职业", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column职业);
                this.column纳税凭证送达方式 = new global::System.Data.DataColumn("纳税凭证送达方式", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税凭证送达方式);
                this.column境外住址 = new global::System.Data.DataColumn("境外住址", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境外住址);
                this.column境外服务单位 = new global::System.Data.DataColumn("境外服务单位", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境外服务单位);
                this.column境内通讯地址 = new global::System.Data.DataColumn("境内通讯地址", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境内通讯地址);
                this.column邮政编码 = new global::System.Data.DataColumn("邮政编码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column邮政编码);
                this.column联系电话 = new global::System.Data.DataColumn("联系电话", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column联系电话);
                this.column来华日期 = new global::System.Data.DataColumn("来华日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column来华日期);
                this.column入职日期 = new System.Data.DataColumn("入职日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column入职日期);
                this.column个人查询密码 = new System.Data.DataColumn("个人查询密码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column个人查询密码);
                // AutoIncrement uses the default seed and step, so IDs start at 0 and go up by 1
                // per new row.
                this.columnID.AutoIncrement = true;
                // Default values are applied when NewRow creates a row. Columns without a default
                // start as DBNull, and their typed getters throw until a value is set.
                this.column登记状态.DefaultValue = "0";
                // This column is the only one that rejects DBNull. Its default "216" ensures that
                // new rows satisfy the rule without an explicit value.
                this.column身份证明类别.AllowDBNull = false;
                this.column身份证明类别.DefaultValue = "216";
                // The defaults for 性别 and 职业 come from StringResources.NativeMemory.VfhxylqfQP
                // with fixed arguments.
                this.column性别.DefaultValue = global::StringResources.NativeMemory.VfhxylqfQP(21048);
                this.column境内是否有住所.DefaultValue = false;
                this.column工资是否采用年薪制.DefaultValue = false;
                this.column职务.DefaultValue = "1";
                this.column职业.DefaultValue = global::StringResources.NativeMemory.VfhxylqfQP(21074);
                this.column纳税凭证送达方式.DefaultValue = "0";
            }
            
            /// <summary>
            /// Returns a detached typed row that already has defaults and an ID. It becomes part of
            /// the table only after Add人员登记表Row.
            /// </summary>
            public 人员登记表Row New人员登记表Row() {
                return ((人员登记表Row)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this whenever it creates a row, which makes every row in this table
            /// a 人员登记表Row.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new 人员登记表Row(builder);
            }
            
            /// <summary>
            /// Tells DataTable which type to use when it creates row arrays, so arrays returned
            /// from methods such as Select hold 人员登记表Row items.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(人员登记表Row);
            }
            
            /// <summary>
            /// The base handlers run first, then the typed event with the row cast to 人员登记表Row. The
            /// same order holds for the three overrides below.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.人员登记表RowChanged != null)) {
                    this.人员登记表RowChanged(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change is applied, so handlers see the proposed Action before it
            /// takes effect.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.人员登记表RowChanging != null)) {
                    this.人员登记表RowChanging(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is deleted. The row's values may no longer be readable through
            /// the typed properties at this point.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.人员登记表RowDeleted != null)) {
                    this.人员登记表RowDeleted(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row's current values can still be read.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.人员登记表RowDeleting != null)) {
                    this.人员登记表RowDeleting(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove deletes the row and removes it from the collection at once; it does not
            /// leave a Deleted row behind for later AcceptChanges.
            /// </summary>
            public void Remove人员登记表Row(人员登记表Row row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///表示来自“人员登记表”表的强类型行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class 人员登记表Row : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table cached as its typed class, so the accessors can call the
            /// Get...Column methods without casting each time.
            /// </summary>
            private 人员登记表DataTable table人员登记表;
            
            /// <summary>
            /// The builder has already attached the row to its table, so Table is available here
            /// and can be cast to the typed table.
            /// </summary>
            internal 人员登记表Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table人员登记表 = ((人员登记表DataTable)(this.Table));
            }
            
            /// <summary>
            /// ID is auto-increment, so a row created by NewRow always has a value here unless
            /// SetIDNull was called.
            /// </summary>
            public int ID {
                get {
                    try {
                        // Casting a DBNull cell to int throws InvalidCastException. The catch
                        // turns that into StrongTypingException with a message naming the column;
                        // the same pattern is used in the accessors below.
                        return ((int)(this[this.table人员登记表.GetIdColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“ID”列中数据为 DBNull。", e);
                    }
                }
                // Setters assign directly through the indexer, so type checks, constraints and the
                // RowChanging/RowChanged events apply as for any DataRow write.
                set {
                    this[this.table人员登记表.GetIdColumn()] = value;
                }
            }
            
            public string 登记状态 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetRegistrationStatusColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“登记状态”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetRegistrationStatusColumn()] = value;
                }
            }
            
            /// <summary>
            /// This accessor has no try/catch wrapper, and there is no Is/Set...Null pair for this
            /// column, because the column built by InitClass does not allow DBNull.
            /// </summary>
            public string 身份证明类别 {
                get {
                    return ((string)(this[this.table人员登记表.GetIdentityDocumentTypeColumn()]));
                }
                set {
                    this[this.table人员登记表.GetIdentityDocumentTypeColumn()] = value;
                }
            }
            
            public string 身份证明号码 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetIdentityDocumentNumberColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“身份证明号码”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetIdentityDocumentNumberColumn()] = value;
                }
            }
            
            public string 纳税人中文姓名 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetChineseNameColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“纳税人中文姓名”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetChineseNameColumn()] = value;
                }
            }
            
            public string 纳税人英文姓名 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetEnglishNameColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“纳税人英文姓名”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetEnglishNameColumn()] = value;
                }
            }
            
            public string 性别 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetGenderColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“性别”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetGenderColumn()] = value;
                }
            }
            
            /// <summary>
            /// This and the other DateTime columns have no default. Reading them before a value is
            /// set, or after Set...Null, throws StrongTypingException; check Is出生年月日Null first.
            /// </summary>
            public System.DateTime 出生年月日 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table人员登记表.GetBirthDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“出生年月日”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetBirthDateColumn()] = value;
                }
            }
            
            public string 国籍 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetNationalityColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“国籍”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetNationalityColumn()] = value;
                }
            }
            
            public string 何国地区税收居民 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetTaxResidentCountryColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“何国地区税收居民”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetTaxResidentCountryColumn()] = value;
                }
            }
            
            /// <summary>
            /// The bool columns default to false, so on rows created by NewRow this getter succeeds
            /// until Set境内是否有住所Null stores DBNull.
            /// </summary>
            public bool 境内是否有住所 {
                get {
                    try {
                        return ((bool)(this[this.table人员登记表.GetHasDomicileColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“境内是否有住所”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetHasDomicileColumn()] = value;
                }
            }
            
            public bool 工资是否采用年薪制 {
                get {
                    try {
                        return ((bool)(this[this.table人员登记表.GetAnnualSalaryColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“工资是否采用年薪制”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetAnnualSalaryColumn()] = value;
                }
            }
            
            public string 职务 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetPositionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“职务”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetPositionColumn()] = value;
                }
            }
            
            public string 职业 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetOccupationColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“职业”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetOccupationColumn()] = value;
                }
            }
            
            /// <summary>
            /// The default "0" is applied at row creation, so this getter throws only after the
            /// value is explicitly set to DBNull.
            /// </summary>
            public string 纳税凭证送达方式 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetTaxDeliveryMethodColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“纳税凭证送达方式”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetTaxDeliveryMethodColumn()] = value;
                }
            }
            
            public string 境外住址 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetOverseasAddressColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“境外住址”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetOverseasAddressColumn()] = value;
                }
            }
            
            public string 境外服务单位 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetOverseasEmployerColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“境外服务单位”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetOverseasEmployerColumn()] = value;
                }
            }
            
            public string 境内通讯地址 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetDomesticAddressColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“境内通讯地址”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetDomesticAddressColumn()] = value;
                }
            }
            
            public string 邮政编码 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetPostalCodeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“邮政编码”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetPostalCodeColumn()] = value;
                }
            }
            
            public string 联系电话 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetPhoneColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“联系电话”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetPhoneColumn()] = value;
                }
            }
            
            public System.DateTime 来华日期 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table人员登记表.GetArrivalDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“来华日期”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetArrivalDateColumn()] = value;
                }
            }

            public System.DateTime 入职日期 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table人员登记表.GetEmploymentDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“入职日期”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetEmploymentDateColumn()] = value;
                }
            }
            
            /// <summary>
            /// Stored and returned as plain string cell content, like the other string columns. It
            /// throws StrongTypingException while the cell is DBNull, which is its initial state.
            /// </summary>
            public string 个人查询密码 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GetQueryPasswordColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“个人查询密码”列中数据为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GetQueryPasswordColumn()] = value;
                }
            }
            
            /// <summary>
            /// The Is...Null methods check for DBNull without casting. Call them before any getter
            /// whose column may hold no value.
            /// </summary>
            public bool IsIDNull() {
                return this.IsNull(this.table人员登记表.GetIdColumn());
            }
            
            /// <summary>
            /// Writing Convert.DBNull is the only way to clear a cell through this class, because
            /// the typed setters accept only non-null values of value types.
            /// </summary>
            public void SetIDNull() {
                this[this.table人员登记表.GetIdColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is登记状态Null() {
                return this.IsNull(this.table人员登记表.GetRegistrationStatusColumn());
            }
            
            public void Set登记状态Null() {
                this[this.table人员登记表.GetRegistrationStatusColumn()] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// There are Is/Set...Null pairs for every column except 身份证明类别, whose column rejects
            /// DBNull.
            /// </summary>
            public bool Is身份证明号码Null() {
                return this.IsNull(this.table人员登记表.GetIdentityDocumentNumberColumn());
            }
            
            public void Set身份证明号码Null() {
                this[this.table人员登记表.GetIdentityDocumentNumberColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is纳税人中文姓名Null() {
                return this.IsNull(this.table人员登记表.GetChineseNameColumn());
            }
            
            public void Set纳税人中文姓名Null() {
                this[this.table人员登记表.GetChineseNameColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is纳税人英文姓名Null() {
                return this.IsNull(this.table人员登记表.GetEnglishNameColumn());
            }
            
            public void Set纳税人英文姓名Null() {
                this[this.table人员登记表.GetEnglishNameColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is性别Null() {
                return this.IsNull(this.table人员登记表.GetGenderColumn());
            }
            
            public void Set性别Null() {
                this[this.table人员登记表.GetGenderColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is出生年月日Null() {
                return this.IsNull(this.table人员登记表.GetBirthDateColumn());
            }
            
            public void Set出生年月日Null() {
                this[this.table人员登记表.GetBirthDateColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is国籍Null() {
                return this.IsNull(this.table人员登记表.GetNationalityColumn());
            }
            
            public void Set国籍Null() {
                this[this.table人员登记表.GetNationalityColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is何国地区税收居民Null() {
                return this.IsNull(this.table人员登记表.GetTaxResidentCountryColumn());
            }
            
            public void Set何国地区税收居民Null() {
                this[this.table人员登记表.GetTaxResidentCountryColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is境内是否有住所Null() {
                return this.IsNull(this.table人员登记表.GetHasDomicileColumn());
            }
            
            public void Set境内是否有住所Null() {
                this[this.table人员登记表.GetHasDomicileColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is工资是否采用年薪制Null() {
                return this.IsNull(this.table人员登记表.GetAnnualSalaryColumn());
            }
            
            public void Set工资是否采用年薪制Null() {
                this[this.table人员登记表.GetAnnualSalaryColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is职务Null() {
                return this.IsNull(this.table人员登记表.GetPositionColumn());
            }
            
            public void Set职务Null() {
                this[this.table人员登记表.GetPositionColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is职业Null() {
                return this.IsNull(this.table人员登记表.GetOccupationColumn());
            }
            
            public void Set职业Null() {
                this[this.table人员登记表.GetOccupationColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is纳税凭证送达方式Null() {
                return this.IsNull(this.table人员登记表.GetTaxDeliveryMethodColumn());
            }
            
            public void Set纳税凭证送达方式Null() {
                this[this.table人员登记表.GetTaxDeliveryMethodColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is境外住址Null() {
                return this.IsNull(this.table人员登记表.GetOverseasAddressColumn());
            }
            
            public void Set境外住址Null() {
                this[this.table人员登记表.GetOverseasAddressColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is境外服务单位Null() {
                return this.IsNull(this.table人员登记表.GetOverseasEmployerColumn());
            }
            
            public void Set境外服务单位Null() {
                this[this.table人员登记表.GetOverseasEmployerColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is境内通讯地址Null() {
                return this.IsNull(this.table人员登记表.GetDomesticAddressColumn());
            }
            
            public void Set境内通讯地址Null() {
                this[this.table人员登记表.GetDomesticAddressColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is邮政编码Null() {
                return this.IsNull(this.table人员登记表.GetPostalCodeColumn());
            }
            
            public void Set邮政编码Null() {
                this[this.table人员登记表.GetPostalCodeColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is联系电话Null() {
                return this.IsNull(this.table人员登记表.GetPhoneColumn());
            }
            
            public void Set联系电话Null() {
                this[this.table人员登记表.GetPhoneColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is来华日期Null() {
                return this.IsNull(this.table人员登记表.GetArrivalDateColumn());
            }
            
            public void Set来华日期Null() {
                this[this.table人员登记表.GetArrivalDateColumn()] = global::System.Convert.DBNull;
            }

            public bool Is入职日期Null() {
                return this.IsNull(this.table人员登记表.GetEmploymentDateColumn());
            }
            
            public void Set入职日期Null() {
                this[this.table人员登记表.GetEmploymentDateColumn()] = global::System.Convert.DBNull;
            }

            public bool Is个人查询密码Null() {
                return this.IsNull(this.table人员登记表.GetQueryPasswordColumn());
            }
            
            /// <summary>
            /// Clearing this cell is allowed because the column accepts DBNull. Afterwards, the
            /// 个人查询密码 getter throws until a new value is set.
            /// </summary>
            public void Set个人查询密码Null() {
                this[this.table人员登记表.GetQueryPasswordColumn()] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示属于“人员登记表”表的事件的强类型行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class 人员登记表RowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and action are set only in the constructor and exposed read-only, so one
            /// instance describes a single event.
            /// </summary>
            private 人员登记表Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Created by the table's On... overrides with the row cast to 人员登记表Row and the action
            /// copied from the base event arguments.
            /// </summary>
            public 人员登记表RowChangeEvent(人员登记表Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public 人员登记表Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature for the four typed row events. The sender is the 人员登记表DataTable that
        /// raised the event.
        /// </summary>
        public delegate void 人员登记表RowChangeEventHandler(object sender, 人员登记表RowChangeEvent e);
    }
}

#pragma warning restore 1591
