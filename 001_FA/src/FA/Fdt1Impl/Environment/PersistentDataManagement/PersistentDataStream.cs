/*
 * Exposes one dataset's bytes as an IStream-style COM stream backed by a MemoryStream. Content
 * arrives as the first item of a PersistentDataItem list and goes back out the same way through
 * Serialize. Read, Write, Seek, SetSize and CopyTo all work on the same buffer and the same
 * current position. After Release nulls the buffer, every stream method that checks it throws
 * ObjectDisposedException. PrepareSave swaps in an empty buffer so that the next writes replace
 * the content instead of appending to it.
 */
using FA.FdtImpl.Environment.DatasetManagement;
using Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace FA.Fdt1Impl.Environment.PersistentDataManagement
{
    public class PersistentDataStream : PersistentData, UCOMIStream
    {
        /// <summary>
        /// Returns the object itself, so callers get the COM stream view of this dataset.
        /// </summary>
        public UCOMIStream DataContent { get { return this; } }

        /// <summary>
        /// Holds all content and the shared position. It is null only after Release.
        /// </summary>
        MemoryStream mDataContent;

        public PersistentDataStream(Guid persistentDataId, List<PersistentDataItem> dataContent, string dataRecordId, bool isOnline, bool isEditable, PersistentDataType type, string progID)
        {
            PersistentDataId = persistentDataId;
            DataRecordId = dataRecordId;
            IsOnline = isOnline;
            IsEditable = isEditable;
            PersistentType = type;

            // A null content list gives an empty buffer in state New. Otherwise the bytes and the
            // state come from the first item.
            if (dataContent == null)
            {
                mDataContent = new MemoryStream();
                DataState = PersistentDataState.New;
            }
            else
                DeserializeDataContent(dataContent);
            MonitorDataState(false);
        }

        /// <summary>
        /// Uses only dataContent[0]. The buffer is created before the copy, so a failure leaves an
        /// empty buffer. Failures include an empty list or a null Value. In that case the error is
        /// logged, not thrown, and DataState keeps its previous value.
        /// </summary>
        void DeserializeDataContent(List<PersistentDataItem> dataContent)
        {
            try
            {
                mDataContent = new MemoryStream();
                mDataContent.Write(dataContent[0].Value, 0, dataContent[0].Value.Length);
                // Rewinds after the copy so the first Read starts at byte 0 and not at the end of
                // the data.
                mDataContent.Position = 0;
                DataState = dataContent[0].DataState;
            }
            catch (Exception exception)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, exception.Message, "PersistentDataManagement.PersistentDataStream","DeserializeDataContent()");
            }
        }

        #region UCOMIStream Members

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("bytes to read: {0}",cb.ToString()), "PersistentDataManagement.PersistentDataStream", "Read()");
            try
            {
                if (mDataContent == null)
                    throw new ObjectDisposedException("originalStream");

                // A zero pointer means the caller does not want the count. Otherwise the actual
                // bytes read, which can be fewer than cb near the end, go in as a 32-bit value.
                if (pcbRead == IntPtr.Zero)
                    mDataContent.Read(pv, 0, cb);
                else
                {
                    Marshal.WriteInt32(pcbRead, mDataContent.Read(pv, 0, cb));
                    Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("bytes read: {0}",pcbRead.ToString()), "PersistentDataManagement.PersistentDataStream", "Read()");
                }
            }
            catch (Exception exception)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, exception.Message, "PersistentDataManagement.PersistentDataStream","Read()");
                throw;
            }
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("bytes written: {0}",cb.ToString()), "PersistentDataManagement.PersistentDataStream", "Write()");

            try
            {
                if (mDataContent == null)
                    throw new ObjectDisposedException("originalStream");

                if (pcbWritten == IntPtr.Zero)
                    mDataContent.Write(pv, 0, cb);
                else
                {
                    mDataContent.Write(pv, 0, cb);
                    // Reports cb as written, because MemoryStream either takes all cb bytes or
                    // throws.
                    Marshal.WriteInt32(pcbWritten, cb);
                    Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("bytes written: {0}", pcbWritten.ToString()), "PersistentDataManagement.PersistentDataStream", "Write()");
                }
            }
            catch (Exception exception)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, exception.Message, "PersistentDataManagement.PersistentDataStream","Write()");
                throw;
            }

        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("dlibMove: {0}, dwOrigin: {1}",dlibMove.ToString(), dwOrigin.ToString()), "PersistentDataManagement.PersistentDataStream", "Seek()");
            try
            {
                if (mDataContent == null)
                    throw new ObjectDisposedException("originalStream");

                // dwOrigin is cast straight to SeekOrigin: 0 is Begin, 1 is Current and 2 is End.
                // When a pointer is given, the new absolute position goes back as a 64-bit value.
                if (plibNewPosition == IntPtr.Zero)
                    mDataContent.Seek(dlibMove, (SeekOrigin)dwOrigin);
                else
                {
                    Marshal.WriteInt64(plibNewPosition, mDataContent.Seek(dlibMove, (SeekOrigin)dwOrigin));
                    Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("position: {0}",plibNewPosition.ToString()), "PersistentDataManagement.PersistentDataStream", "Seek()");
                }
            }
            catch (Exception exception)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, exception.Message, "PersistentDataManagement.PersistentDataStream","Seek()");
                throw;
            }
        }

        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function started"), "PersistentDataManagement.PersistentDataStream", "Stat()");
            if (mDataContent == null)
                throw new ObjectDisposedException("originalStream");

            // cbSize is the full buffer length, whatever the current position. grfStatFlag is not
            // looked at, so no name is filled in.
            pstatstg = new STATSTG();
            pstatstg.type = 2;
            pstatstg.cbSize = mDataContent.Length;
            pstatstg.grfMode = 2;
            pstatstg.grfLocksSupported = 2;
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended"), "PersistentDataManagement.PersistentDataStream", "Stat()");
        }

        public void Clone(out UCOMIStream ppstm)
        {
            Logger.LogInternalMessage(InternalLogCategory.Protocol, string.Format("Function called - not implemented"), "PersistentDataManagement.PersistentDataStream", "Clone()");
            // Always hands back null, so callers cannot get a second stream over the same buffer.
            ppstm = null;
        }

        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function started"), "PersistentDataManagement.PersistentDataStream", "CopyTo()");
            if (mDataContent == null)
                throw new ObjectDisposedException("originalStream");

            // Copies from the current position in chunks of at most 4096 bytes until cb bytes are
            // copied or the buffer runs out. Example: cb = 10000 with 6000 bytes left. The reads
            // return 4096, then 1904, then 0, which stops the loop. Both counts report 6000. A cb
            // of 0 makes a zero-length buffer and skips the loop.
            byte[] buffer = new byte[Math.Min(cb, 4096)];
            int bytesReadInternal = 0;
            long bytesWrittenTotal = 0;

            while (bytesWrittenTotal < cb)
            {
                bytesReadInternal = mDataContent.Read(buffer, 0, (int)Math.Min(buffer.Length, cb - bytesWrittenTotal));
                if (bytesReadInternal == 0)
                    break;

                // The target stream's own count is not requested, so a short write by the target
                // is not detected here.
                pstm.Write(buffer, bytesReadInternal, IntPtr.Zero);
                bytesWrittenTotal += bytesReadInternal;
            }

            // Both counts get the same total, because every byte read is passed on to the target.
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt64(pcbRead, bytesWrittenTotal);
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt64(pcbWritten, bytesWrittenTotal);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended"), "PersistentDataManagement.PersistentDataStream", "CopyTo()");
        }

        public void Commit(int grfCommitFlags)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function started"), "PersistentDataManagement.PersistentDataStream", "Commit()");
            if (mDataContent == null)
                throw new ObjectDisposedException("originalStream");
            mDataContent.Flush();
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended"), "PersistentDataManagement.PersistentDataStream", "Commit()");
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            Logger.LogInternalMessage(InternalLogCategory.Protocol, string.Format("Function called - not implemented"), "PersistentDataManagement.PersistentDataStream", "LockRegion()");
        }

        public void Revert()
        {
            Logger.LogInternalMessage(InternalLogCategory.Protocol, string.Format("Function called - not implemented"), "PersistentDataManagement.PersistentDataStream", "Revert()");
        }

        public void SetSize(long libNewSize)
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function started"), "PersistentDataManagement.PersistentDataStream", "SetSize()");
            if (mDataContent == null)
                throw new ObjectDisposedException("originalStream");
            // Shrinking truncates the data, and growing pads with zero bytes. A position beyond
            // the new length is pulled back to that length.
            mDataContent.SetLength(libNewSize);
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended"), "PersistentDataManagement.PersistentDataStream", "SetSize()");
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            Logger.LogInternalMessage(InternalLogCategory.Protocol, string.Format("Function called - not implemented"), "PersistentDataManagement.PersistentDataStream", "UnlockRegion()");
        }

        /// <summary>
        /// Produces one item holding the whole buffer, whatever the current position. Each call
        /// gets a new random name. DataState travels in the item, so the constructor can restore
        /// it. The result is null on failure, for example after Release, and GetSerializedData
        /// passes that null on.
        /// </summary>
        public override List<PersistentDataItem> Serialize()
        {
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function started"), "PersistentDataManagement.PersistentDataStream", "Serialize()");
            byte[] value = null;
            List<PersistentDataItem> storedData = new List<PersistentDataItem>();

            try
            {
                value = mDataContent.ToArray();
                storedData.Add(new PersistentDataItem(Guid.NewGuid().ToString(), value, PersistentDataItemType.Stream, DataState));
            }
            catch (Exception exception)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, exception.Message, "PersistentDataManagement.PersistentDataStream", "Serialize()");
                storedData = null;
            }
            Logger.LogInternalMessage(InternalLogCategory.Trace, string.Format("Function ended"), "PersistentDataManagement.PersistentDataStream", "Seraialize()");
            return storedData;
        }

        /// <summary>
        /// Further use of this stream throws, except IsNew, which then returns true.
        /// </summary>
        public override void Release()
        {
            mDataContent.Close();
            mDataContent = null;
        }

        /// <summary>
        /// Drops the old content and position. Data written afterwards becomes the whole dataset
        /// and is not appended to it.
        /// </summary>
        public override void PrepareSave()
        {
            mDataContent = new MemoryStream();
        }
        /// <summary>
        /// Counts the dataset as new when it is released or has zero bytes, whatever DataState
        /// says.
        /// </summary>
        public override bool IsNew()
        {
            if (mDataContent == null || mDataContent.Length <= 0)
                return true;
            else
                return false;
        }

        #endregion
    }
}
