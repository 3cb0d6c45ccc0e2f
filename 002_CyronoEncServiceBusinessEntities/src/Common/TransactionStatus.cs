namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    /// <summary>
    /// Transaction status.
    /// </summary>
    public enum TransactionStatus
    {
        /// <summary>
        /// Succeeded.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Failed.
        /// </summary>
        Failed = 1
    }
}
