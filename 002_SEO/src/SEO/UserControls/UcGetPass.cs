using System;

namespace SEO.UserControls
{
    /// <summary>Recovers a password: phone code, then a new password.</summary>
    public class UcGetPass : BaseClientControl
    {
        private readonly Guid siteId;

        public UcGetPass(Guid siteId)
        {
            this.siteId = siteId;
        }
    }
}
