using System;
using System.Xml.Serialization;

namespace evteTia
{
	[Serializable]
	public class Ticket
	{
		private int? _promotionTicketTypeId;
		private int? _dealSequence;

		public string TicketTypeCode;
		public string HOPK;
		public string Quantity;
		public string Price;
		public string RecognitionId;
		public string RecognitionSequence;
		public string BalanceTypeId;
		public string PointsCost;
		public string BFeeConvRate;
		public string BFeeRecogId;
		public string AdditionalMemberCard;
		public string AdditionalMemberName;
		public string AdditionalMemberId;

		//please note that these fields are related and will often 
		//have a value, or be blank, as a group

		//used for member service providers
		public string ProviderName;
		public string ProviderMemberCard;//both ProviderName and ProviderMemberCard must have a value if either do
		/// <summary>
		/// The XML element name differs in case from the member name.
		/// </summary>
		[XmlElement("MemberDOB")]
		public string MemberDob;
		public string OverridePrice;
		public string VoucherBarcode;
		[XmlElement("VoucherPIN")]
		public string VoucherPin;
		public string VoucherScanned;//supervisor override
		//end of related MSP details

		//Discounts
		public string DiscountRptCode;//INVOICE,TICKET	Must exist as a PAY_DEF setup  as SW_SALE and also as an SCD_TYPE =E.
		public string DiscountValue;//(Must be the discount value in cents where .Net has not already calculated the discount)

		public string ExtraAdvanceBookingTime;
		public string ExtraAdvanceBookingRecognitionId;//Needed for Ski Field Access Card usage.
		public string GroupTicket;//flag for group tckets

		// Fields are used to write out xml.
		// Nullable, with ShouldSerialize methods so that they are not output when there is no value.
		public int? PromotionTicketTypeId
		{
			get { return this._promotionTicketTypeId; }
			set { this._promotionTicketTypeId = value; }
		}
		public int? DealSequence
		{
			get { return this._dealSequence; }
			set { this._dealSequence = value; }
		}

		/// <summary>
		/// Every string starts empty so unset fields serialize as empty elements rather than being
		/// left out.
		/// </summary>
		public Ticket()
		{			
			TicketTypeCode = "";
			HOPK = "";
			Quantity = "";
			Price = "";	//in cents
			RecognitionId = "";
			RecognitionSequence = "";
			BalanceTypeId = "";
			PointsCost = ""; //monetary value of points
			BFeeConvRate = "";
			BFeeRecogId = "";
			AdditionalMemberCard = "";
			AdditionalMemberName = "";
			AdditionalMemberId = "";
			ProviderName = "";
			ProviderMemberCard = "";
			MemberDob = "";
			OverridePrice = ""; //in cents
			VoucherBarcode = "";
			VoucherPin = "";
			VoucherScanned = "";
			DiscountRptCode = "";
			DiscountValue = "";
			ExtraAdvanceBookingTime = "";
			ExtraAdvanceBookingRecognitionId = "";
			GroupTicket = "";
		}

		/// <summary>
		/// XmlSerializer finds these methods by name; returning false drops the element from the
		/// output.
		/// </summary>
		public bool ShouldSerializePromotionTicketTypeId()
		{
			return this.PromotionTicketTypeId.HasValue;
		}

		public bool ShouldSerializeDealSequence()
		{
			return this.DealSequence.HasValue;
		}
	}
}
