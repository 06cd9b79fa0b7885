namespace FA.Fdt1Impl.SequenceManagement
{
    #region Delegates

    /// <summary>
    /// Signs a delegate handler for persistent communication commands.
    /// </summary>
    /// <param name="invokeId">Instance id.</param>
    /// <param name="response">Response string.</param>
    public delegate void ResponseEvent(string invokeId, string response);

    public delegate void AbortEvent(string communicationReference); 
    #endregion

    /// <summary>
    /// Describes communication function types.
    /// </summary>
    public enum UploadDownloadType
    {
        /// <summary>
        ///  Upload
        /// </summary>
        Upload = 0,

        /// <summary>
        /// Download
        /// </summary>
        Download = 1
    }
}
