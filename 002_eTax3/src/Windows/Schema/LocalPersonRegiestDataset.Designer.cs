using System.Diagnostics;

namespace eTax3.Windows.Schema {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [DebuggerStepThroughAttribute]
    public partial class LocalPersonRegiestDataset : global::System.Data.DataSet {
        
        private 人员登记表DataTable table人员登记表;

        public LocalPersonRegiestDataset() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;

        }

        protected LocalPersonRegiestDataset(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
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
                this.InitPersonTable();
            }
            else {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public 人员登记表DataTable 人员登记表 {
            get {
                return this.table人员登记表;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            LocalPersonRegiestDataset cln = ((LocalPersonRegiestDataset)(base.Clone()));
            cln.InitPersonTable();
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
            this.InitPersonTable();
        }

        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        internal void InitPersonTable() {
            this.table人员登记表 = ((人员登记表DataTable)(base.Tables["人员登记表"]));
            if ((this.table人员登记表 != null)) {
                this.table人员登记表.InitColumns();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "LocalPersonRegiestDataset";
            this.Prefix = "";
            this.Namespace = "http://www.tempuri.org/LocalPersonRegiestDataset.xsd";
            this.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.table人员登记表 = new 人员登记表DataTable();
            base.Tables.Add(this.table人员登记表);
        }
        
        private bool ShouldSerializePerson() {
            return false;
        }
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitPersonTable();
            }
        }
        
        [DebuggerStepThroughAttribute]
        public partial class 人员登记表DataTable: global::System.Data.DataTable, System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn column登记状态;
            
            private global::System.Data.DataColumn column证件类别;
            
            private global::System.Data.DataColumn column证件号码;
            
            private global::System.Data.DataColumn column人员名称;
            
            private global::System.Data.DataColumn column性别;

            private global::System.Data.DataColumn column用工方式;

            private global::System.Data.DataColumn column工资收入是否采用年薪制;

            private global::System.Data.DataColumn column个人社保编号;

            private global::System.Data.DataColumn column职务;

            private global::System.Data.DataColumn column职业;

            private global::System.Data.DataColumn column参加工作时间;

            private global::System.Data.DataColumn column纳税凭证送达方式;

            private global::System.Data.DataColumn column通讯地址;

            private global::System.Data.DataColumn column邮政编码;

            private global::System.Data.DataColumn column联系电话;

            private global::System.Data.DataColumn column个人查询密码;

            [global::System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;

            internal global::System.Data.DataColumn IdColumn() {
                return this.columnID;
            }
            
            internal global::System.Data.DataColumn RegistrationStatusColumn() {
                return this.column登记状态;
            }
            
            internal global::System.Data.DataColumn DocumentTypeColumn() {
                return this.column证件类别;
            }
            
            internal global::System.Data.DataColumn DocumentNumberColumn() {
                return this.column证件号码;
            }
            
            internal global::System.Data.DataColumn PersonNameColumn() {
                return this.column人员名称;
            }

            internal global::System.Data.DataColumn GenderColumn() {
                return this.column性别;
            }
            
            internal global::System.Data.DataColumn EmploymentTypeColumn() {
                return this.column用工方式;
            }
            
            internal global::System.Data.DataColumn AnnualSalaryColumn() {
                return this.column工资收入是否采用年薪制;
            }
            
            internal global::System.Data.DataColumn SocialSecurityColumn() {
                return this.column个人社保编号;
            }

            internal global::System.Data.DataColumn PositionColumn() {
                return this.column职务;
            }
            
            internal global::System.Data.DataColumn OccupationColumn() {
                return this.column职业;
            }
            
            internal global::System.Data.DataColumn WorkStartDateColumn() {
                return this.column参加工作时间;
            }
            
            internal global::System.Data.DataColumn TaxDeliveryColumn() {
                return this.column纳税凭证送达方式;
            }
            
            internal global::System.Data.DataColumn AddressColumn() {
                return this.column通讯地址;
            }
            
            internal global::System.Data.DataColumn PostalCodeColumn() {
                return this.column邮政编码;
            }
            
            internal global::System.Data.DataColumn PhoneColumn() {
                return this.column联系电话;
            }
            
            internal global::System.Data.DataColumn QueryPasswordColumn() {
                return this.column个人查询密码;
            }

            public 人员登记表Row this[int index] => ((人员登记表Row)(this.Rows[index]));
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowChanged;
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowChanging;
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowDeleted;
            
            public event 人员登记表RowChangeEventHandler 人员登记表RowDeleting;

            public void Add人员登记表Row(人员登记表Row row) {
                this.Rows.Add(row);
            }
            
            public 人员登记表Row Add人员登记表Row(string 登记状态, string 证件类别, string 证件号码, string 人员名称, string 性别, string 用工方式, bool 工资收入是否采用年薪制, string 个人社保编号, string 职务, string 职业, System.DateTime 参加工作时间, string 纳税凭证送达方式, string 通讯地址, string 邮政编码, string 联系电话, string 个人查询密码) {
                人员登记表Row row人员登记表 = ((人员登记表Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        登记状态,
                        证件类别,
                        证件号码,
                        人员名称,
                        性别,
                        用工方式,
                        工资收入是否采用年薪制,
                        个人社保编号,
                        职务,
                        职业,
                        参加工作时间,
                        纳税凭证送达方式,
                        通讯地址,
                        邮政编码,
                        联系电话,
                        个人查询密码};
                row人员登记表.ItemArray = columnValuesArray;
                this.Rows.Add(row人员登记表);
                return row人员登记表;
            }
            
            public System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();
            
            public override global::System.Data.DataTable Clone() {
                人员登记表DataTable cln = ((人员登记表DataTable)(base.Clone()));
                cln.InitColumns();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new 人员登记表DataTable();
            }
            
            internal void InitColumns() {
                this.columnID = base.Columns["ID"];
                this.column登记状态 = base.Columns["登记状态"];
                this.column证件类别 = base.Columns["证件类别"];
                this.column证件号码 = base.Columns["证件号码"];
                this.column人员名称 = base.Columns["人员名称"];
                this.column性别 = base.Columns["性别"];
                this.column用工方式 = base.Columns["用工方式"];
                this.column工资收入是否采用年薪制 = base.Columns["工资收入是否采用年薪制"];
                this.column个人社保编号 = base.Columns["个人社保编号"];
                this.column职务 = base.Columns["职务"];
                this.column职业 = base.Columns["职业"];
                this.column参加工作时间 = base.Columns["参加工作时间"];
                this.column纳税凭证送达方式 = base.Columns["纳税凭证送达方式"];
                this.column通讯地址 = base.Columns["通讯地址"];
                this.column邮政编码 = base.Columns["邮政编码"];
                this.column联系电话 = base.Columns["联系电话"];
                this.column个人查询密码 = base.Columns["个人查询密码"];
            }
            
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.column登记状态 = new global::System.Data.DataColumn("登记状态", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column登记状态);
                this.column证件类别 = new global::System.Data.DataColumn("证件类别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column证件类别);
                this.column证件号码 = new global::System.Data.DataColumn("证件号码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column证件号码);
                this.column人员名称 = new global::System.Data.DataColumn("人员名称", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column人员名称);
                this.column性别 = new global::System.Data.DataColumn("性别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column性别);
                this.column用工方式 = new global::System.Data.DataColumn("用工方式", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column用工方式);
                this.column工资收入是否采用年薪制 = new global::System.Data.DataColumn("工资收入是否采用年薪制", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column工资收入是否采用年薪制);
                this.column个人社保编号 = new global::System.Data.DataColumn("个人社保编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column个人社保编号);
                this.column职务 = new global::System.Data.DataColumn("职务", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column职务);
                this.column职业 = new global::System.Data.DataColumn("职业", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column职业);
                this.column参加工作时间 = new global::System.Data.DataColumn("参加工作时间", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column参加工作时间);
                this.column纳税凭证送达方式 = new global::System.Data.DataColumn("纳税凭证送达方式", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税凭证送达方式);
                this.column通讯地址 = new global::System.Data.DataColumn("通讯地址", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column通讯地址);
                this.column邮政编码 = new global::System.Data.DataColumn("邮政编码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column邮政编码);
                this.column联系电话 = new global::System.Data.DataColumn("联系电话", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column联系电话);
                this.column个人查询密码 = new global::System.Data.DataColumn("个人查询密码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column个人查询密码);
                this.columnID.AutoIncrement = true;
                this.column登记状态.AllowDBNull = false;
                this.column登记状态.DefaultValue = "企业登记";
                this.column证件类别.DefaultValue = "0";
                this.column性别.DefaultValue = "0";
                this.column用工方式.DefaultValue = "0";
                this.column工资收入是否采用年薪制.DefaultValue = false;
                this.column职务.DefaultValue = "";
                this.column职业.DefaultValue = "0";
                this.column纳税凭证送达方式.DefaultValue = "0";
            }
            
            public 人员登记表Row New人员登记表Row() {
                return ((人员登记表Row)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new 人员登记表Row(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(人员登记表Row);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.人员登记表RowChanged != null)) {
                    this.人员登记表RowChanged(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.人员登记表RowChanging != null)) {
                    this.人员登记表RowChanging(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.人员登记表RowDeleted != null)) {
                    this.人员登记表RowDeleted(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.人员登记表RowDeleting != null)) {
                    this.人员登记表RowDeleting(this, new 人员登记表RowChangeEvent(((人员登记表Row)(e.Row)), e.Action));
                }
            }
            
            public void Remove人员登记表Row(人员登记表Row row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [DebuggerStepThroughAttribute]
        public class 人员登记表Row: global::System.Data.DataRow {
            
            private 人员登记表DataTable table人员登记表;
            
            internal 人员登记表Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table人员登记表 = ((人员登记表DataTable)(this.Table));
            }
            
            public int ID {
                get {
                    try {
                        return ((int)(this[this.table人员登记表.IdColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“登记状态”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.IdColumn()] = value;
                }
            }
            
            public string 登记状态 {
                get => (string)this[this.table人员登记表.RegistrationStatusColumn()];
                set => this[this.table人员登记表.RegistrationStatusColumn()] = value;
            }
            
            public string 证件类别 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.DocumentTypeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“证件类别”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.DocumentTypeColumn()] = value;
                }
            }
            
            public string 证件号码 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.DocumentNumberColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“证件类型”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.DocumentNumberColumn()] = value;
                }
            }
            
            public string 人员名称 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.PersonNameColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“人员名称”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.PersonNameColumn()] = value;
                }
            }
            
            public string 性别 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.GenderColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“性别”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.GenderColumn()] = value;
                }
            }

            public string 用工方式 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.EmploymentTypeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“用工方式”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.EmploymentTypeColumn()] = value;
                }
            }
            
            public bool 工资收入是否采用年薪制 {
                get {
                    try {
                        return ((bool)(this[this.table人员登记表.AnnualSalaryColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“工资收入是否采用年薪制”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.AnnualSalaryColumn()] = value;
                }
            }
            
            public string 个人社保编号 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.SocialSecurityColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“个人社保编号”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.SocialSecurityColumn()] = value;
                }
            }
            
            public string 职务 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.PositionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“职务”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.PositionColumn()] = value;
                }
            }
            
            public string 职业 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.OccupationColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“职业”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.OccupationColumn()] = value;
                }
            }
            
            public System.DateTime 参加工作时间 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table人员登记表.WorkStartDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“参加工作时间”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.WorkStartDateColumn()] = value;
                }
            }
            
            public string 纳税凭证送达方式 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.TaxDeliveryColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“纳税凭证送达方式”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.TaxDeliveryColumn()] = value;
                }
            }
            
            public string 通讯地址 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.AddressColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“通讯地址”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.AddressColumn()] = value;
                }
            }
            
            public string 邮政编码 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.PostalCodeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“邮政编码”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.PostalCodeColumn()] = value;
                }
            }
            
            public string 联系电话 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.PhoneColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“联系电话”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.PhoneColumn()] = value;
                }
            }
            
            public string 个人查询密码 {
                get {
                    try {
                        return ((string)(this[this.table人员登记表.QueryPasswordColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("“个人查询密码”列中的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table人员登记表.QueryPasswordColumn()] = value;
                }
            }
            
            public bool IsIDNull() {
                return this.IsNull(this.table人员登记表.IdColumn());
            }
            
            public void SetIDNull() {
                this[this.table人员登记表.IdColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is证件类别Null() {
                return this.IsNull(this.table人员登记表.DocumentTypeColumn());
            }
            
            public void Set证件类别Null() {
                this[this.table人员登记表.DocumentTypeColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is证件号码Null() {
                return this.IsNull(this.table人员登记表.DocumentNumberColumn());
            }
            
            public void Set证件号码Null() {
                this[this.table人员登记表.DocumentNumberColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is人员名称Null() {
                return this.IsNull(this.table人员登记表.PersonNameColumn());
            }
            
            public void Set人员名称Null() {
                this[this.table人员登记表.PersonNameColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is性别Null() {
                return this.IsNull(this.table人员登记表.GenderColumn());
            }
            
            public void Set性别Null() {
                this[this.table人员登记表.GenderColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is用工方式Null() {
                return this.IsNull(this.table人员登记表.EmploymentTypeColumn());
            }
            
            public void Set用工方式Null() {
                this[this.table人员登记表.EmploymentTypeColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is工资收入是否采用年薪制Null() {
                return this.IsNull(this.table人员登记表.AnnualSalaryColumn());
            }
            
            public void Set工资收入是否采用年薪制Null() {
                this[this.table人员登记表.AnnualSalaryColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is个人社保编号Null() {
                return this.IsNull(this.table人员登记表.SocialSecurityColumn());
            }
            
            public void Set个人社保编号Null() {
                this[this.table人员登记表.SocialSecurityColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is职务Null() {
                return this.IsNull(this.table人员登记表.PositionColumn());
            }
            
            public void Set职务Null() {
                this[this.table人员登记表.PositionColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is职业Null() {
                return this.IsNull(this.table人员登记表.OccupationColumn());
            }
            
            public void Set职业Null() {
                this[this.table人员登记表.OccupationColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is参加工作时间Null() {
                return this.IsNull(this.table人员登记表.WorkStartDateColumn());
            }
            
            public void Set参加工作时间Null() {
                this[this.table人员登记表.WorkStartDateColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is纳税凭证送达方式Null() {
                return this.IsNull(this.table人员登记表.TaxDeliveryColumn());
            }
            
            public void Set纳税凭证送达方式Null() {
                this[this.table人员登记表.TaxDeliveryColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is通讯地址Null() {
                return this.IsNull(this.table人员登记表.AddressColumn());
            }
            
            public void Set通讯地址Null() {
                this[this.table人员登记表.AddressColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is邮政编码Null() {
                return this.IsNull(this.table人员登记表.PostalCodeColumn());
            }
            
            public void Set邮政编码Null() {
                this[this.table人员登记表.PostalCodeColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is联系电话Null() {
                return this.IsNull(this.table人员登记表.PhoneColumn());
            }
            
            public void Set联系电话Null() {
                this[this.table人员登记表.PhoneColumn()] = global::System.Convert.DBNull;
            }
            
            public bool Is个人查询密码Null() {
                return this.IsNull(this.table人员登记表.QueryPasswordColumn());
            }
            
            public void Set个人查询密码Null() {
                this[this.table人员登记表.QueryPasswordColumn()] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [DebuggerStepThroughAttribute]
        public class 人员登记表RowChangeEvent : global::System.EventArgs {
            
            private 人员登记表Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public 人员登记表RowChangeEvent(人员登记表Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public 人员登记表Row Row => this.eventRow;

            public global::System.Data.DataRowAction Action => this.eventAction;
        }
        
        public delegate void 人员登记表RowChangeEventHandler(object sender, 人员登记表RowChangeEvent e);
    }
}
#pragma warning restore 1591
