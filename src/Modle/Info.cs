/*
 * Holds an article row. InfoManager.Update writes only Title and Content, and GetInfoByTypeId
 * filters on TypeID.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 文章
    /// </summary>
    [Serializable]
    public class Info
    {
        public int? ID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public int? TypeID { get; set; }
    }
}
