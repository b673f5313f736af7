/*
 * Builds a sample order with two ticket lines and one package, writes it as XML and sends it as a
 * SELL command, then prints the returned code and reply text. It then asks for a SUMMARY reply in
 * binary form and prints part of it, read through VSSBinaryStream.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using evteTia;

#endregion

namespace OrderExample
{
    /// <summary>
    /// Sends an order to the sales server at the URL given as the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var order = new Order
            {
                PastSale = "N",
                Tickets = new List<Ticket>
                {
                    new Ticket { TicketTypeCode = "ADULT", Quantity = "2", Price = "1500" },
                    new Ticket { TicketTypeCode = "CHILD", Quantity = "1", Price = "900" }
                },
                Packages = new List<Package>
                {
                    new Package
                    {
                        TicketTypeCode = "FAMILY",
                        PackageTickets = new List<PackageTicket> { new PackageTicket { Code = "ADULT", Qty = "2" } },
                        PackageItems = new List<PackageItem> { new PackageItem { Code = "POPCORN", Qty = "1" } }
                    }
                }
            };
            var xml = new StringWriter();
            // StringWriter holds UTF-16 text, so the serializer declares utf-16 in the XML header,
            // and that whole document is sent as Param1.
            new XmlSerializer(typeof(Order)).Serialize(xml, order);

            VSSProvider provider = new VSSService(args[0]);
            string returnData = null;
            // The code is the reply's returncode parsed as a short, and the reply text comes back
            // through returnData.
            var code = provider.Execute("SELL", Param1: xml.ToString(), ReturnData: ref returnData);
            Console.WriteLine("Code {0}: {1}", code, returnData);

            var response = provider.Execute(new VSSRequest { cmdname = "SUMMARY", param1 = "2 tickets", returnbinary = "Y" });
            var stream = new VSSBinaryStream(response.returndatabinary);
            stream.DataStartPosition = 8;
            stream.DataLength = 9;
            Console.WriteLine("Window: {0}", new StreamReader(stream, Encoding.Unicode).ReadToEnd());
        }
    }
}
