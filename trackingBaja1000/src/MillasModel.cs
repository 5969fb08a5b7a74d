/*
 * Holds the parsed millas list, where each entry is an untyped list of values.
 */
using System.Collections.Generic;

namespace trackingBaja1000
{
    public class MillasModel
    {
        public List<List<object>> millas { get; set; }

    }
}
