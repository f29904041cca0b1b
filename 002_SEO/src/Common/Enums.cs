namespace Common
{
    /// <summary>Kind of a keyword (ordinary or an independent one).</summary>
    public enum KeywordType { 普通关键词, 独立关键词 }

    /// <summary>Status of a managed keyword; the order panel's filter.</summary>
    public enum KeywordsType { 全部状态, 正在优化, 停止优化, 已经删除, 案例查询 }

    public enum KeywordsDigType { Keyword, FromSite, FromWeb, Batch, BatchCache, BatchCacheImport, Independent }

    public enum GetKeywordsType { GetKeywords }

    public enum UpdateKeywordsAction { 优化, 停止, 删除, 续期 }

    public enum PayUnitType { 积分, 余额 }

    public enum KeyDelegateStatus { 正在优化, 停止优化, 已经删除 }

    public enum UserLevel { 免费用户, 企业用户 }

    /// <summary>Roles; (int)Role &lt; 3 hides the admin button.</summary>
    public enum UserRole { 网站主, 代理商, 业务员, 客服, 管理员, 超级管理员 }

    /// <summary>The web API's actions, sent by name.</summary>
    public enum IOAction
    {
        send_login, send_reg, send_adduser, Send_UpdateUserInfo,
        send_site, send_delurl, send_bindurl, send_urlrate, get_UrlList,
        send_includeurl, get_includeurl, send_includecheck, send_linkrevisit, get_linkrevisit,
        send_keywords, send_keywords_rank_update, get_keywords, send_updatekeywords,
        send_delegateseo, get_delegateseo, send_updatedelegatekey, get_keydelegaterecord,
        send_renewalkeydelegate, send_addenddaykeydelegate,
        send_norankkeyword, get_norankkeyword, send_AgentRecharge, get_messageList
    }

    public enum Engine { baidu, google, soso, sogou, bing }

    public enum IncludeType { 快速收录, 超级收录, 快照更新 }

    public enum BugProduct { 客户端, 类库 }

    /// <summary>Engine display names: they equal the engine texts of StaticConfig.</summary>
    public enum EngineName { 百度, 谷歌, 奇虎360, 搜狗, 必应 }

    public enum SiteType { 普通网站, 独立网站 }

    public enum ProductType { 原创蜘蛛池 }

    public enum AutoUpdateType { startup }

    public enum ClientType { Client }
}
