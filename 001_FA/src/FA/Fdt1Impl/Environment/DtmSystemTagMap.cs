/*
 * Two-way lookup between string BL keys and DTM system tag Guids, storing one Guid per key where
 * the first save for a key wins. The reverse lookup scans the entries. Every method locks the
 * dictionary, and the nested calls to IsExistDtmSystemTag take the same lock again, which works
 * because Monitor locks are re-entrant for the owning thread.
 */
using System;
using System.Collections.Generic;

namespace FA.Fdt1Impl.Environment
{
    internal class DtmSystemTagMap : IDtmSystemTagMapping
    {
        #region Private Data Members ...
        private Dictionary<string, Guid> mDtmSystemTagDictionary;
        #endregion

        #region Constructors & Destructor ...
        public DtmSystemTagMap()
        {
            this.mDtmSystemTagDictionary = new Dictionary<string, Guid>();
        }
        #endregion
        
        #region Public Methods ...
        #region IDtmSystemTagMapping Implementation ...

        public bool IsExistDtmSystemTag(string BLKey)
        {
            lock (this.mDtmSystemTagDictionary)
            {
                return this.mDtmSystemTagDictionary.ContainsKey(BLKey);
            }
        }

        /// <summary>
        /// An existing key keeps its Guid; saving the same key again is silently ignored.
        /// </summary>
        public void SaveDtmSystemTag(string BLKey, Guid dtmSystemTag)
        {
            lock (this.mDtmSystemTagDictionary)
            {
                if (!IsExistDtmSystemTag(BLKey))
                {
                    this.mDtmSystemTagDictionary.Add(BLKey, dtmSystemTag);
                }
            }
        }

        /// <summary>
        /// Returns Guid.Empty for an unknown key.
        /// </summary>
        public Guid GetDtmSystemTagFromBLKey(string BLKey)
        {
            lock (this.mDtmSystemTagDictionary)
            {
                if (IsExistDtmSystemTag(BLKey))
                {
                    return this.mDtmSystemTagDictionary[BLKey];
                }
                else
                {
                    return Guid.Empty;
                }
            }
        }

        public void RemoveDtmSystemTag(string BLKey)
        {
            lock (this.mDtmSystemTagDictionary)
            {
                this.mDtmSystemTagDictionary.Remove(BLKey);
            }
        }

        /// <summary>
        /// If several keys map to the same Guid, the first one met during enumeration is returned.
        /// string.Empty means no key matched.
        /// </summary>
        public string GetBLKeyFromDtmSystemTag(Guid dtmSystemTag)
        {
            lock (this.mDtmSystemTagDictionary)
            {
                if (this.mDtmSystemTagDictionary.ContainsValue(dtmSystemTag))
                {
                    foreach (KeyValuePair<string, Guid> kvp in this.mDtmSystemTagDictionary)
                    {
                        if (kvp.Value == dtmSystemTag)
                        {
                           return kvp.Key;
                        }
                    }
                }
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Returns a copy made under the lock, so callers can enumerate it while other threads
        /// change the map.
        /// </summary>
        public IEnumerable<string> GetAllBLKeys()
        {
            lock (this.mDtmSystemTagDictionary)
            {
                return new List<string>(this.mDtmSystemTagDictionary.Keys);
            }
        }
        #endregion
        #endregion
    }
}
