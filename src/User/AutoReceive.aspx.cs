/*
 * Receives a payment gateway's background notification and checks its MD5 signature. The check
 * string joins v_oid, v_pstatus, v_amount and v_moneytype with the AutoReceiveKey app setting. It
 * is hashed to MD5 hex, upper-cased and compared with v_md5str; status_msg becomes "ok" on a match
 * and "error" otherwise.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bag.BLL;
using Bag.Modle;

namespace Bag.Web.User
{
    public partial class AutoReceive : System.Web.UI.Page
    {
        protected string v_oid;        //订单ID
        protected string v_pstatus;     //支付状态 20
        protected string v_pstring;   //支付结果信息
        protected string v_pmode;    //支付方式
        protected string v_md5str;   //MD5校验码
        protected string v_amount;   //订单实际支付金额
        protected string v_moneytype; //币种
        protected string remark1; //备注1
        protected string remark2; //备注2
        protected string status_msg;


        protected void Page_Load(object sender, EventArgs e)
        {
            string key = System.Configuration.ConfigurationManager.AppSettings["AutoReceiveKey"];

            //获取后台通知的数据，其他字段也可用类似方法获取
            v_oid = Request["v_oid"];
            v_pstatus = Request["v_pstatus"];
            v_pstring = Request["v_pstring"];
            v_pmode = Request["v_pmode"];
            v_md5str = Request["v_md5str"];
            v_amount = Request["v_amount"];
            v_moneytype = Request["v_moneytype"];
            remark1 = Request["remark1"];
            remark2 = Request["remark2"];


            String md5Createstr;

            //组织加密参数
            md5Createstr = v_oid + v_pstatus + v_amount + v_moneytype + key;		//md5验证串，用于与v_md5str比对

            //加密
            md5Createstr = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(md5Createstr, "md5").ToUpper();

            // The comparison is case-sensitive, so v_md5str must arrive as upper-case hex to
            // match.
            if (md5Createstr == v_md5str)
            {
                status_msg = "ok";

                // Only status "20" enters this branch; other verified statuses leave status_msg as
                // "ok".
                if (v_pstatus.Equals("20"))
                {
                }
            }
            else
            {
                status_msg = "error";
            }

        }
    }
}
