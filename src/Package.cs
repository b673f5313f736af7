/*
 * Groups a ticket type code and HOPK with the package's tickets and items; the constructor blanks
 * both strings but leaves both lists null.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace evteTia
{
    [Serializable]
    public class Package
    {
        public string TicketTypeCode;
        public string HOPK;
        public List<PackageTicket> PackageTickets;
        public List<PackageItem> PackageItems;

        public Package()
        {
            TicketTypeCode = "";
            HOPK = "";
        }
    }
}
