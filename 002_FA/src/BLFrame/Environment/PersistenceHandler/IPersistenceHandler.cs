using System;

using Fdt.Dtm;

namespace FA.BLFrame.Environment.PersistenceHandler
{
    public interface IPersistenceHandler
    {
        /// <summary>
        /// Returns the BulkDataReader associated to the InstanceDataType (FDT1 or FDT2).
        /// </summary>
        /// <param name="instanceDataType"></param>
        /// <returns></returns>
        IBulkDataReader GetBulkDataReader(InstanceDataType instanceDataType);

        IPersistenceDataAccessor GetPersistenceDataAccessor(InstanceDataType instanceDataType);
    }
}
