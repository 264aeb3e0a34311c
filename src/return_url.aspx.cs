/*
 * Shows the result when the buyer returns from the payment gateway. All query-string values are
 * copied into a sorted dictionary and passed to AlipayClass.AlipayNotify along with the settings
 * from AlipayConfig. The notify object's ResponseTxt and Mysign decide success. On success, the
 * gateway trade number and the site's order number are shown in labels.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace Bag.Web
{
    public class return_url : System.Web.UI.Page
    {
        protected Label lbMsg;
        protected Label lborderNum;
        protected Label lbTxt;

        protected void Page_Load(object sender, EventArgs e)
        {
            string strResult = "";

            // A SortedDictionary keeps the keys in sorted order, which is the order the notify
            // class receives them in.
            SortedDictionary<string, string> sPara = GetRequestGet();

            AlipayClass.AlipayConfig aliconfig = new AlipayClass.AlipayConfig();
            string partner = aliconfig.Partner;
            string key = aliconfig.Key;
            string input_charset = aliconfig.Input_charset;
            string sign_type = aliconfig.Sign_type;
            string transport = aliconfig.Transport;
            // With an empty query string, such as a direct visit, verification is skipped and only
            // the no-parameters result is recorded.
            if (sPara.Count > 0)//判断是否有带返回参数
            {
              
                AlipayClass.AlipayNotify aliNotify = new AlipayClass.AlipayNotify(sPara, 
                    Request.QueryString["notify_id"],partner,key,input_charset,sign_type,transport);
                String verifyResultTxt = aliNotify.ResponseTxt;
                string mysign = Request.QueryString["sign"];
                string mysign2=aliNotify.Mysign;
                // Both checks must pass: the verification text must be exactly "true", and the
                // sign in the query string must equal the one the notify object computed.
                if (verifyResultTxt == "true" && mysign == mysign2 )
                {//验证成功
                    //获取支付宝的通知返回参数，可参考技术文档中页面跳转同步通知参数列表
                        string v_trade_no = Request.QueryString["trade_no"];   //支付宝交易号
                        string v_out_trade_no = Request.QueryString["out_trade_no"];    //获取订单号
                        string v_price = Request.QueryString["price"];//价格
                        string v_subject = Request.QueryString["subject"];//商品标题
                        string v_body = Request.QueryString["body"];//商品描述
                        string v_buyer_email = Request.QueryString["buyer_email"];//买家支付宝账号
                        string v_receive_name = Request.QueryString["receive_name"]; //收货人姓名
                        string v_receive_address = Request.QueryString["receive_address"]; //收货人地址
                        string v_receive_zip = Request.QueryString["receive_zip"]; //收货人邮编
                        string v_receive_phone = Request.QueryString["receive_phone"]; //收货人电话
                        string v_receive_mobile = Request.QueryString["receive_mobile"];//收货人手机	                            
                        string v_trade_status = Request.QueryString["trade_status"];//交易状态

                        // lbTxt receives the gateway's trade number and lborderNum receives this
                        // site's own order number.
                        this.lbTxt.Text = v_trade_no;
                        this.lborderNum.Text = v_out_trade_no;
                        //把本网站的订单号显示出来
                       strResult = "成功";
                       this.lbMsg.Text = "成功";
                        //卖家看到交易成功的业务逻辑
                        if (Request.QueryString["trade_status"] == "WAIT_SELLER_SEND_GOODS")
                        {
                        }//买家看到交易成功的业务逻辑
                        else if (Request.QueryString["trade_status"] == "TRADE_FINISHED")
                        {
                        }
                        else
                        {
                            // Any status other than the two named ones is echoed into the page,
                            // HTML-encoded so the query text is written as plain text.
                            Response.Write("trade_status=" + HttpUtility.HtmlEncode(Request.QueryString["trade_status"]));
                        }
                }
                else
                {
                    strResult = "验证失败";
                }
            }
            else
            {
                strResult = "无返回参数";
            }
        }

        /// <summary>
        /// 获取支付宝GET过来反馈信息
        /// </summary>
        /// <returns></returns>
        public SortedDictionary<string, string> GetRequestGet()
        {
            int i = 0;
            SortedDictionary<string, string> sArray = new SortedDictionary<string, string>();
            NameValueCollection coll;
            coll = Request.QueryString;

            String[] requestItem = coll.AllKeys;

            // A key that repeats in the query string appears once in AllKeys, and its values come
            // back comma-joined. A parameter with no name gives a null key, which
            // SortedDictionary.Add rejects by throwing.
            for (i = 0; i < requestItem.Length; i++)
            {
                sArray.Add(requestItem[i], Request.QueryString[requestItem[i]]);
            }

            return sArray;
        }
    }
}
