#region

using System;
using System.Collections.Generic;
using evteTia;

#endregion

namespace evteTia
{
    [Serializable]
    public class Order
    {
        public List<Ticket> Tickets;
        public List<Package> Packages;
        public string PastSale;
        /// <summary>
        /// When zero, the ShouldSerialize method below keeps the element out of the XML.
        /// </summary>
        public int AdvanceSeatingExtraMinutes;
        public bool ShouldSerializeIsPastSale()
        {
            return PastSale.Equals("Y", StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// XmlSerializer finds this by name and omits AdvanceSeatingExtraMinutes when it returns
        /// false.
        /// </summary>
        public bool ShouldSerializeAdvanceSeatingExtraMinutes()
        {
            return AdvanceSeatingExtraMinutes != 0;
        }
    }
}
