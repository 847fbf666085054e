namespace RalnoRio.ValriLixNameSpace {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public enum IssueCardMode {
        
        IssueCard,
        
        IssueAndActivateCard,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public enum MailFormat {
        
        Unknown,
        
        HTML,
        
        TEXT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.loyaltyinabox.com/giftcard_6_4/")]
    public enum Currency {
        
        ALL,
        
        DZD,
        
        ARS,
        
        AUD,
        
        BSD,
        
        BHD,
        
        BDT,
        
        AMD,
        
        BBD,
        
        BMD,
        
        BTN,
        
        BOB,
        
        BWP,
        
        BZD,
        
        SBD,
        
        BND,
        
        MMK,
        
        BIF,
        
        KHR,
        
        CAD,
        
        CVE,
        
        KYD,
        
        LKR,
        
        CLP,
        
        CNY,
        
        COP,
        
        KMF,
        
        CRC,
        
        HRK,
        
        CUP,
        
        CYP,
        
        CZK,
        
        DKK,
        
        DOP,
        
        SVC,
        
        ETB,
        
        ERN,
        
        EEK,
        
        FKP,
        
        FJD,
        
        DJF,
        
        GMD,
        
        GHC,
        
        GIP,
        
        GTQ,
        
        GNF,
        
        GYD,
        
        HTG,
        
        HNL,
        
        HKD,
        
        HUF,
        
        ISK,
        
        INR,
        
        IDR,
        
        IRR,
        
        IQD,
        
        ILS,
        
        JMD,
        
        JPY,
        
        KZT,
        
        JOD,
        
        KES,
        
        KPW,
        
        KRW,
        
        KWD,
        
        KGS,
        
        LAK,
        
        LBP,
        
        LSL,
        
        LVL,
        
        LRD,
        
        LYD,
        
        LTL,
        
        MOP,
        
        MWK,
        
        MYR,
        
        MVR,
        
        MTL,
        
        MRO,
        
        MUR,
        
        MXN,
        
        MNT,
        
        MDL,
        
        MAD,
        
        OMR,
        
        NAD,
        
        NPR,
        
        ANG,
        
        AWG,
        
        VUV,
        
        NZD,
        
        NIO,
        
        NGN,
        
        NOK,
        
        PKR,
        
        PAB,
        
        PGK,
        
        PYG,
        
        PEN,
        
        PHP,
        
        GWP,
        
        QAR,
        
        ROL,
        
        RUB,
        
        RWF,
        
        SHP,
        
        STD,
        
        SAR,
        
        SCR,
        
        SLL,
        
        SGD,
        
        SKK,
        
        VND,
        
        SIT,
        
        SOS,
        
        ZAR,
        
        ZWD,
        
        SZL,
        
        SEK,
        
        CHF,
        
        SYP,
        
        THB,
        
        TOP,
        
        TTD,
        
        AED,
        
        TND,
        
        TMM,
        
        UGX,
        
        MKD,
        
        EGP,
        
        GBP,
        
        TZS,
        
        USD,
        
        UYU,
        
        UZS,
        
        VEB,
        
        WST,
        
        YER,
        
        ZMK,
        
        TWD,
        
        SDG,
        
        UYI,
        
        RSD,
        
        MZN,
        
        AZN,
        
        RON,
        
        CHE,
        
        CHW,
        
        TRY,
        
        XAF,
        
        XCD,
        
        XOF,
        
        XPF,
        
        XBA,
        
        XBB,
        
        XBC,
        
        XBD,
        
        XAU,
        
        XDR,
        
        XAG,
        
        XPT,
        
        XTS,
        
        XPD,
        
        SRD,
        
        MGA,
        
        COU,
        
        AFN,
        
        TJS,
        
        AOA,
        
        BYR,
        
        BGN,
        
        CDF,
        
        BAM,
        
        EUR,
        
        MXV,
        
        UAH,
        
        GEL,
        
        BOV,
        
        PLN,
        
        BRL,
        
        CLF,
        
        USN,
        
        USS,
        
        XXX,
    }
}
