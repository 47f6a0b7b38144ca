/*
 * Holds one taxpayer's number, name, login password, address, phone and legal representative. The
 * constructor sets these once, and read-only properties expose them.
 */
#define DEBUG

namespace eTax3.Facade
{
    public class EnterpriseUserInfo
    {
        string taxpayerNo;
        string taxpayerName;
        string password;
        string address;
        string phone;
        string legalRepresentative;
        /// <summary>
        /// Arguments are stored in the order given: nsrbm, nsrmc, mm, dz, lxdh and fr fill
        /// taxpayerNo, taxpayerName, password, address, phone and legalRepresentative. Nothing is
        /// checked, so a null is kept as given.
        /// </summary>
        public EnterpriseUserInfo(string nsrbm, string nsrmc, string mm, string dz, string lxdh,string fr)
        {
            
            taxpayerNo = nsrbm; taxpayerName = nsrmc; password = mm; address = dz; phone = lxdh; legalRepresentative = fr;

        }

        ///纳税人编码
        public string TaxpayerNo
        {
            get { return taxpayerNo; }
        }

        //纳税人名称
        public string TaxpayerName
        {
            get { return taxpayerName; }
        }

        //登录密码
        public string PASSWORD
        {
            get { return password; }
        }

        //联系地址
        public string Address
        {
            get { return address; }
        }

        //联系电话
        public string Phone
        {
            get { return phone; }
        }

        //法人
        public string LegalRepresentative
        {
            get { return legalRepresentative; }
        }



    }
}
