/*
 * Two data records: FormatTextItem pairs a tender and a footer type with a section and shows both
 * descriptions in ToString, and OSFormatTextRecord is one format line that sorts by language id,
 * then section, then line number.
 */
using System;

namespace OpenstoreConfig
{
	public class FormatTextItem
	{
		public string TenderName;
		public string TenderDesc;
		public string FooterType;
		public string FooterTypeDesc;
		public string Section;
		public bool	IsUsed;

		public override string ToString()
		{
			return TenderDesc + " " + FooterTypeDesc;
		}
	}

	public class OSFormatTextRecord : IComparable<OSFormatTextRecord>
	{
		public int		LanguageID;
		public string	Section;
		public int		LineNumber;
		public string	FormatText;

		public int CompareTo(OSFormatTextRecord other)
		{
			if (LanguageID<other.LanguageID) return -1;
			if (LanguageID>other.LanguageID) return 1;
			int TempResult = Section.CompareTo(other.Section);
			if (TempResult<0) return -1;
			if (TempResult>0) return 1;
			if (LineNumber<other.LineNumber) return -1;
			if (LineNumber>other.LineNumber) return 1;
			return 0;
		}
	}
}
