/*
 * Holds a message row. AddFeedBack fills FTime with the current time when it is left null.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 留言
    /// </summary>
    [Serializable]
    public class FeedBack
    {
        public int? ID { get; set; }
        public int? UID { get; set; }
        public string FTitle { get; set; }
        public string FContent { get; set; }
        public DateTime? FTime { get; set; }
    }
}
