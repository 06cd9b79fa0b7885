/*
 * Declares the notifications a BL receiver gets about changes in a DTM, each identified by a
 * system tag Guid. Most notifications carry the changed items as an FdtList of IdReference or
 * carry a new state value. The address info, network data and process data notifications name a
 * child DTM and a protocol id. Transactions are reported as three separate notifications: started,
 * committed with the changed data subsets, and closed.
 */
using System;
using System.IO;

using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Channels;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;
using Fdt.Frame.Storage;

namespace FA.FdtImpl.Environment.BLManagement
{
    public interface IBLEvents
    {
        void OnActiveTypeChanged(Guid dtmSystemTag, TypeInfo activeType);

        /// <summary>
        /// Keyed by the child DTM's system tag plus a protocol id, unlike the notifications that
        /// take a single tag.
        /// </summary>
        void OnAddressInfoChanged(
                                    Guid childDtmSystemTag,
                                    Guid protocolId,
                                    FdtList<IdReference> changedDeviceAddresses
                                 );

        void OnChannelsChanged(Guid dtmSystemTag, CommunicationChannelInfo communicationChannelInfo);

        void OnCommunicationInProgressChanged(Guid dtmSystemTag,
                                              bool isCommunicating
                                             );

        void OnDeviceDataInfoChanged(Guid dtmSystemTag,
                                     FdtList<IdReference> changedAccessibleData
                                    );

        void OnDeviceTypeCheckFinished(Guid dtmSystemTag, DeviceTypeCheckResult checkResult);

        void OnFunctionsChanged(Guid dtmSystemTag, FunctionInfo functions);

        void OnInstanceDataInfoChanged(Guid dtmSystemTag,
                                       FdtList<IdReference> changedAccessibleData
                                      );

        /// <summary>
        /// Takes a child tag, while OnInstanceDataInfoChanged takes the DTM's own tag, although
        /// both carry the same IdReference list type.
        /// </summary>
        void OnInstanceDataValueChanged(Guid childDtmSystemTag,
                                        FdtList<IdReference> changedAccessibleData
                                       );

        void OnModifiedInDeviceChanged(Guid dtmSystemTag,
                                       bool modifiedOnline
                                      );

        void OnModifiedInDtmChanged(Guid dtmSystemTag,
                                    bool modifiedInDtm
                                   );

        void OnNetworkDataInfoChanged(
                                        Guid childDtmSystemTag,
                                        Guid protocolId,
                                        FdtList<IdReference> changedNetworkDataItems
                                     );

        void OnPresentationOnlineStateChanged(Guid dtmSystemTag, OnlineState onlineState);

        void OnProcessDataChanged(
                                        Guid childDtmSystemTag,
                                        Guid protocolId, 
                                        FdtList<IdReference> changedIOSignalInfos
                                 );

        /// <summary>
        /// Besides the DTM tag, this notification names a masterId string for the process image
        /// whose items changed.
        /// </summary>
        void OnProcessImageChanged(Guid dtmSystemTag,
								   string masterId, 
                                   FdtList<IdReference> changedProcessImageItems
                                  );

        void OnTransactionClosed(Guid dtmSystemTag);

        /// <summary>
        /// Unlike the started and closed notifications, this one lists the DataSubsetInfo entries
        /// that changed.
        /// </summary>
        void OnTransactionCommitted(Guid dtmSystemTag, FdtList<DataSubsetInfo> changedDataSubsets);

        void OnTransactionStarted(Guid dtmSystemTag);

		/// <summary>
		/// Passes the event message as a MemoryStream, so the signature carries no type information
		/// about its content.
		/// </summary>
		void OnDtmSpecificEventOccured(Guid dtmSystemTag, MemoryStream eventMessageStream);

        void OnDeviceStatusChanged(Guid dtmSystemTag, DeviceStatus newDeviceStatus);

        void OnInstanceDataStateChanged(Guid dtmSystemTag, InstanceDataState instanceDataState);
    }
}
