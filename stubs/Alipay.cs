// 代替支付宝接口类 AlipayClass（支付宝即时到账的签名与通知校验）。这是计费服务的替身，不连支付宝：
// Mysign 照常按参数算出 MD5 签名，ResponseTxt（网关对“此通知是否真实”的回答）总是 "false"，
// 即一律按未付款处理。
// Stands in for the Alipay gateway classes: a billing service stand-in that always answers unpaid.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AlipayClass
{
    public class AlipayConfig
    {
        public AlipayConfig()
        {
            Partner = ConfigurationManager.AppSettings["Partner"];
            Key = ConfigurationManager.AppSettings["Key"];
            Input_charset = ConfigurationManager.AppSettings["Input_charset"];
            Sign_type = ConfigurationManager.AppSettings["Sign_type"];
            Transport = ConfigurationManager.AppSettings["Transport"];
        }

        public string Partner { get; set; }
        public string Key { get; set; }
        public string Input_charset { get; set; }
        public string Sign_type { get; set; }
        public string Transport { get; set; }
    }

    public class AlipayNotify
    {
        /// <summary>
        /// notify_id, partner, sign_type and transport go unused in this stub, so no notification
        /// is ever checked with the gateway.
        /// </summary>
        public AlipayNotify(SortedDictionary<string, string> para, string notify_id, string partner, string key, string input_charset, string sign_type, string transport)
        {
            // 替身不向网关核实通知：一律回答 "false"（未付款）
            ResponseTxt = "false";

            IEnumerable<string> pairs = para
                .Where(p => p.Key != "sign" && p.Key != "sign_type" && !string.IsNullOrEmpty(p.Value))
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value);
            string text = string.Join("&", pairs) + key;

            Encoding encoding = Encoding.GetEncoding(string.IsNullOrEmpty(input_charset) ? "utf-8" : input_charset);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(encoding.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                Mysign = sb.ToString();
            }
        }

        public string ResponseTxt { get; private set; }
        public string Mysign { get; private set; }
    }
}
