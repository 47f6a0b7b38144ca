namespace eTax3.Windows.Schema {
    using System;

    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeclareStateDataset : global::System.Data.DataSet {
        private 申报情况表DataTable tableTable1;
        
        public DeclareStateDataset() : 
                base() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
        }

        protected DeclareStateDataset(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base() {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["申报情况表"] != null)) {
                    base.Tables.Add(new 申报情况表DataTable(ds.Tables["申报情况表"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.BindStatusTable();
            }
            else {
                this.InitClass();
            }

            this.GetSerializationData(info, context);

            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public 申报情况表DataTable 申报情况表 {
            get {
                return this.tableTable1;
            }
        }

        public override global::System.Data.DataSet Clone() {
            DeclareStateDataset cln = ((DeclareStateDataset)(base.Clone()));
            cln.BindStatusTable();
            return cln;
        }

        protected override bool ShouldSerializeTables() {
            return false;
        }

        protected override bool ShouldSerializeRelations() {
            return false;
        }

        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["申报情况表"] != null)) {
                base.Tables.Add(new 申报情况表DataTable(ds.Tables["申报情况表"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.BindStatusTable();
        }

        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        internal void BindStatusTable() {
            this.tableTable1 = ((申报情况表DataTable)(base.Tables["申报情况表"]));
            if ((this.tableTable1 != null)) {
                this.tableTable1.BindColumns();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "DeclareStateDataset";
            this.Prefix = "";
            this.Namespace = "http://www.taxfiling.example/DeclareState.xsd";
            this.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableTable1 = new 申报情况表DataTable();
            base.Tables.Add(this.tableTable1);
        }

        private bool ShouldSerializeTable1() {
            return false;
        }

        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.BindStatusTable();
            }
        }

        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class 申报情况表DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            public 申报情况表DataTable() {
                this.TableName = "申报情况表";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal 申报情况表DataTable(global::System.Data.DataTable table) {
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

            private global::System.Data.DataColumn column报表ID;
            private global::System.Data.DataColumn column版本;
            private global::System.Data.DataColumn column税款所属日期;
            private global::System.Data.DataColumn column起始日期;
            private global::System.Data.DataColumn column结束日期;
            private global::System.Data.DataColumn column申报情况;
            private global::System.Data.DataColumn column保存路径;
            private global::System.Data.DataColumn columnHash;
            private global::System.Data.DataColumn column税款属性;
            private global::System.Data.DataColumn column备注;

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            internal global::System.Data.DataColumn GetReportIdColumn() {
                return this.column报表ID;
            }

            internal global::System.Data.DataColumn GetVersionColumn() {
                return this.column版本;
            }

            internal global::System.Data.DataColumn GetTaxPeriodDateColumn() {
                return this.column税款所属日期;
            }

            internal global::System.Data.DataColumn GetStartDateColumn() {
                return this.column起始日期;
            }

            internal global::System.Data.DataColumn GetEndDateColumn() {
                return this.column结束日期;
            }

            internal global::System.Data.DataColumn GetDeclareStatusColumn() {
                return this.column申报情况;
            }

            internal global::System.Data.DataColumn GetSavePathColumn() {
                return this.column保存路径;
            }

            internal global::System.Data.DataColumn GetHashColumn() {
                return this.columnHash;
            }

            internal global::System.Data.DataColumn GetTaxAttributeColumn() {
                return this.column税款属性;
            }
            
            internal global::System.Data.DataColumn GetRemarkColumn() {
                return this.column备注;
            }
            
            public 申报情况表Row this[int index] {
                get {
                    return ((申报情况表Row)(this.Rows[index]));
                }
            }

            public event 申报情况表RowChangeEventHandler 申报情况表RowChanged;

            public event 申报情况表RowChangeEventHandler 申报情况表RowChanging;

            public event 申报情况表RowChangeEventHandler 申报情况表RowDeleted;

            public event 申报情况表RowChangeEventHandler 申报情况表RowDeleting;

            public void Add申报情况表Row(申报情况表Row row) {
                this.Rows.Add(row);
            }

            public 申报情况表Row Add申报情况表Row(string 报表ID, string 版本, string 税款所属日期, System.DateTime 起始日期, System.DateTime 结束日期, string 申报情况, string 保存路径, string Hash, string 税款属性, string 备注) {
                申报情况表Row newRow = ((申报情况表Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        报表ID,
                        版本,
                        税款所属日期,
                        起始日期,
                        结束日期,
                        申报情况,
                        保存路径,
                        Hash,
                        税款属性,
                        备注};
                newRow.ItemArray = columnValuesArray;
                this.Rows.Add(newRow);
                return newRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                申报情况表DataTable cln = ((申报情况表DataTable)(base.Clone()));
                cln.BindColumns();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new 申报情况表DataTable();
            }

            internal void BindColumns() {
                this.column报表ID = base.Columns["报表ID"];
                this.column版本 = base.Columns["版本"];
                this.column税款所属日期 = base.Columns["税款所属日期"];
                this.column起始日期 = base.Columns["起始日期"];
                this.column结束日期 = base.Columns["结束日期"];
                this.column申报情况 = base.Columns["申报情况"];
                this.column保存路径 = base.Columns["保存路径"];
                this.columnHash = base.Columns["Hash"];
                this.column税款属性 = base.Columns["税款属性"];
                this.column备注 = base.Columns["备注"];
            }

            private void InitClass() {
                this.column报表ID = new global::System.Data.DataColumn("报表ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column报表ID);
                this.column版本 = new global::System.Data.DataColumn("版本", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column版本);
                this.column税款所属日期 = new global::System.Data.DataColumn("税款所属日期", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column税款所属日期);
                this.column起始日期 = new global::System.Data.DataColumn("起始日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column起始日期);
                this.column结束日期 = new global::System.Data.DataColumn("结束日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column结束日期);
                this.column申报情况 = new global::System.Data.DataColumn("申报情况", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column申报情况);
                this.column保存路径 = new global::System.Data.DataColumn("保存路径", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column保存路径);
                this.columnHash = new global::System.Data.DataColumn("Hash", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHash);
                this.column税款属性 = new global::System.Data.DataColumn("税款属性", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column税款属性);
                this.column备注 = new global::System.Data.DataColumn("备注", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column备注);
                this.column报表ID.AllowDBNull = false;
                this.column税款所属日期.AllowDBNull = false;
            }
            
            public 申报情况表Row New申报情况表Row() {
                return ((申报情况表Row)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new 申报情况表Row(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(申报情况表Row);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.申报情况表RowChanged != null)) {
                    this.申报情况表RowChanged(this, new 申报情况表RowChangeEvent(((申报情况表Row)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.申报情况表RowChanging != null)) {
                    this.申报情况表RowChanging(this, new 申报情况表RowChangeEvent(((申报情况表Row)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.申报情况表RowDeleted != null)) {
                    this.申报情况表RowDeleted(this, new 申报情况表RowChangeEvent(((申报情况表Row)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.申报情况表RowDeleting != null)) {
                    this.申报情况表RowDeleting(this, new 申报情况表RowChangeEvent(((申报情况表Row)(e.Row)), e.Action));
                }
            }

            public void Remove申报情况表Row(申报情况表Row row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class 申报情况表Row : global::System.Data.DataRow {
            private 申报情况表DataTable tableTable1;

            internal 申报情况表Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTable1 = ((申报情况表DataTable)(this.Table));
            }

            public string 报表ID {
                get {
                    return ((string)(this[this.tableTable1.GetReportIdColumn()]));
                }
                set {
                    this[this.tableTable1.GetReportIdColumn()] = value;
                }
            }
            
            public string 版本 {
                get {
                    try {
                        return ((string)(this[this.tableTable1.GetVersionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“版本”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetVersionColumn()] = value;
                }
            }
            
            public string 税款所属日期 {
                get {
                    return ((string)(this[this.tableTable1.GetTaxPeriodDateColumn()]));
                }
                set {
                    this[this.tableTable1.GetTaxPeriodDateColumn()] = value;
                }
            }
            
            public System.DateTime 起始日期 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTable1.GetStartDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“起始日期”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetStartDateColumn()] = value;
                }
            }
            
            public System.DateTime 结束日期 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTable1.GetEndDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“结束日期”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetEndDateColumn()] = value;
                }
            }
            
            public string 申报情况 {
                get {
                    try {
                        return ((string)(this[this.tableTable1.GetDeclareStatusColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“申报情况”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetDeclareStatusColumn()] = value;
                }
            }
            
            public string 保存路径 {
                get {
                    try {
                        return ((string)(this[this.tableTable1.GetSavePathColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“保存路径”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetSavePathColumn()] = value;
                }
            }
            
            public string Hash {
                get {
                    try {
                        return ((string)(this[this.tableTable1.GetHashColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“Hash”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetHashColumn()] = value;
                }
            }
            
            public string 税款属性 {
                get {
                    try {
                        return ((string)(this[this.tableTable1.GetTaxAttributeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“税款属性”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetTaxAttributeColumn()] = value;
                }
            }
            
            public string 备注 {
                get {
                    try {
                        return ((string)(this[this.tableTable1.GetRemarkColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误：在“备注”列中不能为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableTable1.GetRemarkColumn()] = value;
                }
            }
            
            public bool Is版本Null() {
                return this.IsNull(this.tableTable1.GetVersionColumn());
            }
            
            public void Set版本Null() {
                this[this.tableTable1.GetVersionColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is起始日期Null() {
                return this.IsNull(this.tableTable1.GetStartDateColumn());
            }
            
            public void Set起始日期Null() {
                this[this.tableTable1.GetStartDateColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is结束日期Null() {
                return this.IsNull(this.tableTable1.GetEndDateColumn());
            }
            
            public void Set结束日期Null() {
                this[this.tableTable1.GetEndDateColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is申报情况Null() {
                return this.IsNull(this.tableTable1.GetDeclareStatusColumn());
            }
            
            public void Set申报情况Null() {
                this[this.tableTable1.GetDeclareStatusColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is保存路径Null() {
                return this.IsNull(this.tableTable1.GetSavePathColumn());
            }
            
            public void Set保存路径Null() {
                this[this.tableTable1.GetSavePathColumn()] = global::System.Convert.DBNull;
            }
            
            public bool IsHashNull() {
                return this.IsNull(this.tableTable1.GetHashColumn());
            }
            
            public void SetHashNull() {
                this[this.tableTable1.GetHashColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is税款属性Null() {
                return this.IsNull(this.tableTable1.GetTaxAttributeColumn());
            }
            
            public void Set税款属性Null() {
                this[this.tableTable1.GetTaxAttributeColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is备注Null() {
                return this.IsNull(this.tableTable1.GetRemarkColumn());
            }
            
            public void Set备注Null() {
                this[this.tableTable1.GetRemarkColumn()] = global::System.Convert.DBNull;
            }
        }

        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class 申报情况表RowChangeEvent : global::System.EventArgs {
            private 申报情况表Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            public 申报情况表RowChangeEvent(申报情况表Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public 申报情况表Row Row {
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

        public delegate void 申报情况表RowChangeEventHandler(object sender, 申报情况表RowChangeEvent e);
    }
}
