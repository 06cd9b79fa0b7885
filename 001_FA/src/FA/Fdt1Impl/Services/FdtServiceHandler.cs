using System;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using FA.Fdt1Impl.Environment;
using Jigfdt.Fdt100;

namespace FA.Fdt1Impl.Services
{
    abstract class FdtServiceHandler
    {
        private IFdtEnvironment mEnv;
        private ISequenceManagement mSequenceManager;

        public FdtServiceHandler()
            : base()
        {
        }

        public FdtServiceHandler(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base()
        {
            this.mEnv = env;
            this.mSequenceManager = sequenceManager;
        }

        protected IFdtEnvironment Environment
        {
            get { return this.mEnv; }
        }

        protected ISequenceManagement SequenceManager
        {
            get { return this.mSequenceManager; }
        }

        /// <summary>
        /// Get the system tag corresponding to the given BLKey.
        /// NOTE: that there seems to be a bug in Fdt2 where the System Tag isn't 
        /// returned during the CreateDevice (Creation Sequence).  This means we need to
        /// keep track of the SystemTag->BL Key mapping someplace when we do our creation.
        /// This function will retrieve the SystemTag from the tables that we are managing
        /// explicitly.
        /// </summary>
        protected Guid GetDtmSystemTag(String strBLKey)
        {
            Guid systemTag = (this.Environment as Fdt1ServiceProvider).DtmSystemTagMap.GetDtmSystemTagFromBLKey(strBLKey);

            return systemTag;
        }
          
        /// <summary>
        /// Get the DTM from the map of DTM Identities (also known as SystemTags) to Dtm's.
        /// </summary>
        protected IDtm GetDtm(String strBLKey)
        {
            Guid systemTag = GetDtmSystemTag(strBLKey);
            IDtm dtm = Environment.BLManager.GetDtm(systemTag) as IDtm;

            return dtm;
        }

        /// <summary>
        /// Runs a sequence to its end: returns its result or throws the exception of its work.
        /// </summary>
        protected object RunSequence(Sequence sequence)
        {
            SequenceManager.BeginSequence(sequence.SequenceId, null, null);
            return SequenceManager.EndSequenceWithResult(sequence.SequenceId);
        }

        protected IDtm2 GetDtm2(String strBLKey)
        {
            Guid systemTag = GetDtmSystemTag(strBLKey);
            IDtm2 dtm = Environment.BLManager.GetDtm(systemTag) as IDtm2;

            return dtm;
        }
    }
}
