/*
 * Holds an EmcLove row edited through AddEmcLove. EmcLoveManager.SetLover sets Lover on every row
 * at once.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// EmcLove 信息（管理后台 EmcLoveMa）
    /// </summary>
    [Serializable]
    public class EmcLove
    {
        public int? ID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public int? Lover { get; set; }
    }
}
