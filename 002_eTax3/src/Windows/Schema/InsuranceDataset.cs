/*
 * Builds an untyped DataSet whose constructor creates one empty table, 险种申报表, with string, bool,
 * decimal and DateTime columns, and adds it as Tables[0].
 */
using System;
using System.Data;

namespace eTax3.Windows.Schema {
    
    /// <summary>
    /// 单位五险申报数据：Tables[0]是险种申报表，列的次序就是Insurance导出与打印所用的列号。
    /// </summary>
    [Serializable()]
    public class InsuranceDataset : DataSet {
        
        public InsuranceDataset() {
            this.DataSetName = "InsuranceDataset";
            // The locale is set before the table is added, so the table inherits zh-CN for string
            // comparison and sorting rather than taking the machine's culture.
            this.Locale = new System.Globalization.CultureInfo("zh-CN");
            DataTable table = new DataTable("险种申报表");
            // Columns are addressed by position elsewhere, so inserting, removing or moving one
            // shifts the index of every column after it. For example, a new column placed before
            // 原因 moves 原因 from 19 to 20.
            table.Columns.Add("单位编号", typeof(string));
            table.Columns.Add("单位名称", typeof(string));
            table.Columns.Add("传输完成标志", typeof(bool));
            table.Columns.Add("职工个人身份证号码", typeof(string));
            table.Columns.Add("职工姓名", typeof(string));
            table.Columns.Add("险种类别", typeof(string));
            table.Columns.Add("职工类别", typeof(string));
            table.Columns.Add("单位险基数", typeof(decimal));
            table.Columns.Add("单位险金额", typeof(decimal));
            table.Columns.Add("按本月9%计算失业申报数", typeof(decimal));
            table.Columns.Add("按本月0.5%计算失业申报数", typeof(decimal));
            table.Columns.Add("合计", typeof(decimal));
            table.Columns.Add("地方扩展补缴及划转金额", typeof(decimal));
            table.Columns.Add("补缴及转移金额", typeof(decimal));
            table.Columns.Add("个人身份证号码", typeof(string));
            table.Columns.Add("个人姓名", typeof(string));
            table.Columns.Add("个人基数", typeof(decimal));
            table.Columns.Add("个人金额", typeof(decimal));
            table.Columns.Add("个人险种类别", typeof(string));
            table.Columns.Add("原因", typeof(string));
            table.Columns.Add("发生日期", typeof(DateTime));
            table.Columns.Add("城镇居民职工标志", typeof(string));
            table.Columns.Add("生育保险费", typeof(decimal));
            table.Columns.Add("迁入迁出日期", typeof(DateTime));
            // The table joins the DataSet only after all of its columns exist.
            this.Tables.Add(table);
        }
    }
}
