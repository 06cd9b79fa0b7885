using System;
using FA;

namespace Welbetor.Fa.Config.Utility
{
    /// <summary>
    /// The protocols the frame knows: their names by protocol id, from the settings key "Protocol_&lt;protocol id&gt;".
    /// </summary>
    public class ProtocolConfigUtility
    {
        #region Private Data Members ...
        private readonly CommonConfigUtility mCommonConfigUtility;
        #endregion

        #region Constructors & Destructor ...
        public ProtocolConfigUtility(CommonConfigUtility commonConfigUtility)
        {
            mCommonConfigUtility = commonConfigUtility;
        }
        #endregion

        #region Public Methods ...
        /// <summary>
        /// Gets the protocol of the id, or null when the settings do not name it.
        /// </summary>
        public ProtocolInfo GetProtocolInformation(Guid protocolId)
        {
            string protocolName = mCommonConfigUtility.GetValueFromKey("Protocol_" + protocolId.ToString().ToUpper(), "");
            return string.IsNullOrEmpty(protocolName) ? null : new ProtocolInfo { ProtocolId = protocolId.ToString(), ProtocolName = protocolName };
        }
        #endregion
    }
}
