namespace Galdevia.Sbcc.CSTA
{
    /// <summary>
    /// Interface for identifier differences.
    /// </summary>
    public interface IIdentifierDifferences
    {
        /// <summary>
        /// Gets or sets a value indicating whether "Initiator Changed".
        /// </summary>
        bool InitiatorChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [initiator state changed].
        /// </summary>
        /// <value><c>true</c> if [initiator state changed]; otherwise, <c>false</c>.</value>
        bool InitiatorStateChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [receive changed].
        /// </summary>
        /// <value><c>true</c> if [receive changed]; otherwise, <c>false</c>.</value>
        bool ReceiverChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [receiver state changed].
        /// </summary>
        /// <value><c>true</c> if [receiver state changed]; otherwise, <c>false</c>.</value>
        bool ReceiverStateChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [account code changed].
        /// </summary>
        /// <value><c>true</c> if [account code changed]; otherwise, <c>false</c>.</value>
        bool AccountCodeChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [target changed].
        /// </summary>
        /// <value><c>true</c> if [target changed]; otherwise, <c>false</c>.</value>
        bool TargetChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [huntgroup target changed].
        /// </summary>
        /// <value><c>true</c> if [huntgroup target changed]; otherwise, <c>false</c>.</value>
        bool HuntgroupTargetChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [overflow changed].
        /// </summary>
        /// <value><c>true</c> if [overflow changed]; otherwise, <c>false</c>.</value>
        bool OverflowChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [transfer changed].
        /// </summary>
        /// <value><c>true</c> if [transfer changed]; otherwise, <c>false</c>.</value>
        bool TransferChanged { get; set; }
    }
}
