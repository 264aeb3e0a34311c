/*
 * Serializable member record where ID and UTime are nullable and the other fields, from UserName,
 * UserPwd, Email and Validate to the contact and address fields, are plain strings with no checks
 * of their own.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 会员
    /// </summary>
    [Serializable]
    public class User
    {
        public int? ID { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string Email { get; set; }
        public DateTime? UTime { get; set; }
        public string Validate { get; set; }
        public string QQ { get; set; }
        public string MobilePhone { get; set; }
        public string Phone { get; set; }
        public string MSN { get; set; }
        public string TrueName { get; set; }
        public string Sex { get; set; }
        public string Address { get; set; }
        public string Zip { get; set; }
    }
}
