namespace SEO.UserControls
{
    /// <summary>The panels Main can show (OnlyShowPannel).</summary>
    public enum ClientPannelName { Index, Keywords, CaseQuery, KeywordsDig, KeywordsSort, SiteContrast, Whois, About }
}
