/*
 * Holds the XML-serializable types of the giftcard_6_4 messages. Each type is mapped by XmlType to
 * the same namespace, so the serializer reads and writes their elements under it. The non-empty
 * types carry public auto-properties. Eleven types have no members: they can be named in messages,
 * but any child content of their elements is dropped when read. Receipt is the exception, keeping
 * unknown content so it can be written out again.
 */
namespace RalnoRio.ValriLixNameSpace {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    // The data-contract types of giftcard_6_4 that the messages name. No [Serializable]: Mono writes
    // message headers with the data-contract serializer, which then takes the public members.
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class Authenticate {
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// A null array is left out of the output, and an absent element reads back as null.
        /// </summary>
        public ExtraInfo[] ExtraInfos { get; set; }
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class ExtraInfo {
        public string Key { get; set; }
        public string Value { get; set; }
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class TransactionHeader {
        /// <summary>
        /// DateTime is not nullable, so it is always written. If it was never set, it goes out as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TransactionTime { get; set; }
        public int OperatorId { get; set; }
        public string ClientReference { get; set; }
        /// <summary>
        /// RefPos and SequenceNumber are always written too, as 0 when unset.
        /// </summary>
        public long RefPos { get; set; }
        public long SequenceNumber { get; set; }
    }
    
    /// <summary>Balance is in cents.</summary>
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftCard {
        public string CardId { get; set; }
        /// <summary>
        /// For example, 1250 stands for 12.50.
        /// </summary>
        public long Balance { get; set; }
        /// <summary>
        /// Bool flags are always written and read back as false when their element is absent.
        /// </summary>
        public bool SecurityCodeIsRequired { get; set; }
        public bool SecurityCodeIsNumeric { get; set; }
        public string BrandName { get; set; }
        public BusinessRules BusinessRules { get; set; }
        /// <summary>
        /// IssueTime, like TransactionTime, goes out as DateTime.MinValue when unset.
        /// </summary>
        public DateTime IssueTime { get; set; }
    }
    
    /// <summary>Each value is a string of cents.</summary>
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class BusinessRules {
        /// <summary>
        /// These stay strings, so callers must parse them. For example, "500" means 5.00. A missing
        /// element leaves the value null.
        /// </summary>
        public string ActivateValueMin { get; set; }
        public string ActivateValueMax { get; set; }
        public string PurchaseValueMin { get; set; }
        public string PurchaseValueMax { get; set; }
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftcardCardActions {
        /// <summary>
        /// Each flag defaults to false when the service leaves it out.
        /// </summary>
        public bool PurchaseAllowed { get; set; }
        public bool RefundAllowed { get; set; }
        public bool ReloadAllowed { get; set; }
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftcardCustomerDetails {
        public ExtraInfo[] ExtraInfos { get; set; }
        /// <summary>
        /// Cards is null when the response has no cards element, so check it before indexing.
        /// </summary>
        public GiftCard[] Cards { get; set; }
    }
    
    /// <summary>The POS's receipt: the currency, and every other element and attribute carried through as it came.</summary>
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class Receipt {
        public Currency Currency { get; set; }
        /// <summary>
        /// Unknown child elements are collected here in document order, so a round trip keeps them.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
        /// <summary>
        /// Unknown attributes on the receipt element are kept here in the same way.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class Encryption {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftcardBenefitVoucher {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftCardTransactionTotal {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftcardCardBusinessRules {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class TransactionFilter {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class ListRange {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftCardTransaction_6_0 {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class GiftCardConfiguration {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class ContactDetailsData {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class CardExtendedDetails {
    }
    
    [XmlType(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public class TransactionDetails {
    }
}
