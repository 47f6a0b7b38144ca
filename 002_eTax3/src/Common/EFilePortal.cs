/*
 * Serves report text by flag key from a static Hashtable that the static constructor fills once
 * before first use. The texts are titles, column headings, yes/no words, a date format, a font
 * name, bracket characters, prefixes and footer messages. Keys are grouped by prefix:
 * report_name_, report_title_, report_colname_ and flag_.
 */
using System;
using System.Collections;

namespace eTax3.Common
{
	/// <summary>
	/// 报表公用文字：按标志取报表名、列名、是否、日期格式、字体、前缀及页脚说明。
	/// </summary>
	public class EFilePortal
	{
		private static Hashtable meanings = new Hashtable();

		static EFilePortal()
		{
			meanings["report_name_明细"] = "个人所得税扣缴情况明细报表";
			meanings["report_title_国内个人所得税扣缴情况明细报表"] = "国内个人所得税扣缴情况明细报表";
			meanings["report_title_涉外个人所得税扣缴情况明细报表"] = "涉外个人所得税扣缴情况明细报表";
			meanings["report_colname_纳税人识别号"] = "纳税人识别号";
			meanings["report_colname_所属时期起"] = "所属时期起";
			meanings["report_colname_所属时期止"] = "所属时期止";
			// Several column keys carry a double underscore after report_colname_, and callers
			// must spell them exactly that way.
			meanings["report_colname__国籍_地区"] = "国籍（地区）";
			meanings["report_colname__分类方式"] = "分类方式";
			meanings["report_colname__税率"] = "税率";
			meanings["report_colname__速算扣除数"] = "速算扣除数";
			meanings["report_colname__累计减除费用"] = "累计减除费用";
			meanings["report_colname__累计专项扣除"] = "累计专项扣除";
			meanings["report_colname__累计专项附加扣除"] = "累计专项附加扣除";
			meanings["report_colname__累计预扣预缴税额"] = "累计预扣预缴税额";
			meanings["report_colname__累计已享受的减免税额"] = "累计已享受的减免税额";
			meanings["report_colname__应补退税额"] = "应补退税额";
			meanings["report_colname_所属期"] = "所属期：";
			meanings["report_colname_纳税人名称"] = "纳税人名称：";
			meanings["flag_YesNo_是"] = "是";
			meanings["flag_YesNo_否"] = "否";
			// This value is a .NET custom date format, meant for DateTime.ToString.
			meanings["flag_DateFormat"] = "yyyy-MM-dd";
			meanings["flag_ForMonth"] = "-01";
			meanings["flag_SymbolWave"] = " ~ ";
			meanings["flag_XSL_XINSONG_DEFAULT"] = "新宋体";
			meanings["flag_CellInterval1"] = "（";
			meanings["flag_CellInterval2"] = "）";
			meanings["flag_Prefix_打印者"] = "打印者：";
			meanings["flag_Prefix_打印时间"] = "打印时间：";
			meanings["flag_Prefix_填表人"] = "填表人：";
			meanings["flag_Message_此表一式两份"] = "此表一式两份 当地税务机关、纳税人各一份";
			meanings["flag_Message_综合所得个人所得税全员全额扣缴申报表（明细）"] = "综合所得个人所得税全员全额扣缴申报表（明细）";
		}

		/// <summary>
		/// 按标志取文字，没有此标志时返回null。
		/// </summary>
		public static string findCommonMeaningByFlag(string flag)
		{
			// The key must match exactly. The string cast passes through the Hashtable's null for
			// a missing key unchanged.
			return (string)meanings[flag];
		}
	}
}
