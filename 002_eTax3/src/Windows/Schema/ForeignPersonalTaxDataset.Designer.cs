namespace eTax3.Windows.Schema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class ForeignPersonalTaxDataset : global::System.Data.DataSet {
        
        private 个人所得税表DataTable table个人所得税表;
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public ForeignPersonalTaxDataset() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected ForeignPersonalTaxDataset(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            string schemaStrg = ((string)(info.GetValue("DataSetSchema", typeof(string))));
            if ((schemaStrg != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(schemaStrg)));
                if ((ds.Tables["个人所得税表"] != null)) {
                    base.Tables.Add(new 个人所得税表DataTable(ds.Tables["个人所得税表"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.BindTable();
            }
            else {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public 个人所得税表DataTable 个人所得税表 {
            get {
                return this.table个人所得税表;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override global::System.Data.DataSet Clone() {
            ForeignPersonalTaxDataset cln = ((ForeignPersonalTaxDataset)(base.Clone()));
            cln.BindTable();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["个人所得税表"] != null)) {
                base.Tables.Add(new 个人所得税表DataTable(ds.Tables["个人所得税表"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.BindTable();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        internal void BindTable() {
            this.table个人所得税表 = ((个人所得税表DataTable)(base.Tables["个人所得税表"]));
            if ((this.table个人所得税表 != null)) {
                this.table个人所得税表.BindColumns();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "ForeignPersonalTaxDataset";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ForeignPersonalTaxDataset.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.table个人所得税表 = new 个人所得税表DataTable();
            base.Tables.Add(this.table个人所得税表);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerialize个人所得税表() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.BindTable();
            }
        }
        
        public delegate void 个人所得税表RowChangeEventHandler(object sender, 个人所得税表RowChangeEvent e);
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class 个人所得税表DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn column身份证明类别;
            private global::System.Data.DataColumn column身份证明号码;
            private global::System.Data.DataColumn column纳税人名称;
            private global::System.Data.DataColumn column是否在华居住满五年;
            private global::System.Data.DataColumn column本年预计在华居住天数;
            private global::System.Data.DataColumn column本年在华累计居住天数;
            private global::System.Data.DataColumn column本月在华工作天数;
            private global::System.Data.DataColumn column一次离境最长天数;
            private global::System.Data.DataColumn column所得项目;
            private global::System.Data.DataColumn column所得项目子目;
            private global::System.Data.DataColumn column所属时间起;
            private global::System.Data.DataColumn column所属时间止;
            private global::System.Data.DataColumn column境内企业支付总额;
            private global::System.Data.DataColumn column境外企业支付总额;
            private global::System.Data.DataColumn column境内企业支付已申报额;
            private global::System.Data.DataColumn column境外企业支付已申报额;
            private global::System.Data.DataColumn column免税收入额;
            private global::System.Data.DataColumn column允许扣除的费用额;
            private global::System.Data.DataColumn column法定费用扣除额;
            private global::System.Data.DataColumn column准予扣除的捐赠额;
            private global::System.Data.DataColumn column税款负担方式;
            private global::System.Data.DataColumn column雇主负担比例;
            private global::System.Data.DataColumn column雇主负担税额;
            private global::System.Data.DataColumn column原国应纳税额;
            private global::System.Data.DataColumn column应纳税所得额;
            private global::System.Data.DataColumn column税率;
            private global::System.Data.DataColumn column速算扣除数;
            private global::System.Data.DataColumn column应纳税款;
            private global::System.Data.DataColumn column批准减免税额;
            private global::System.Data.DataColumn column可抵缴税额;
            private global::System.Data.DataColumn column已申报税额;
            private global::System.Data.DataColumn column应扣补退税额;
            private global::System.Data.DataColumn column纳税人中文姓名;
            private global::System.Data.DataColumn column国籍;
            private global::System.Data.DataColumn column何国地区税收居民;
            private global::System.Data.DataColumn column出生年月日;
            private global::System.Data.DataColumn column入职日期;
            private global::System.Data.DataColumn column境内是否有住所;
            private global::System.Data.DataColumn column社保费;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetIdColumn() {
                return this.columnID;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetIdentityProofTypeColumn() {
                return this.column身份证明类别;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetIdentityProofNumberColumn() {
                return this.column身份证明号码;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxpayerNameColumn() {
                return this.column纳税人名称;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetLivedFiveYearsColumn() {
                return this.column是否在华居住满五年;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetExpectedDaysThisYearColumn() {
                return this.column本年预计在华居住天数;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetCumulativeDaysThisYearColumn() {
                return this.column本年在华累计居住天数;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetWorkDaysThisMonthColumn() {
                return this.column本月在华工作天数;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetMaxDaysPerDepartureColumn() {
                return this.column一次离境最长天数;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetIncomeItemColumn() {
                return this.column所得项目;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetIncomeSubItemColumn() {
                return this.column所得项目子目;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetPeriodStartColumn() {
                return this.column所属时间起;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetPeriodEndColumn() {
                return this.column所属时间止;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetDomesticPaymentTotalColumn() {
                return this.column境内企业支付总额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetForeignPaymentTotalColumn() {
                return this.column境外企业支付总额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetDomesticPaymentReportedColumn() {
                return this.column境内企业支付已申报额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetForeignPaymentReportedColumn() {
                return this.column境外企业支付已申报额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetExemptIncomeColumn() {
                return this.column免税收入额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetAllowedExpenseColumn() {
                return this.column允许扣除的费用额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetStatutoryDeductionColumn() {
                return this.column法定费用扣除额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetPermittedDonationColumn() {
                return this.column准予扣除的捐赠额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxBurdenMethodColumn() {
                return this.column税款负担方式;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetEmployerShareRatioColumn() {
                return this.column雇主负担比例;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetEmployerShareTaxColumn() {
                return this.column雇主负担税额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetOriginalCountryTaxColumn() {
                return this.column原国应纳税额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxableIncomeColumn() {
                return this.column应纳税所得额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxRateColumn() {
                return this.column税率;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetQuickDeductionColumn() {
                return this.column速算扣除数;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxPayableColumn() {
                return this.column应纳税款;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetApprovedReliefColumn() {
                return this.column批准减免税额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetCreditableTaxColumn() {
                return this.column可抵缴税额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetReportedTaxColumn() {
                return this.column已申报税额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxAdjustmentColumn() {
                return this.column应扣补退税额;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetChineseNameColumn() {
                return this.column纳税人中文姓名;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetNationalityColumn() {
                return this.column国籍;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetTaxResidencyColumn() {
                return this.column何国地区税收居民;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetBirthDateColumn() {
                return this.column出生年月日;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetHireDateColumn() {
                return this.column入职日期;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetHasDomesticResidenceColumn() {
                return this.column境内是否有住所;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal global::System.Data.DataColumn GetSocialInsuranceColumn() {
                return this.column社保费;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public 个人所得税表Row this[int index] {
                get {
                    return ((个人所得税表Row)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowChanged;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowChanging;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowDeleted;
            
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowDeleting;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Add个人所得税表Row(个人所得税表Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public 个人所得税表Row Add个人所得税表Row(string 身份证明类别, string 身份证明号码, string 纳税人名称, bool 是否在华居住满五年, decimal 本年预计在华居住天数, decimal 本年在华累计居住天数, decimal 本月在华工作天数, decimal 一次离境最长天数, string 所得项目, string 所得项目子目, System.DateTime 所属时间起, System.DateTime 所属时间止, decimal 境内企业支付总额, decimal 境外企业支付总额, decimal 境内企业支付已申报额, decimal 境外企业支付已申报额, decimal 免税收入额, decimal 允许扣除的费用额, decimal 法定费用扣除额, decimal 准予扣除的捐赠额, string 税款负担方式, decimal 雇主负担比例, decimal 雇主负担税额, decimal 原国应纳税额, decimal 应纳税所得额, decimal 税率, decimal 速算扣除数, decimal 应纳税款, decimal 批准减免税额, decimal 可抵缴税额, decimal 已申报税额, decimal 应扣补退税额, string 纳税人中文姓名, string 国籍, string 何国地区税收居民, System.DateTime 出生年月日, System.DateTime 入职日期, bool 境内是否有住所, decimal 社保费) {
                个人所得税表Row row个人所得税表Row = ((个人所得税表Row)(this.NewRow()));
                row个人所得税表Row.ItemArray = new object[] {
                        null,
                        身份证明类别,
                        身份证明号码,
                        纳税人名称,
                        是否在华居住满五年,
                        本年预计在华居住天数,
                        本年在华累计居住天数,
                        本月在华工作天数,
                        一次离境最长天数,
                        所得项目,
                        所得项目子目,
                        所属时间起,
                        所属时间止,
                        境内企业支付总额,
                        境外企业支付总额,
                        境内企业支付已申报额,
                        境外企业支付已申报额,
                        免税收入额,
                        允许扣除的费用额,
                        法定费用扣除额,
                        准予扣除的捐赠额,
                        税款负担方式,
                        雇主负担比例,
                        雇主负担税额,
                        原国应纳税额,
                        应纳税所得额,
                        税率,
                        速算扣除数,
                        应纳税款,
                        批准减免税额,
                        可抵缴税额,
                        已申报税额,
                        应扣补退税额,
                        纳税人中文姓名,
                        国籍,
                        何国地区税收居民,
                        出生年月日,
                        入职日期,
                        境内是否有住所,
                        社保费};
                this.Rows.Add(row个人所得税表Row);
                return row个人所得税表Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                个人所得税表DataTable cln = ((个人所得税表DataTable)(base.Clone()));
                cln.BindColumns();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new 个人所得税表DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void BindColumns() {
                this.columnID = base.Columns["ID"];
                this.column身份证明类别 = base.Columns["身份证明类别"];
                this.column身份证明号码 = base.Columns["身份证明号码"];
                this.column纳税人名称 = base.Columns["纳税人名称"];
                this.column是否在华居住满五年 = base.Columns["是否在华居住满五年"];
                this.column本年预计在华居住天数 = base.Columns["本年预计在华居住天数"];
                this.column本年在华累计居住天数 = base.Columns["本年在华累计居住天数"];
                this.column本月在华工作天数 = base.Columns["本月在华工作天数"];
                this.column一次离境最长天数 = base.Columns["一次离境最长天数"];
                this.column所得项目 = base.Columns["所得项目"];
                this.column所得项目子目 = base.Columns["所得项目子目"];
                this.column所属时间起 = base.Columns["所属时间起"];
                this.column所属时间止 = base.Columns["所属时间止"];
                this.column境内企业支付总额 = base.Columns["境内企业支付总额"];
                this.column境外企业支付总额 = base.Columns["境外企业支付总额"];
                this.column境内企业支付已申报额 = base.Columns["境内企业支付已申报额"];
                this.column境外企业支付已申报额 = base.Columns["境外企业支付已申报额"];
                this.column免税收入额 = base.Columns["免税收入额"];
                this.column允许扣除的费用额 = base.Columns["允许扣除的费用额"];
                this.column法定费用扣除额 = base.Columns["法定费用扣除额"];
                this.column准予扣除的捐赠额 = base.Columns["准予扣除的捐赠额"];
                this.column税款负担方式 = base.Columns["税款负担方式"];
                this.column雇主负担比例 = base.Columns["雇主负担比例"];
                this.column雇主负担税额 = base.Columns["雇主负担税额"];
                this.column原国应纳税额 = base.Columns["原国应纳税额"];
                this.column应纳税所得额 = base.Columns["应纳税所得额"];
                this.column税率 = base.Columns["税率"];
                this.column速算扣除数 = base.Columns["速算扣除数"];
                this.column应纳税款 = base.Columns["应纳税款"];
                this.column批准减免税额 = base.Columns["批准减免税额"];
                this.column可抵缴税额 = base.Columns["可抵缴税额"];
                this.column已申报税额 = base.Columns["已申报税额"];
                this.column应扣补退税额 = base.Columns["应扣补退税额"];
                this.column纳税人中文姓名 = base.Columns["纳税人中文姓名"];
                this.column国籍 = base.Columns["国籍"];
                this.column何国地区税收居民 = base.Columns["何国地区税收居民"];
                this.column出生年月日 = base.Columns["出生年月日"];
                this.column入职日期 = base.Columns["入职日期"];
                this.column境内是否有住所 = base.Columns["境内是否有住所"];
                this.column社保费 = base.Columns["社保费"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.column身份证明类别 = new global::System.Data.DataColumn("身份证明类别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column身份证明类别);
                this.column身份证明号码 = new global::System.Data.DataColumn("身份证明号码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column身份证明号码);
                this.column纳税人名称 = new global::System.Data.DataColumn("纳税人名称", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税人名称);
                this.column是否在华居住满五年 = new global::System.Data.DataColumn("是否在华居住满五年", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column是否在华居住满五年);
                this.column本年预计在华居住天数 = new global::System.Data.DataColumn("本年预计在华居住天数", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column本年预计在华居住天数);
                this.column本年在华累计居住天数 = new global::System.Data.DataColumn("本年在华累计居住天数", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column本年在华累计居住天数);
                this.column本月在华工作天数 = new global::System.Data.DataColumn("本月在华工作天数", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column本月在华工作天数);
                this.column一次离境最长天数 = new global::System.Data.DataColumn("一次离境最长天数", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column一次离境最长天数);
                this.column所得项目 = new global::System.Data.DataColumn("所得项目", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所得项目);
                this.column所得项目子目 = new global::System.Data.DataColumn("所得项目子目", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所得项目子目);
                this.column所属时间起 = new global::System.Data.DataColumn("所属时间起", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所属时间起);
                this.column所属时间止 = new global::System.Data.DataColumn("所属时间止", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所属时间止);
                this.column境内企业支付总额 = new global::System.Data.DataColumn("境内企业支付总额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境内企业支付总额);
                this.column境外企业支付总额 = new global::System.Data.DataColumn("境外企业支付总额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境外企业支付总额);
                this.column境内企业支付已申报额 = new global::System.Data.DataColumn("境内企业支付已申报额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境内企业支付已申报额);
                this.column境外企业支付已申报额 = new global::System.Data.DataColumn("境外企业支付已申报额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境外企业支付已申报额);
                this.column免税收入额 = new global::System.Data.DataColumn("免税收入额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column免税收入额);
                this.column允许扣除的费用额 = new global::System.Data.DataColumn("允许扣除的费用额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column允许扣除的费用额);
                this.column法定费用扣除额 = new global::System.Data.DataColumn("法定费用扣除额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column法定费用扣除额);
                this.column准予扣除的捐赠额 = new global::System.Data.DataColumn("准予扣除的捐赠额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column准予扣除的捐赠额);
                this.column税款负担方式 = new global::System.Data.DataColumn("税款负担方式", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column税款负担方式);
                this.column雇主负担比例 = new global::System.Data.DataColumn("雇主负担比例", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column雇主负担比例);
                this.column雇主负担税额 = new global::System.Data.DataColumn("雇主负担税额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column雇主负担税额);
                this.column原国应纳税额 = new global::System.Data.DataColumn("原国应纳税额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column原国应纳税额);
                this.column应纳税所得额 = new global::System.Data.DataColumn("应纳税所得额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column应纳税所得额);
                this.column税率 = new global::System.Data.DataColumn("税率", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column税率);
                this.column速算扣除数 = new global::System.Data.DataColumn("速算扣除数", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column速算扣除数);
                this.column应纳税款 = new global::System.Data.DataColumn("应纳税款", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column应纳税款);
                this.column批准减免税额 = new global::System.Data.DataColumn("批准减免税额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column批准减免税额);
                this.column可抵缴税额 = new global::System.Data.DataColumn("可抵缴税额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column可抵缴税额);
                this.column已申报税额 = new global::System.Data.DataColumn("已申报税额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column已申报税额);
                this.column应扣补退税额 = new global::System.Data.DataColumn("应扣补退税额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column应扣补退税额);
                this.column纳税人中文姓名 = new global::System.Data.DataColumn("纳税人中文姓名", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税人中文姓名);
                this.column国籍 = new global::System.Data.DataColumn("国籍", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column国籍);
                this.column何国地区税收居民 = new global::System.Data.DataColumn("何国地区税收居民", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column何国地区税收居民);
                this.column出生年月日 = new global::System.Data.DataColumn("出生年月日", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column出生年月日);
                this.column入职日期 = new global::System.Data.DataColumn("入职日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column入职日期);
                this.column境内是否有住所 = new global::System.Data.DataColumn("境内是否有住所", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column境内是否有住所);
                this.column社保费 = new global::System.Data.DataColumn("社保费", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column社保费);
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.column身份证明类别.DefaultValue = "居民身份证";
                this.column是否在华居住满五年.DefaultValue = true;
                this.column本年在华累计居住天数.DefaultValue = 365M;
                this.column所得项目.DefaultValue = "工资薪金";
                this.column所得项目子目.DefaultValue = "正常工资薪金";
                this.column法定费用扣除额.DefaultValue = 4800M;
                this.column税款负担方式.DefaultValue = "";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public 个人所得税表Row New个人所得税表Row() {
                return ((个人所得税表Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new 个人所得税表Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(个人所得税表Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.个人所得税表RowChanged != null)) {
                    this.个人所得税表RowChanged(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.个人所得税表RowChanging != null)) {
                    this.个人所得税表RowChanging(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.个人所得税表RowDeleted != null)) {
                    this.个人所得税表RowDeleted(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.个人所得税表RowDeleting != null)) {
                    this.个人所得税表RowDeleting(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Remove个人所得税表Row(个人所得税表Row row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class 个人所得税表Row : global::System.Data.DataRow {
            
            private 个人所得税表DataTable table个人所得税表;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal 个人所得税表Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table个人所得税表 = ((个人所得税表DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int ID {
                get {
                    return ((int)(this[this.table个人所得税表.GetIdColumn()]));
                }
                set {
                    this[this.table个人所得税表.GetIdColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 身份证明类别 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetIdentityProofTypeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'身份证明类别\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetIdentityProofTypeColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 身份证明号码 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetIdentityProofNumberColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'身份证明号码\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetIdentityProofNumberColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 纳税人名称 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetTaxpayerNameColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'纳税人名称\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxpayerNameColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool 是否在华居住满五年 {
                get {
                    try {
                        return ((bool)(this[this.table个人所得税表.GetLivedFiveYearsColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'是否在华居住满五年\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetLivedFiveYearsColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 本年预计在华居住天数 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetExpectedDaysThisYearColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'本年预计在华居住天数\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetExpectedDaysThisYearColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 本年在华累计居住天数 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetCumulativeDaysThisYearColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'本年在华累计居住天数\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetCumulativeDaysThisYearColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 本月在华工作天数 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetWorkDaysThisMonthColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'本月在华工作天数\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetWorkDaysThisMonthColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 一次离境最长天数 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetMaxDaysPerDepartureColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'一次离境最长天数\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetMaxDaysPerDepartureColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 所得项目 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetIncomeItemColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'所得项目\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetIncomeItemColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 所得项目子目 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetIncomeSubItemColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'所得项目子目\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetIncomeSubItemColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime 所属时间起 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.GetPeriodStartColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'所属时间起\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetPeriodStartColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime 所属时间止 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.GetPeriodEndColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'所属时间止\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetPeriodEndColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 境内企业支付总额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetDomesticPaymentTotalColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'境内企业支付总额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetDomesticPaymentTotalColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 境外企业支付总额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetForeignPaymentTotalColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'境外企业支付总额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetForeignPaymentTotalColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 境内企业支付已申报额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetDomesticPaymentReportedColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'境内企业支付已申报额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetDomesticPaymentReportedColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 境外企业支付已申报额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetForeignPaymentReportedColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'境外企业支付已申报额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetForeignPaymentReportedColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 免税收入额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetExemptIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'免税收入额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetExemptIncomeColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 允许扣除的费用额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetAllowedExpenseColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'允许扣除的费用额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetAllowedExpenseColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 法定费用扣除额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetStatutoryDeductionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'法定费用扣除额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetStatutoryDeductionColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 准予扣除的捐赠额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetPermittedDonationColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'准予扣除的捐赠额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetPermittedDonationColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 税款负担方式 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetTaxBurdenMethodColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'税款负担方式\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxBurdenMethodColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 雇主负担比例 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetEmployerShareRatioColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'雇主负担比例\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetEmployerShareRatioColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 雇主负担税额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetEmployerShareTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'雇主负担税额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetEmployerShareTaxColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 原国应纳税额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetOriginalCountryTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'原国应纳税额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetOriginalCountryTaxColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 应纳税所得额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetTaxableIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'应纳税所得额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxableIncomeColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 税率 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetTaxRateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'税率\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxRateColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 速算扣除数 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetQuickDeductionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'速算扣除数\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetQuickDeductionColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 应纳税款 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetTaxPayableColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'应纳税款\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxPayableColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 批准减免税额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetApprovedReliefColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'批准减免税额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetApprovedReliefColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 可抵缴税额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetCreditableTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'可抵缴税额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetCreditableTaxColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 已申报税额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetReportedTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'已申报税额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetReportedTaxColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 应扣补退税额 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetTaxAdjustmentColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'应扣补退税额\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxAdjustmentColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 纳税人中文姓名 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetChineseNameColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'纳税人中文姓名\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetChineseNameColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 国籍 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetNationalityColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'国籍\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetNationalityColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string 何国地区税收居民 {
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.GetTaxResidencyColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'何国地区税收居民\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetTaxResidencyColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime 出生年月日 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.GetBirthDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'出生年月日\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetBirthDateColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime 入职日期 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.GetHireDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'入职日期\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetHireDateColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool 境内是否有住所 {
                get {
                    try {
                        return ((bool)(this[this.table个人所得税表.GetHasDomesticResidenceColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'境内是否有住所\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetHasDomesticResidenceColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal 社保费 {
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.GetSocialInsuranceColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("中 \'社保费\' 列的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.table个人所得税表.GetSocialInsuranceColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is身份证明类别Null() {
                return this.IsNull(this.table个人所得税表.GetIdentityProofTypeColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set身份证明类别Null() {
                this[this.table个人所得税表.GetIdentityProofTypeColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is身份证明号码Null() {
                return this.IsNull(this.table个人所得税表.GetIdentityProofNumberColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set身份证明号码Null() {
                this[this.table个人所得税表.GetIdentityProofNumberColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is纳税人名称Null() {
                return this.IsNull(this.table个人所得税表.GetTaxpayerNameColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set纳税人名称Null() {
                this[this.table个人所得税表.GetTaxpayerNameColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is是否在华居住满五年Null() {
                return this.IsNull(this.table个人所得税表.GetLivedFiveYearsColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set是否在华居住满五年Null() {
                this[this.table个人所得税表.GetLivedFiveYearsColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is本年预计在华居住天数Null() {
                return this.IsNull(this.table个人所得税表.GetExpectedDaysThisYearColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set本年预计在华居住天数Null() {
                this[this.table个人所得税表.GetExpectedDaysThisYearColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is本年在华累计居住天数Null() {
                return this.IsNull(this.table个人所得税表.GetCumulativeDaysThisYearColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set本年在华累计居住天数Null() {
                this[this.table个人所得税表.GetCumulativeDaysThisYearColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is本月在华工作天数Null() {
                return this.IsNull(this.table个人所得税表.GetWorkDaysThisMonthColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set本月在华工作天数Null() {
                this[this.table个人所得税表.GetWorkDaysThisMonthColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is一次离境最长天数Null() {
                return this.IsNull(this.table个人所得税表.GetMaxDaysPerDepartureColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set一次离境最长天数Null() {
                this[this.table个人所得税表.GetMaxDaysPerDepartureColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is所得项目Null() {
                return this.IsNull(this.table个人所得税表.GetIncomeItemColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set所得项目Null() {
                this[this.table个人所得税表.GetIncomeItemColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is所得项目子目Null() {
                return this.IsNull(this.table个人所得税表.GetIncomeSubItemColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set所得项目子目Null() {
                this[this.table个人所得税表.GetIncomeSubItemColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is所属时间起Null() {
                return this.IsNull(this.table个人所得税表.GetPeriodStartColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set所属时间起Null() {
                this[this.table个人所得税表.GetPeriodStartColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is所属时间止Null() {
                return this.IsNull(this.table个人所得税表.GetPeriodEndColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set所属时间止Null() {
                this[this.table个人所得税表.GetPeriodEndColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is境内企业支付总额Null() {
                return this.IsNull(this.table个人所得税表.GetDomesticPaymentTotalColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set境内企业支付总额Null() {
                this[this.table个人所得税表.GetDomesticPaymentTotalColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is境外企业支付总额Null() {
                return this.IsNull(this.table个人所得税表.GetForeignPaymentTotalColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set境外企业支付总额Null() {
                this[this.table个人所得税表.GetForeignPaymentTotalColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is境内企业支付已申报额Null() {
                return this.IsNull(this.table个人所得税表.GetDomesticPaymentReportedColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set境内企业支付已申报额Null() {
                this[this.table个人所得税表.GetDomesticPaymentReportedColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is境外企业支付已申报额Null() {
                return this.IsNull(this.table个人所得税表.GetForeignPaymentReportedColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set境外企业支付已申报额Null() {
                this[this.table个人所得税表.GetForeignPaymentReportedColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is免税收入额Null() {
                return this.IsNull(this.table个人所得税表.GetExemptIncomeColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set免税收入额Null() {
                this[this.table个人所得税表.GetExemptIncomeColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is允许扣除的费用额Null() {
                return this.IsNull(this.table个人所得税表.GetAllowedExpenseColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set允许扣除的费用额Null() {
                this[this.table个人所得税表.GetAllowedExpenseColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is法定费用扣除额Null() {
                return this.IsNull(this.table个人所得税表.GetStatutoryDeductionColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set法定费用扣除额Null() {
                this[this.table个人所得税表.GetStatutoryDeductionColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is准予扣除的捐赠额Null() {
                return this.IsNull(this.table个人所得税表.GetPermittedDonationColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set准予扣除的捐赠额Null() {
                this[this.table个人所得税表.GetPermittedDonationColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is税款负担方式Null() {
                return this.IsNull(this.table个人所得税表.GetTaxBurdenMethodColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set税款负担方式Null() {
                this[this.table个人所得税表.GetTaxBurdenMethodColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is雇主负担比例Null() {
                return this.IsNull(this.table个人所得税表.GetEmployerShareRatioColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set雇主负担比例Null() {
                this[this.table个人所得税表.GetEmployerShareRatioColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is雇主负担税额Null() {
                return this.IsNull(this.table个人所得税表.GetEmployerShareTaxColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set雇主负担税额Null() {
                this[this.table个人所得税表.GetEmployerShareTaxColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is原国应纳税额Null() {
                return this.IsNull(this.table个人所得税表.GetOriginalCountryTaxColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set原国应纳税额Null() {
                this[this.table个人所得税表.GetOriginalCountryTaxColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is应纳税所得额Null() {
                return this.IsNull(this.table个人所得税表.GetTaxableIncomeColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set应纳税所得额Null() {
                this[this.table个人所得税表.GetTaxableIncomeColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is税率Null() {
                return this.IsNull(this.table个人所得税表.GetTaxRateColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set税率Null() {
                this[this.table个人所得税表.GetTaxRateColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is速算扣除数Null() {
                return this.IsNull(this.table个人所得税表.GetQuickDeductionColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set速算扣除数Null() {
                this[this.table个人所得税表.GetQuickDeductionColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is应纳税款Null() {
                return this.IsNull(this.table个人所得税表.GetTaxPayableColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set应纳税款Null() {
                this[this.table个人所得税表.GetTaxPayableColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is批准减免税额Null() {
                return this.IsNull(this.table个人所得税表.GetApprovedReliefColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set批准减免税额Null() {
                this[this.table个人所得税表.GetApprovedReliefColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is可抵缴税额Null() {
                return this.IsNull(this.table个人所得税表.GetCreditableTaxColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set可抵缴税额Null() {
                this[this.table个人所得税表.GetCreditableTaxColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is已申报税额Null() {
                return this.IsNull(this.table个人所得税表.GetReportedTaxColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set已申报税额Null() {
                this[this.table个人所得税表.GetReportedTaxColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is应扣补退税额Null() {
                return this.IsNull(this.table个人所得税表.GetTaxAdjustmentColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set应扣补退税额Null() {
                this[this.table个人所得税表.GetTaxAdjustmentColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is纳税人中文姓名Null() {
                return this.IsNull(this.table个人所得税表.GetChineseNameColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set纳税人中文姓名Null() {
                this[this.table个人所得税表.GetChineseNameColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is国籍Null() {
                return this.IsNull(this.table个人所得税表.GetNationalityColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set国籍Null() {
                this[this.table个人所得税表.GetNationalityColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is何国地区税收居民Null() {
                return this.IsNull(this.table个人所得税表.GetTaxResidencyColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set何国地区税收居民Null() {
                this[this.table个人所得税表.GetTaxResidencyColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is出生年月日Null() {
                return this.IsNull(this.table个人所得税表.GetBirthDateColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set出生年月日Null() {
                this[this.table个人所得税表.GetBirthDateColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is入职日期Null() {
                return this.IsNull(this.table个人所得税表.GetHireDateColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set入职日期Null() {
                this[this.table个人所得税表.GetHireDateColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is境内是否有住所Null() {
                return this.IsNull(this.table个人所得税表.GetHasDomesticResidenceColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set境内是否有住所Null() {
                this[this.table个人所得税表.GetHasDomesticResidenceColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Is社保费Null() {
                return this.IsNull(this.table个人所得税表.GetSocialInsuranceColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void Set社保费Null() {
                this[this.table个人所得税表.GetSocialInsuranceColumn()] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class 个人所得税表RowChangeEvent : global::System.EventArgs {
            
            private 个人所得税表Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public 个人所得税表RowChangeEvent(个人所得税表Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public 个人所得税表Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
