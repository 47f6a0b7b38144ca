/*
 * Holds one report's descriptive values as a read-only record. The constructor takes all ten
 * strings in a fixed positional order, and each value is exposed only through a getter with no
 * setter, so it cannot change after construction.
 */
using System;

namespace eTax3.Facade
{
    public class ReportProperties
    {
        private string reportCode;

        /// <summary>
        /// Arguments are stored without checks, so null or empty strings pass straight through to
        /// the properties. All ten parameters are strings, so swapping two arguments still compiles
        /// and goes unnoticed.
        /// </summary>
        public ReportProperties(string reportCode, string version, string qh, string startDate, string endDate, string declareState, string path, string hash, string taxType, string memo)
        {
            this.reportCode = reportCode;
            this.version = version;
            this.qh = qh;
            this.startDate = startDate;
            this.endDate = endDate;
            this.declareState = declareState;
            this.path = path;
            this.hash = hash;
            this.taxType = taxType;
            this.memo = memo;
        }

        public string ReportCode
        {
            get { return reportCode; }
        }

        private string version;
        public string Version
        {
            get { return version; }
        }

        private string qh;
        public string QH
        {
            get { return qh; }
        }

        private string startDate;
        public string StartDate
        {
            get { return startDate; }
        }

        private string endDate;
        public string EndDate
        {
            get { return endDate; }
        }

        private string declareState;
        public string DeclareState
        {
            get { return declareState; }
        }

        private string path;
        /// <summary>
        /// Returns the path field under the name DataPath.
        /// </summary>
        public string DataPath
        {
            get { return path; }
        }

        private string hash;
        public string HASH
        {
            get { return hash; }
        }

        private string taxType;
        public string TaxType
        {
            get { return taxType; }
        }

        private string memo;
        public string Memo
        {
            get { return memo; }
        }
    }
}
