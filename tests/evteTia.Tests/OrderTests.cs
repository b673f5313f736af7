/*
 * Checks how XmlSerializer writes an Order: which ticket elements are always written, which
 * optional numbers appear only when given, and that a written order reads back with the same
 * values. Both tests serialize through the shared Write helper and inspect the resulting text with
 * LINQ to XML.
 */
#region

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

using Xunit;

#endregion

namespace evteTia.Tests
{
    public class OrderTests
    {
        private static string Write(Order order)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(Order)).Serialize(writer, order);
            return writer.ToString();
        }

        [Fact]
        public void OrderIsWrittenAsXmlAndReadBack()
        {
            var order = new Order
            {
                PastSale = "Y",
                Tickets = new List<Ticket> { new Ticket { TicketTypeCode = "ADULT", Quantity = "2" } },
                Packages = new List<Package>
                {
                    new Package
                    {
                        TicketTypeCode = "COMBO",
                        PackageTickets = new List<PackageTicket> { new PackageTicket { Code = "CHILD", Qty = "3" } },
                        PackageItems = new List<PackageItem> { new PackageItem { Code = "POPCORN", Qty = "1" } }
                    }
                }
            };
            var xml = Write(order);
            // Single throws unless exactly one element is named Ticket, so the package's ticket
            // entries must be written under another element name.
            var ticket = XDocument.Parse(xml).Descendants("Ticket").Single();

            // The ticket never set GroupTicket, MemberDOB or VoucherPIN, yet each must still be
            // written, and GroupTicket must have empty text.
            Assert.Equal("", ticket.Element("GroupTicket").Value);
            Assert.NotNull(ticket.Element("MemberDOB"));
            Assert.NotNull(ticket.Element("VoucherPIN"));

            // Reading the same text back checks that order fields, ticket lines and package
            // contents all survive the round trip.
            var read = (Order)new XmlSerializer(typeof(Order)).Deserialize(new StringReader(xml));
            Assert.Equal("Y", read.PastSale);
            Assert.Equal("2", read.Tickets.Single().Quantity);
            var package = read.Packages.Single();
            Assert.Equal(("CHILD", "3"), (package.PackageTickets.Single().Code, package.PackageTickets.Single().Qty));
            Assert.Equal(("POPCORN", "1"), (package.PackageItems.Single().Code, package.PackageItems.Single().Qty));
        }

        [Fact]
        public void OptionalElementsAppearOnlyWhenSet()
        {
            // A bare ticket with nothing set must leave out all three optional numbers, both at
            // order level and inside the ticket.
            var unset = XDocument.Parse(Write(new Order { Tickets = new List<Ticket> { new Ticket() } }));
            Assert.Null(unset.Root.Element("AdvanceSeatingExtraMinutes"));
            Assert.Null(unset.Descendants("PromotionTicketTypeId").FirstOrDefault());
            Assert.Null(unset.Descendants("DealSequence").FirstOrDefault());

            var set = XDocument.Parse(Write(new Order
            {
                AdvanceSeatingExtraMinutes = 15,
                Tickets = new List<Ticket> { new Ticket { PromotionTicketTypeId = 7, DealSequence = 2 } }
            }));
            // Once given, each number is written as plain decimal text, such as 15 for the extra
            // minutes.
            Assert.Equal("15", set.Root.Element("AdvanceSeatingExtraMinutes").Value);
            Assert.Equal("7", set.Descendants("PromotionTicketTypeId").Single().Value);
            Assert.Equal("2", set.Descendants("DealSequence").Single().Value);
        }
    }
}
