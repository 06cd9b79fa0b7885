/*
 * Declares DTM lifecycle and lookup calls keyed by a system tag Guid. InstantiateDtm and
 * ReleaseDtm start and end a DTM, and SetCommunicationLink and UnsetCommunicationLink attach and
 * detach its connection. ReleaseDtm reports through out parameters whether a dataset is to be
 * released and which dataset id that is.
 */
using System;
using System.Collections.Generic;

using Fdt.Dtm;

namespace FA.FdtImpl.Environment.BLManagement
{
    public interface IBLManagement
    {
        void InstantiateDtm(Guid dtmSystemTag, DtmInitInfo dtmInitInfo);
        void ReleaseDtm(Guid dtmSystemTag,
			            DtmReleaseInfo dtmReleaseInfo,
			            out bool isReleaseDataset, 
			            out Guid datasetId);
        void SetCommunicationLink(Guid dtmSystemTag,
            ConnectionInfo connectInfo);
        void UnsetCommunicationLink(Guid dtmSystemTag,
			                        DisconnectionInfo disconnectInfo);

        object GetDtm(Guid dtmSystemTag);
        List<Type> GetKnownTypes(Guid dtmSystemTag);
        FADtmMessageTypes GetDtmMessageTypes(Guid dtmSystemTag);
        
		TypeInfo GetTypeInfo(Guid dtmSystemTag);
		
		IChannelProvider GetChannelProvider(Guid dtmSystemTag);

        string GetAssemblyName(Guid dtmSystemTag);
		
		Guid GetDatasetId(Guid dtmSystemTag);
		
        BLLifeCycleState GetBLContextLifeCycleState(Guid dtmSystemTag);
        Fdt.Dtm.SupportedTransfer GetSupportedTransfer(Guid dtmSystemTag);
	}
}
