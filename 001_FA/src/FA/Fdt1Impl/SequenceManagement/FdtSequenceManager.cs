using System;
using System.Linq;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;

namespace FA.Fdt1Impl.SequenceManagement
{
    /// <summary>
    /// Creates Sequances objects for serviceProvider requests.
    /// </summary>
    internal class FdtSequenceManager : SequenceManager
    {
        IFdtEnvironment mEnv;
        public FdtSequenceManager(IFdtEnvironment env)
        {
            mEnv = env;
        }
        /// <summary>
        /// creates a sequence by the given type.
        /// </summary>
        /// <param name="requestType">Type of the request.</param> <returns></returns> 
        public override Sequence CreateSequence(Type requestType)
        {
            Sequence mSequence = null;
            //First, we check, whethear the sequence is already created, stoped, and saved in the pool.
            //If so, than retreive the sequence from the pool instead of creating new object
            //Otherwise we create new sequnce object
            if (!base.GetSequenceFromPool(requestType, out mSequence))
            {
                if (requestType == typeof(LoadInstanceFdtSequence))
                {
                    mSequence = new LoadInstanceFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(SetCommunicationLinkFdtSequence))
                {
                    mSequence = new SetCommunicationLinkFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(GetDatafromDtmFdtSequence))
                {
                    mSequence = new GetDatafromDtmFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(UnsetCommunicationLinkFdtSequence))
                {
                    mSequence = new UnsetCommunicationLinkFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(UploadDownloadFdtSequence))
                {
                    mSequence = new UploadDownloadFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(AddInstanceFdtSequence))
                {
                    mSequence = new AddInstanceFdtSequence(mEnv,this);
                }
                else if (requestType == typeof(SetAddressFdtSequence))
                {
                    mSequence = new SetAddressFdtSequence(mEnv,this);
                }
                else if (requestType == typeof(UnloadInstanceFdtSequence))
                {
                    mSequence = new UnloadInstanceFdtSequence(mEnv,this);
                }
                else if (requestType == typeof(RemoveInstanceFdtSequence))
                {
                    mSequence = new RemoveInstanceFdtSequence(mEnv,this);
                }
                else if (requestType == typeof(CatalogDataSequance))
                {
                    mSequence = new CatalogDataSequance(mEnv,this);
                }
                else if (requestType == typeof(ScanFdtSequence))
                {
                    mSequence = new ScanFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(GetFdt1IdentificationSequence))
                {
                    mSequence = new GetFdt1IdentificationSequence(mEnv, this);
                }
                else if (requestType == typeof(ExecuteCommandFdtSequence))
                {
                    mSequence = new ExecuteCommandFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(ReportingFdtSequence))
                {
                    mSequence = new ReportingFdtSequence(mEnv, this);
                }
                else if (requestType == typeof(OfflineComparisonSequence))
                {
                    mSequence = new OfflineComparisonSequence(mEnv, this);
                }
                else
                {
                    //Throw an exception in case there is not defined Sequence for the specified service
                    throw new FAException(string.Format("Service sequence not defined: {0}", requestType.ToString()));
                }
            }

            //must put the new\old sequence inside the servivces list
            base.SaveSequence(mSequence.SequenceId, mSequence);
            return mSequence;
        }
    }
}
