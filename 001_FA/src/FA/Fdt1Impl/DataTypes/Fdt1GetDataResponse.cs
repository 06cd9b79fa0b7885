/*
 * Holds a get-data result; Commands starts null and needs a dictionary assigned before entries can
 * be added.
 */
using System.Collections.Generic;

namespace FA.Fdt1Impl.DataTypes
{
    public class Fdt1GetDataResponse
    {
        public Dictionary<string, string> Commands { get; set; }

        public string ResponseByte { get; set; }

        public string ResponseXml { get; set; }
    }
}
