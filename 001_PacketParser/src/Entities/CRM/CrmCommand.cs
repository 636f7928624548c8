namespace PacketParser.Entities.CRM
{
    /// <summary>
    /// Names used by the caller-id processing.
    /// </summary>
    public static class CrmCommand
    {
        /// <summary>
        /// The stage that a progress report of the caller-id processing comes from.
        /// </summary>
        public enum ReportProgressState
        {
            Initializer = 0
        }
    }
}
