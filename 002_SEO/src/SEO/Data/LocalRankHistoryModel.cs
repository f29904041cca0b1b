namespace SEO.Data
{
    using System;

    /// <summary>
    /// 排名历史记录
    /// </summary>
    public class LocalRankHistoryModel
    {
        /// <summary>
        /// 主键自增
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 对应keywordId
        /// </summary>
        public string KeyId { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string KeyType { get; set; }
        /// <summary>
        /// 排名
        /// </summary>
        public int KeyRank { get; set; }
        /// <summary>
        /// 排名日期
        /// </summary>
        public DateTime KeyDate { get; set; }
    }
}
