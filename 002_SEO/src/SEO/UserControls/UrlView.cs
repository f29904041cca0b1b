namespace SEO.UserControls
{
    /// <summary>How much UcSitesList shows of each site: All its address and type, Part the address alone.</summary>
    public enum UrlView { All, Part }
}
