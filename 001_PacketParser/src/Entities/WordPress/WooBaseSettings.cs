/*
 * Holds the settings for reaching a WordPress site: control-panel and admin login pairs, the Ck
 * and Cs API values, and the host and admin addresses. Every property starts as an empty string
 * rather than null.
 */
namespace PacketParser.Entities.WordPress
{
    public class WooBaseSettings
    {
        #region CpanelInformation
        public string CPanelUserName { get; set; } = "";
        public string CPanelPassword { get; set; } = "";

        public string AdminUserName { get; set; } = "";
        public string AdminPassword { get; set; } = "";
        #endregion

        #region APIAuthentication
        public string Ck { get; set; } = "";
        public string Cs { get; set; } = "";
        #endregion

        #region WooWordPressInfo
        public string HostUrl { get; set; } = "";
        public string WPAdminAddress { get; set; } = "";
        #endregion
    }
}
