/*
 * Handles a payment gateway's return request. It copies the order fields from the request into
 * protected fields. It then recomputes an MD5 over the order id, status, amount, currency and the
 * configured ReceiveKey, compares it with v_md5str and sets status_msg from the result.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace Bag.Web.User
{
    public class Receive : System.Web.UI.Page
    {
        protected string v_oid;
        protected string v_pstatus;
        protected string v_pstring;
        protected string v_pmode;
        protected string v_amount;
        protected string v_moneytype;
        protected string remark1;
        protected string remark2;
        protected string v_md5str;
        protected string status_msg;
        protected string str;
        protected HtmlForm form1;
        protected void Page_Load(object sender, EventArgs e)
        {
            String key = System.Configuration.ConfigurationManager.AppSettings["ReceiveKey"];
        
            v_oid = Request["v_oid"];
            v_pstatus = Request["v_pstatus"];
            v_pstring = Request["v_pstring"];
            v_pmode = Request["v_pmode"];
            v_md5str = Request["v_md5str"];
            v_amount = Request["v_amount"];
            v_moneytype = Request["v_moneytype"];
            remark1 = Request["remark1"];
            remark2 = Request["remark2"];
            // The order matters: v_oid, v_pstatus, v_amount, v_moneytype and then the key, joined
            // with no separators; any other order produces a different hash.
            String md5Createstr = v_oid + v_pstatus + v_amount + v_moneytype + key;


             // The hex digest is upper case, and Equals is case-sensitive, so v_md5str must arrive
             // in upper case to match.
             md5Createstr = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(md5Createstr, "md5").ToUpper();

            if (md5Createstr.Equals(v_md5str))
            {
               
                // Only status "20" sets the success text; a matching hash with any other status
                // leaves status_msg null.
                if (v_pstatus.Equals("20"))
                {
                    v_pstring = "支付成功";
                    status_msg = "<h2>支付成功</h2>";
                }

            }
            else
            {
                status_msg = "校验失败，数据可疑";
            }

        }
    }
}
