/*
 * Holds the string fields shared by one ticket or item inside a package; PackageTicket and
 * PackageItem inherit them unchanged.
 */
#region
using System;
using System.Xml.Serialization;
#endregion
[Serializable]
public class PackageElement
{
    public string Code;
    public string HOPK;
    public string Qty;
    public string PriceCents;
    public string STaxCode;
    public string RecognitionId;
    public string RecognitionSequence;
    public string BalanceTypeId;
    public string PointsCost;
    public string DiscountRptCode;
    public string DiscountValue;

    /// <summary>
    /// Every field starts as an empty string rather than null, and numeric values such as Qty and
    /// PriceCents are kept as text as well.
    /// </summary>
    public PackageElement()
    {
        Code = "";
        HOPK = "";
        Qty = "";
        PriceCents = "";
        STaxCode = "";
        RecognitionId = "";
        RecognitionSequence = "";
        BalanceTypeId = "";
        PointsCost = "";
        DiscountRptCode = "";
        DiscountValue = "";
    }
}
