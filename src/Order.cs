/*
 * Holds the tickets and packages of one order for XML serialization, and uses the ShouldSerialize
 * naming convention to leave out PastSale and AdvanceSeatingExtraMinutes when they carry no value.
 */
#region

using System;
using System.Collections.Generic;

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
        /// When zero, ShouldSerializeAdvanceSeatingExtraMinutes below keeps the element out of the XML.
        /// </summary>
        public int AdvanceSeatingExtraMinutes;
        /// <summary>
        /// PastSale is written only when it equals Y in any letter case, so null, empty or N all
        /// leave the element out.
        /// </summary>
        public bool ShouldSerializePastSale()
        {
            return "Y".Equals(PastSale, StringComparison.OrdinalIgnoreCase);
        }
        public bool ShouldSerializeAdvanceSeatingExtraMinutes()
        {
            return AdvanceSeatingExtraMinutes != 0;
        }
    }
}
