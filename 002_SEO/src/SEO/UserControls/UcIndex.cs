namespace SEO.UserControls
{
    /// <summary>The home panel: the account's score and money.</summary>
    public class UcIndex : BaseClientControl
    {
        public void SetScore()
        {
        }
    }
}
