namespace eTax3.Windows.Schema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class LocalPersonalTaxDataset : global::System.Data.DataSet {
        
        private 个人所得税表DataTable tableDT_T自然人_个人所得税表;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LocalPersonalTaxDataset() {
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected LocalPersonalTaxDataset(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            global::System.String strSchema = ((global::System.String)(info.GetValue("XmlSchema", typeof(global::System.String))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                if ((ds.Tables["个人所得税表"] != null)) {
                    this.Tables.Add(new 个人所得税表DataTable(ds.Tables["个人所得税表"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitializeTableBinding();
            }
            else {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public 个人所得税表DataTable 个人所得税表 {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.tableDT_T自然人_个人所得税表;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::System.Data.DataSet Clone() {
            LocalPersonalTaxDataset cln = ((LocalPersonalTaxDataset)(base.Clone()));
            cln.InitializeTableBinding();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["个人所得税表"] != null)) {
                this.Tables.Add(new 个人所得税表DataTable(ds.Tables["个人所得税表"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitializeTableBinding();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitializeTableBinding() {
            this.tableDT_T自然人_个人所得税表 = ((个人所得税表DataTable)(base.Tables["个人所得税表"]));
            if ((this.tableDT_T自然人_个人所得税表 != null)) {
                this.tableDT_T自然人_个人所得税表.BindColumns();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitClass() {
            this.DataSetName = "LocalPersonalTax";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/LocalPersonalTax.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableDT_T自然人_个人所得税表 = new 个人所得税表DataTable();
            base.Tables.Add(this.tableDT_T自然人_个人所得税表);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ShouldSerializeDT_T自然人_个人所得税表() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitializeTableBinding();
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class 个人所得税表DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            public 个人所得税表DataTable() {
                this.TableName = "个人所得税表";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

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

            
            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn column身份证明类别;

            private global::System.Data.DataColumn column身份证明号码;

            private global::System.Data.DataColumn column纳税人名称;

            private global::System.Data.DataColumn column所得项目;

            private global::System.Data.DataColumn column所得项目子目;

            private global::System.Data.DataColumn column所属时间起;

            private global::System.Data.DataColumn column所属时间止;

            private global::System.Data.DataColumn column所得来源地;

            private global::System.Data.DataColumn column收入总额;

            private global::System.Data.DataColumn column已申报收入额;

            private global::System.Data.DataColumn column免税收入额;

            private global::System.Data.DataColumn column社保费;

            private global::System.Data.DataColumn column住房公积金;

            private global::System.Data.DataColumn column其他;

            private global::System.Data.DataColumn column允许扣除的费用额;

            private global::System.Data.DataColumn column法定费用扣除额;

            private global::System.Data.DataColumn column准予扣除的捐赠额;

            private global::System.Data.DataColumn column税款负担方式;

            private global::System.Data.DataColumn column雇主负担比例;

            private global::System.Data.DataColumn column雇主负担税额;

            private global::System.Data.DataColumn column应纳税所得额;

            private global::System.Data.DataColumn column税率;

            private global::System.Data.DataColumn column速算扣除数;

            private global::System.Data.DataColumn column应纳税款;

            private global::System.Data.DataColumn column批准减免税额;

            private global::System.Data.DataColumn column可抵缴税额;

            private global::System.Data.DataColumn column已申报税额;

            private global::System.Data.DataColumn column应扣补退税额;

            private global::System.Data.DataColumn column全年工作月份数;
            
            private global::System.Data.DataColumn column入职日期;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn IdColumn() {
                return this.columnID;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn IdentityTypeColumn() {
                return this.column身份证明类别;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn IdentityNumberColumn() {
                return this.column身份证明号码;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TaxpayerNameColumn() {
                return this.column纳税人名称;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn IncomeItemColumn() {
                return this.column所得项目;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn IncomeSubItemColumn() {
                return this.column所得项目子目;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn PeriodStartColumn() {
                return this.column所属时间起;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn PeriodEndColumn() {
                return this.column所属时间止;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn IncomeSourceColumn() {
                return this.column所得来源地;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TotalIncomeColumn() {
                return this.column收入总额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn DeclaredIncomeColumn() {
                return this.column已申报收入额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TaxExemptIncomeColumn() {
                return this.column免税收入额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn SocialInsuranceColumn() {
                return this.column社保费;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn HousingFundColumn() {
                return this.column住房公积金;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn OtherIncomeColumn() {
                return this.column其他;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn AllowableDeductionColumn() {
                return this.column允许扣除的费用额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn StatutoryDeductionColumn() {
                return this.column法定费用扣除额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn DeductibleDonationColumn() {
                return this.column准予扣除的捐赠额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TaxBurdenModeColumn() {
                return this.column税款负担方式;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn EmployerRatioColumn() {
                return this.column雇主负担比例;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn EmployerTaxColumn() {
                return this.column雇主负担税额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TaxableIncomeColumn() {
                return this.column应纳税所得额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TaxRateColumn() {
                return this.column税率;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn QuickDeductionColumn() {
                return this.column速算扣除数;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn TaxPayableColumn() {
                return this.column应纳税款;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn ApprovedReliefColumn() {
                return this.column批准减免税额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn CreditableTaxColumn() {
                return this.column可抵缴税额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn DeclaredTaxColumn() {
                return this.column已申报税额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn SettlementTaxColumn() {
                return this.column应扣补退税额;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn WorkMonthsColumn() {
                return this.column全年工作月份数;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::System.Data.DataColumn HireDateColumn() {
                return this.column入职日期;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 个人所得税表Row this[int index] {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return ((个人所得税表Row)(this.Rows[index]));
                }
            }
            
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowChanged;
            
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowChanging;
            
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowDeleted;
            
            public event 个人所得税表RowChangeEventHandler 个人所得税表RowDeleting;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Add个人所得税表Row(个人所得税表Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public 个人所得税表Row Add个人所得税表Row(string 身份证明类别, string 身份证明号码, string 纳税人名称, string 所得项目, string 所得项目子目, System.DateTime 所属时间起, System.DateTime 所属时间止, string 所得来源地, decimal 收入总额, decimal 已申报收入额, decimal 免税收入额, decimal 社保费, decimal 住房公积金, decimal 其他, decimal 允许扣除的费用额, decimal 法定费用扣除额, decimal 准予扣除的捐赠额, string 税款负担方式, decimal 雇主负担比例, decimal 雇主负担税额, decimal 应纳税所得额, decimal 税率, decimal 速算扣除数, decimal 应纳税款, decimal 批准减免税额, decimal 可抵缴税额, decimal 已申报税额, decimal 应扣补退税额, int 全年工作月份数, System.DateTime 入职日期) {
                个人所得税表Row row个人所得税表Row = ((个人所得税表Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        身份证明类别,
                        身份证明号码,
                        纳税人名称,
                        所得项目,
                        所得项目子目,
                        所属时间起,
                        所属时间止,
                        所得来源地,
                        收入总额,
                        已申报收入额,
                        免税收入额,
                        社保费,
                        住房公积金,
                        其他,
                        允许扣除的费用额,
                        法定费用扣除额,
                        准予扣除的捐赠额,
                        税款负担方式,
                        雇主负担比例,
                        雇主负担税额,
                        应纳税所得额,
                        税率,
                        速算扣除数,
                        应纳税款,
                        批准减免税额,
                        可抵缴税额,
                        已申报税额,
                        应扣补退税额,
                        全年工作月份数,
                        入职日期};
                row个人所得税表Row.ItemArray = columnValuesArray;
                this.Rows.Add(row个人所得税表Row);
                return row个人所得税表Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::System.Data.DataTable Clone() {
                个人所得税表DataTable cln = ((个人所得税表DataTable)(base.Clone()));
                cln.BindColumns();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override global::System.Data.DataTable CreateInstance() {
                return new 个人所得税表DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void BindColumns() {
                this.columnID = base.Columns["ID"];
                this.column身份证明类别 = base.Columns["身份证明类别"];
                this.column身份证明号码 = base.Columns["身份证明号码"];
                this.column纳税人名称 = base.Columns["纳税人名称"];
                this.column所得项目 = base.Columns["所得项目"];
                this.column所得项目子目 = base.Columns["所得项目子目"];
                this.column所属时间起 = base.Columns["所属时间起"];
                this.column所属时间止 = base.Columns["所属时间止"];
                this.column所得来源地 = base.Columns["所得来源地"];
                this.column收入总额 = base.Columns["收入总额"];
                this.column已申报收入额 = base.Columns["已申报收入额"];
                this.column免税收入额 = base.Columns["免税收入额"];
                this.column社保费 = base.Columns["社保费"];
                this.column住房公积金 = base.Columns["住房公积金"];
                this.column其他 = base.Columns["其他"];
                this.column允许扣除的费用额 = base.Columns["允许扣除的费用额"];
                this.column法定费用扣除额 = base.Columns["法定费用扣除额"];
                this.column准予扣除的捐赠额 = base.Columns["准予扣除的捐赠额"];
                this.column税款负担方式 = base.Columns["税款负担方式"];
                this.column雇主负担比例 = base.Columns["雇主负担比例"];
                this.column雇主负担税额 = base.Columns["雇主负担税额"];
                this.column应纳税所得额 = base.Columns["应纳税所得额"];
                this.column税率 = base.Columns["税率"];
                this.column速算扣除数 = base.Columns["速算扣除数"];
                this.column应纳税款 = base.Columns["应纳税款"];
                this.column批准减免税额 = base.Columns["批准减免税额"];
                this.column可抵缴税额 = base.Columns["可抵缴税额"];
                this.column已申报税额 = base.Columns["已申报税额"];
                this.column应扣补退税额 = base.Columns["应扣补退税额"];
                this.column全年工作月份数 = base.Columns["全年工作月份数"];
                this.column入职日期 = base.Columns["入职日期"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.column身份证明类别 = new global::System.Data.DataColumn("身份证明类别", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column身份证明类别);
                this.column身份证明号码 = new global::System.Data.DataColumn("身份证明号码", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column身份证明号码);
                this.column纳税人名称 = new global::System.Data.DataColumn("纳税人名称", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column纳税人名称);
                this.column所得项目 = new global::System.Data.DataColumn("所得项目", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所得项目);
                this.column所得项目子目 = new global::System.Data.DataColumn("所得项目子目", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所得项目子目);
                this.column所属时间起 = new global::System.Data.DataColumn("所属时间起", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所属时间起);
                this.column所属时间止 = new global::System.Data.DataColumn("所属时间止", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所属时间止);
                this.column所得来源地 = new global::System.Data.DataColumn("所得来源地", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column所得来源地);
                this.column收入总额 = new global::System.Data.DataColumn("收入总额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column收入总额);
                this.column已申报收入额 = new global::System.Data.DataColumn("已申报收入额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column已申报收入额);
                this.column免税收入额 = new global::System.Data.DataColumn("免税收入额", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column免税收入额);
                this.column社保费 = new global::System.Data.DataColumn("社保费", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column社保费);
                this.column住房公积金 = new global::System.Data.DataColumn("住房公积金", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column住房公积金);
                this.column其他 = new global::System.Data.DataColumn("其他", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column其他);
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
                this.column全年工作月份数 = new global::System.Data.DataColumn("全年工作月份数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column全年工作月份数);
                this.column入职日期 = new global::System.Data.DataColumn("入职日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column入职日期);
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.column身份证明类别.DefaultValue = "1";
                this.column所得项目.DefaultValue = "46";
                this.column所得项目子目.DefaultValue = "";
                this.column所得来源地.DefaultValue = "";
                this.column法定费用扣除额.DefaultValue = 1600m;
                this.column税款负担方式.DefaultValue = "";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public 个人所得税表Row New个人所得税表Row() {
                return ((个人所得税表Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new 个人所得税表Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override global::System.Type GetRowType() {
                return typeof(个人所得税表Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.个人所得税表RowChanged != null)) {
                    this.个人所得税表RowChanged(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.个人所得税表RowChanging != null)) {
                    this.个人所得税表RowChanging(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.个人所得税表RowDeleted != null)) {
                    this.个人所得税表RowDeleted(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.个人所得税表RowDeleting != null)) {
                    this.个人所得税表RowDeleting(this, new 个人所得税表RowChangeEvent(((个人所得税表Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Remove个人所得税表Row(个人所得税表Row row) {
                this.Rows.Remove(row);
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class 个人所得税表Row : global::System.Data.DataRow {
            
            private 个人所得税表DataTable table个人所得税表;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal 个人所得税表Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table个人所得税表 = ((个人所得税表DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return ((int)(this[this.table个人所得税表.IdColumn()]));
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.IdColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 身份证明类别 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.IdentityTypeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'身份证明类别\'中的当前值为非空值。不能将非空值存储在具有此设置的列中" +
                                "。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.IdentityTypeColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 身份证明号码 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.IdentityNumberColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'身份证明号码\'中的当前值为非空值。不能将非空值存储在具有此设置的列中" +
                                "。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.IdentityNumberColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 纳税人名称 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.TaxpayerNameColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'纳税人名称\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TaxpayerNameColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 所得项目 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.IncomeItemColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'所得项目\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.IncomeItemColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 所得项目子目 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.IncomeSubItemColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'所得项目子目\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.IncomeSubItemColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime 所属时间起 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.PeriodStartColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'所属时间起\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.PeriodStartColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime 所属时间止 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.PeriodEndColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'所属时间止\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.PeriodEndColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 所得来源地 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.IncomeSourceColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'所得来源地\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.IncomeSourceColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 收入总额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.TotalIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'收入总额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TotalIncomeColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 已申报收入额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.DeclaredIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'已申报收入额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.DeclaredIncomeColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 免税收入额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.TaxExemptIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'免税收入额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TaxExemptIncomeColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 社保费 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.SocialInsuranceColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'社保费\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.SocialInsuranceColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 住房公积金 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.HousingFundColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'住房公积金\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.HousingFundColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 其他 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.OtherIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'其他\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.OtherIncomeColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 允许扣除的费用额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.AllowableDeductionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'允许扣除的费用额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.AllowableDeductionColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 法定费用扣除额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.StatutoryDeductionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'法定费用扣除额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.StatutoryDeductionColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 准予扣除的捐赠额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.DeductibleDonationColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'准予扣除的捐赠额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中" +
                                "。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.DeductibleDonationColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string 税款负担方式 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((string)(this[this.table个人所得税表.TaxBurdenModeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'税款负担方式\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TaxBurdenModeColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 雇主负担比例 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.EmployerRatioColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'雇主负担比例\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.EmployerRatioColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 雇主负担税额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.EmployerTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'雇主负担税额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.EmployerTaxColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 应纳税所得额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.TaxableIncomeColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'应纳税所得额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TaxableIncomeColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 税率 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.TaxRateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'税率\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TaxRateColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 速算扣除数 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.QuickDeductionColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'速算扣除数\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.QuickDeductionColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 应纳税款 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.TaxPayableColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'应纳税款\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.TaxPayableColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 批准减免税额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.ApprovedReliefColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'批准减免税额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.ApprovedReliefColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 可抵缴税额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.CreditableTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'可抵缴税额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.CreditableTaxColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 已申报税额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.DeclaredTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'已申报税额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.DeclaredTaxColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal 应扣补退税额 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((decimal)(this[this.table个人所得税表.SettlementTaxColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'应扣补退税额\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.SettlementTaxColumn()] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int 全年工作月份数 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((int)(this[this.table个人所得税表.WorkMonthsColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'全年工作月份数\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.WorkMonthsColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime 入职日期 {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    try {
                        return ((global::System.DateTime)(this[this.table个人所得税表.HireDateColumn()]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("错误: 分区\'入职日期\'中的当前值为非空值。不能将非空值存储在具有此设置的列中。", e);
                    }
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this[this.table个人所得税表.HireDateColumn()] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is身份证明类别Null() {
                return this.IsNull(this.table个人所得税表.IdentityTypeColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set身份证明类别Null() {
                this[this.table个人所得税表.IdentityTypeColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is身份证明号码Null() {
                return this.IsNull(this.table个人所得税表.IdentityNumberColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set身份证明号码Null() {
                this[this.table个人所得税表.IdentityNumberColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is纳税人名称Null() {
                return this.IsNull(this.table个人所得税表.TaxpayerNameColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set纳税人名称Null() {
                this[this.table个人所得税表.TaxpayerNameColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is所得项目Null() {
                return this.IsNull(this.table个人所得税表.IncomeItemColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set所得项目Null() {
                this[this.table个人所得税表.IncomeItemColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is所得项目子目Null() {
                return this.IsNull(this.table个人所得税表.IncomeSubItemColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set所得项目子目Null() {
                this[this.table个人所得税表.IncomeSubItemColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is所属时间起Null() {
                return this.IsNull(this.table个人所得税表.PeriodStartColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set所属时间起Null() {
                this[this.table个人所得税表.PeriodStartColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is所属时间止Null() {
                return this.IsNull(this.table个人所得税表.PeriodEndColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set所属时间止Null() {
                this[this.table个人所得税表.PeriodEndColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is所得来源地Null() {
                return this.IsNull(this.table个人所得税表.IncomeSourceColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set所得来源地Null() {
                this[this.table个人所得税表.IncomeSourceColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is收入总额Null() {
                return this.IsNull(this.table个人所得税表.TotalIncomeColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set收入总额Null() {
                this[this.table个人所得税表.TotalIncomeColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is已申报收入额Null() {
                return this.IsNull(this.table个人所得税表.DeclaredIncomeColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set已申报收入额Null() {
                this[this.table个人所得税表.DeclaredIncomeColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is免税收入额Null() {
                return this.IsNull(this.table个人所得税表.TaxExemptIncomeColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set免税收入额Null() {
                this[this.table个人所得税表.TaxExemptIncomeColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is社保费Null() {
                return this.IsNull(this.table个人所得税表.SocialInsuranceColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set社保费Null() {
                this[this.table个人所得税表.SocialInsuranceColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is住房公积金Null() {
                return this.IsNull(this.table个人所得税表.HousingFundColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set住房公积金Null() {
                this[this.table个人所得税表.HousingFundColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is其他Null() {
                return this.IsNull(this.table个人所得税表.OtherIncomeColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set其他Null() {
                this[this.table个人所得税表.OtherIncomeColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is允许扣除的费用额Null() {
                return this.IsNull(this.table个人所得税表.AllowableDeductionColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set允许扣除的费用额Null() {
                this[this.table个人所得税表.AllowableDeductionColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is法定费用扣除额Null() {
                return this.IsNull(this.table个人所得税表.StatutoryDeductionColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set法定费用扣除额Null() {
                this[this.table个人所得税表.StatutoryDeductionColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is准予扣除的捐赠额Null() {
                return this.IsNull(this.table个人所得税表.DeductibleDonationColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set准予扣除的捐赠额Null() {
                this[this.table个人所得税表.DeductibleDonationColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is税款负担方式Null() {
                return this.IsNull(this.table个人所得税表.TaxBurdenModeColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set税款负担方式Null() {
                this[this.table个人所得税表.TaxBurdenModeColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is雇主负担比例Null() {
                return this.IsNull(this.table个人所得税表.EmployerRatioColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set雇主负担比例Null() {
                this[this.table个人所得税表.EmployerRatioColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is雇主负担税额Null() {
                return this.IsNull(this.table个人所得税表.EmployerTaxColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set雇主负担税额Null() {
                this[this.table个人所得税表.EmployerTaxColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is应纳税所得额Null() {
                return this.IsNull(this.table个人所得税表.TaxableIncomeColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set应纳税所得额Null() {
                this[this.table个人所得税表.TaxableIncomeColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is税率Null() {
                return this.IsNull(this.table个人所得税表.TaxRateColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set税率Null() {
                this[this.table个人所得税表.TaxRateColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is速算扣除数Null() {
                return this.IsNull(this.table个人所得税表.QuickDeductionColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set速算扣除数Null() {
                this[this.table个人所得税表.QuickDeductionColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is应纳税款Null() {
                return this.IsNull(this.table个人所得税表.TaxPayableColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set应纳税款Null() {
                this[this.table个人所得税表.TaxPayableColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is批准减免税额Null() {
                return this.IsNull(this.table个人所得税表.ApprovedReliefColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set批准减免税额Null() {
                this[this.table个人所得税表.ApprovedReliefColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is可抵缴税额Null() {
                return this.IsNull(this.table个人所得税表.CreditableTaxColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set可抵缴税额Null() {
                this[this.table个人所得税表.CreditableTaxColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is已申报税额Null() {
                return this.IsNull(this.table个人所得税表.DeclaredTaxColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set已申报税额Null() {
                this[this.table个人所得税表.DeclaredTaxColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is应扣补退税额Null() {
                return this.IsNull(this.table个人所得税表.SettlementTaxColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set应扣补退税额Null() {
                this[this.table个人所得税表.SettlementTaxColumn()] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is全年工作月份数Null() {
                return this.IsNull(this.table个人所得税表.WorkMonthsColumn());
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set全年工作月份数Null() {
                this[this.table个人所得税表.WorkMonthsColumn()] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool Is入职日期Null() {
                return this.IsNull(this.table个人所得税表.HireDateColumn());
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Set入职日期Null() {
                this[this.table个人所得税表.HireDateColumn()] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class 个人所得税表RowChangeEvent : global::System.EventArgs {
            
            private 个人所得税表Row eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public 个人所得税表RowChangeEvent(个人所得税表Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public 个人所得税表Row Row {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void 个人所得税表RowChangeEventHandler(object sender, 个人所得税表RowChangeEvent e);
    }
}

#pragma warning restore 1591
