/*
 * Holds the parameters of a get-data request as settable properties with no validation; unset
 * strings stay null, and Slot and Index stay zero.
 */
using System;

namespace FA.Fdt1Impl.DataTypes
{
    public class Fdt1GetDataRequest
    {      
        public string Address { get; set; }
        
        public string DeviceTag { get; set; }

        public string CommandNumber { get; set; }

        public int Slot { get; set; }
        
        public int Index { get; set; }

        public string LinkId { get; set; }

        public string NodeId { get; set; }

        public string Selector { get; set; }

        public string VfdTag { get; set; }                
    }
}
