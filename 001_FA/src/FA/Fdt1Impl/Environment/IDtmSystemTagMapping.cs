/*
 * Declares a two-way mapping between string keys and DTM system-tag GUIDs, with existence checks,
 * saving, removal, lookups in both directions and enumeration of all keys.
 */
using System;
using System.Collections.Generic;

namespace FA.Fdt1Impl.Environment
{
    public interface IDtmSystemTagMapping
    {
        bool IsExistDtmSystemTag(string BLKey);
        void SaveDtmSystemTag(string BLKey, Guid dtmSystemTag);
        Guid GetDtmSystemTagFromBLKey(string BLKey);
        void RemoveDtmSystemTag(string BLKey);
        string GetBLKeyFromDtmSystemTag(Guid dtmSystemTag);
        IEnumerable<string> GetAllBLKeys();
    }
}
