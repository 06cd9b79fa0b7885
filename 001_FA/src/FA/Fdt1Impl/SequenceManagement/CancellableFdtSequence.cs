using System;
using FA.FdtImpl.Environment;
using FA.FrameCommon.SequenceManagement;
using FA.Fdt1Impl.Environment;

namespace FA.Fdt1Impl.SequenceManagement
{
    class CancellableFdtSequence : CancellableSequence
    {
        private IFdtEnvironment mEnv;

        public CancellableFdtSequence(IFdtEnvironment env, ISequenceManagement sequenceManager)
            : base(sequenceManager)
        {
            this.mEnv = env;
        }

        protected IFdtEnvironment Environment
        {
            get { return this.mEnv; }
        }
        protected override void Dispose(bool isDisposed)
        {
            if (isDisposed) return;

            this.mEnv = null;

            base.Dispose(isDisposed);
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
    }
}
