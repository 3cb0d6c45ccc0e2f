namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    /// <summary>
    /// Transaktionsstatus.
    /// </summary>
    public enum TransactionStatus
    {
        /// <summary>
        /// Erfolgreich.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Fehlgeschlagen.
        /// </summary>
        Failed = 1
    }
}
