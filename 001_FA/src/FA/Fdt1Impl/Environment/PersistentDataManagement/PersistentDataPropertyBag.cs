/*
 * Keeps a record's persistent data as a property bag: an in-memory list of name/value pairs that a
 * host reads and writes through the COM IPropertyBag Read and Write methods. The constructor
 * either restores the list from the first stored item's bytes or starts with an empty list.
 * Serialize packs the whole list back into a single PersistentDataItem. Release clears and drops
 * the list, after which Read and Write do nothing and IsNew reports true.
 */
using System;
using System.Collections.Generic;
using Jigfdt.COMInterop;
using System.Runtime.InteropServices;
using Logging;
using FA.CommonUtil.Utility;

namespace FA.Fdt1Impl.Environment.PersistentDataManagement
{
    public class PersistentDataPropertyBag : PersistentData, UCOMIPropertyBag
    {
        #region Member(s)

        /// <summary>
        /// The bag's contents, one entry per property name as long as only Write adds entries. It
        /// is null after Release.
        /// </summary>
        private List<PropertyDataItem> mDataContent;
        #endregion

        #region COM Interface IPropertyBag Member(s)

        /// <summary>
        /// Returns the object itself, so callers get the COM property-bag interface that this class
        /// implements.
        /// </summary>
        public UCOMIPropertyBag DataContent
        {
            get 
            {
                return this;
            }
        }

        #endregion
         
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public PersistentDataPropertyBag(Guid persistentDataId, List<PersistentDataItem> dataContent, string dataRecordId, bool isOnline, bool isEditable, PersistentDataType type, string progID)
        {
            this.PersistentDataId = persistentDataId;
            this.DataRecordId = dataRecordId;
            this.IsOnline = isOnline;
            this.IsEditable = isEditable;
            this.PersistentType = type;

            // A null list means a new record: an empty bag with DataState None. A non-null list
            // restores the saved bag.
            if (dataContent != null)
            {
                DeserializeDataContent(dataContent);
            }
            else
            {
                this.mDataContent = new List<PropertyDataItem>();
                this.DataState = PersistentDataState.None;
            }

            // Runs after the content and state are set in either branch. It is called with false.
            this.MonitorDataState(false);
        }
        #endregion

        private void DeserializeDataContent(List<PersistentDataItem> dataContent)
        {
            try
            {
                Logger.LogInternalMessage(InternalLogCategory.Init, string.Format("Function started"), "PersistentDataManagement.PersistentDataPropertyBag", "DeserializeDataContent()");

                this.mDataContent = new List<PropertyDataItem>();
                // Only the first item is used, since Serialize always writes exactly one. An empty
                // list makes this index throw. The outer catch then swallows it, leaving an empty
                // bag and the DataState that was set before.
                byte[] data = dataContent[0].Value;

                try
                {
                    // If the bytes deserialize to something that is not a List<PropertyDataItem>,
                    // the as cast yields null and the empty list is kept.
                    this.mDataContent = SerializationHelper.DeserializeByteStreamToObject(typeof(List<PropertyDataItem>), data) as List<PropertyDataItem> ?? this.mDataContent;

                    // This is reached only when deserialization did not throw. After a failure,
                    // the exception is logged and DataState is left unchanged.
                    this.DataState = dataContent[0].DataState;
                }
                catch (Exception e)
                {
                    Logger.LogInternalMessage(InternalLogCategory.Error, e.Message, "PersistentDataManagement.PersistentDataStream", "Seek()");
                }
            }
            catch
            {
            }

            Logger.LogInternalMessage(InternalLogCategory.Init, string.Format("Function ended"), "PersistentDataManagement.PersistentDataPropertyBag", "DeserializeDataContent()");
        }

        #region Implement COM Interface(s)
        /// <summary>
        /// The Read method shall return the property value contained in the property bag based on the property bag name.
        /// </summary>
        public void Read(string pszPropName, out object pVar, UCOMIErrorLog pErrorLog)
        {
            Logger.LogInternalMessage(InternalLogCategory.Init, string.Format("PropertyBag Name to read: {0}", pszPropName), "PersistentDataManagement.PersistentDataStream", "Read()");
            pVar = null;

            int itemIdx = -1;
            try
            {
                if (this.mDataContent != null && pszPropName != null)
                {
                    // Names are matched exactly and case-sensitively, and the first match wins.
                    itemIdx = this.mDataContent.FindIndex(item => item.PropertyName == pszPropName);
                    if (itemIdx > -1)
                    {
                        pVar = this.mDataContent[itemIdx].PropertyValue;
                    }
                    else
                    {
                        // An unknown name leaves pVar null and reports the name through the
                        // caller's error log. If that log is null, the exception is caught and
                        // only logged.
                        EXCEPINFO eInfo = new EXCEPINFO();
                        eInfo.bstrSource = pszPropName;
                        pErrorLog.AddError(pszPropName, eInfo);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, e.Message, "PersistentDataManagement.PersistentDataPropertyBag", "Read()");
            }

            Logger.LogInternalMessage(InternalLogCategory.Init, string.Format("Function ended"), "PersistentDataManagement.PersistentDataPropertyBag", "Read()");
        }

        /// <summary>
        /// The Write method shall modify or write the property value in the property bag using the property bag name.
        /// </summary>
        public void Write(string pszPropName, ref object pVar)
        {
            Logger.LogInternalMessage(InternalLogCategory.Init, string.Format("PropertyBag Name to read: {0}", pszPropName), "PersistentDataManagement.PersistentDataStream", "Write()");

            int itemIdx = -1;
            try
            {
                itemIdx = -1;

                if (this.mDataContent != null && pszPropName != null)
                {
                    // When the list is null after Release, or the name is null, the write is
                    // dropped silently. Neither branch changes DataState.
                    itemIdx = this.mDataContent.FindIndex(item => item.PropertyName == pszPropName);

                    if (itemIdx > -1)
                    {
                        this.mDataContent[itemIdx].PropertyValue = pVar;
                    }
                    else
                    {
                        // New names are appended, so repeated writes to one name update a single
                        // entry and never add duplicates.
                        this.mDataContent.Add(new PropertyDataItem(pszPropName, pVar));
                    }                 
                }
            }
            catch (Exception e)
            {
                Logger.LogInternalMessage(InternalLogCategory.Error, e.Message, "PersistentDataManagement.PersistentDataPropertyBag", "Write()");
            }

            Logger.LogInternalMessage(InternalLogCategory.Init, string.Format("Function ended"), "PersistentDataManagement.PersistentDataPropertyBag", "Write()");
        }
        #endregion

        /// <summary>
        /// Serializes the persistent data
        /// </summary>
        public override List<PersistentDataItem> Serialize()
        {
            List<PersistentDataItem> dataContent = new List<PersistentDataItem>();

            //Serialize object data
            byte[] buffer = SerializationHelper.SerializeObjectToByteStream(typeof(List<PropertyDataItem>), this.mDataContent);

            // Each call stores the bag under a new random GUID key, so the key differs between
            // saves. The current DataState travels with the bytes.
            dataContent.Add(new PersistentDataItem(System.Guid.NewGuid().ToString(), buffer, PersistentDataItemType.String, this.DataState));

            return dataContent;
        }

        /// <summary>
        /// Releases the managed objects of the persistent data
        /// </summary>
        public override void Release()
        {
            // After this, IsNew returns true, and Read or Write skip their work until the object
            // is rebuilt.
            if (this.mDataContent != null)
            {
                this.mDataContent.Clear();
            }
            this.mDataContent = null;
        }

        /// <summary>
        /// Nothing to prepare, because Serialize reads the list directly.
        /// </summary>
        public override void PrepareSave()
        {
        }

        public override bool IsNew()
        {
            // A bag counts as new when it holds no properties, including after Release has nulled
            // the list.
            if(this.mDataContent != null && this.mDataContent.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
