/*
 * Converts free text typed as a layout into numbered field lines of the form Field:NN=Type(...),
 * and also picks such lines apart again. Parse splits the text into lines. ParseLine then cuts
 * each line into plain text and four-character variable tokens such as <AM>, >AM> or <AM<, keeping
 * their column positions, and FormatLine renders each part as one field, with opening and closing
 * SUBGROUP fields around the block. GetAllValues runs the separate Get* regex readers on a single
 * line. The static Variables table links token codes to data properties, and lookups in it find
 * nothing until FillVariablesArray has run, which IsVariableName does itself.
 */
using System;
using System.Collections;

namespace OpenstoreConfig
{
	/// <summary>
	/// This class tries to parse free text input
	/// </summary>
	class FormatParser
	{
		/// <summary>
		/// One entry of the variable table: the two-letter code used in tokens, the data property
		/// path it maps to, the field type, and display descriptions in two languages.
		/// </summary>
		struct PropertyVariable
		{
			public string Code;
			public string Property;
			public string Type;
			public string DescriptionEN;
			public string DescriptionNL;

			public PropertyVariable(string Code, string Property, string Type, string DescriptionEN, string DescriptionNL)
			{
				this.Code=Code;
				this.Property=Property;
				this.Type=Type;
				this.DescriptionEN=DescriptionEN;
				this.DescriptionNL=DescriptionNL;
			}
		}

		/// <summary>
		/// Ten slots, left as default structs with null members until FillVariablesArray sets them;
		/// every lookup method below loops over all ten.
		/// </summary>
		private static PropertyVariable[] Variables = new PropertyVariable[10];

		/// <summary>
		/// Overwrites every slot with the same entries on each call, so calling it repeatedly gives
		/// the same table.
		/// </summary>
		public static void FillVariablesArray()
		{
			Variables[0]=new PropertyVariable("AM", "Amount", "Currency", "Amount", "Bedrag");
			Variables[1]=new PropertyVariable("CN", "Session.ClientProfile.ClientNumber", "Text", "Client Number", "Klantnummer");
			Variables[2]=new PropertyVariable("BN", "TransMngr.CurTransaction.BillNumber", "Text", "Bill Number", "Bonnummer");
			Variables[3]=new PropertyVariable("DN", "TransMngr.CurTransaction.StoreInfo.DivisionName", "Text", "Division Name", "Afdelingsnaam");
			Variables[4]=new PropertyVariable("TN", "TransMngr.CurTransaction.TransactionNumber", "Text", "Trimmed bill number", "Verkort bonnummer");
			Variables[5]=new PropertyVariable("DT", "TransMngr.CurTransaction.StoreInfo.BusinessDate", "Text", "Date", "Datum");
			Variables[6]=new PropertyVariable("RA", "Session.ClientProfile.Remark1", "Text", "Remark 1", "Opmerking 1");
			Variables[7]=new PropertyVariable("RB", "Session.ClientProfile.Remark2", "Text", "Remark 2", "Opmerking 2");
			Variables[8]=new PropertyVariable("TA", "Session.ClientProfile.TaxNumber", "Text", "Tax number", "BTW nummer");
			Variables[9]=new PropertyVariable("DE", "Session.ClientProfile.DebtorNumber", "Text", "Debtor number", "Debiteuren nummer");
		}

		/// <summary>
		/// Reads one format line into its parts; each out value starts null or false and is set
		/// only when its reader matches, and a section header rules out all field parsing. Returns
		/// true when at least one reader matched, e.g. Field:03=Type(Text), Value("Total"), NewLine
		/// sets FieldNr 3, Type Text, Value Total and NewLine.
		/// </summary>
		public static bool GetAllValues(string SubjectString, out string SectionName, out int? FieldNr, out string Type, out string Value, out string DataProperty, out string HAlign, out int? posX, out int? posY, out bool NewLine)
		{
			SectionName=null;
			FieldNr=null;
			Type=null;
			Value=null;
			DataProperty=null;
			HAlign=null;
			posX=null;
			posY=null;
			NewLine=false;

			bool Success = false;
			string result;

			if (GetSectionName(SubjectString, out result) == true)
			{
				SectionName = result;
				Success = true;
			}
			else
			{
				if (GetFieldNr(SubjectString, out result) == true)
				{
					FieldNr = Convert.ToInt32(result);
					Success = true;
				}
				if (GetType(SubjectString, out result) == true)
				{
					Type = result;
					Success = true;
				}
				// Value and DataProperty both sit in the second slot after Type, so DataProperty
				// is only tried when no Value is present.
				if (GetValue(SubjectString, out result) == true)
				{
					Value = result;
					Success = true;
				}
				else if (GetDataProperty(SubjectString, out result) == true)
				{
					DataProperty = result;
					Success = true;
				}
				if (GetHAlign(SubjectString, out result) == true)
				{
					HAlign = result;
					Success = true;
				}
				if (GetPosition(SubjectString, out posX, out posY) == true)
				{
					Success = true;
				}
				if (GetNewLine(SubjectString) == true)
				{
					NewLine = true;
					Success = true;
				}
			}
			return Success;
		}

		/// <summary>
		/// Matches only when the whole string is a bracketed run of letters and digits, e.g.
		/// [Header] gives Header; [] also succeeds with an empty name, and any other text returns
		/// false with an empty name.
		/// </summary>
		public static bool GetSectionName(string SubjectString, out string SectionName)
		{
			SectionName = "";
			try
			{
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\A\[(?<sectionName>[a-zA-Z0-9]*)\]$");
				for (System.Text.RegularExpressions.Match match = reg.Match(SubjectString); match.Success; match = match.NextMatch())
				{
					for (int i = 1; i < match.Groups.Count; i++)
					{
						System.Text.RegularExpressions.Group group = match.Groups[i];
						if (group.Success)
						{
							SectionName = group.ToString();
							return true;
						}
					}
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		/// <summary>
		/// Captures the digits right after a leading Field: prefix, e.g. Field: 07=... gives "07";
		/// the result stays a string for the caller to convert.
		/// </summary>
		public static bool GetFieldNr(string SubjectString, out string FieldNr)
		{
			FieldNr = "";
			try
			{
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*(?<fieldNr>[0-9]*)");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					System.Text.RegularExpressions.Group group = match.Groups[1];
					FieldNr = group.ToString();
					return true;
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		/// <summary>
		/// Needs the Field:NN=Type(...) prefix and returns the letters and digits inside Type(),
		/// e.g. Text or Currency.
		/// </summary>
		public static bool GetType(string SubjectString, out string Type)
		{
			Type = "";
			try
			{
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*[0-9]*\s*=\s*Type\s*\((?<type>[a-zA-Z0-9]*)\s*\)");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					System.Text.RegularExpressions.Group group = match.Groups[1];
					Type = group.ToString();
					return true;
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		/// <summary>
		/// Value must directly follow Type(...); the lazy capture stops at the first quote followed
		/// by a closing parenthesis, so Value("A (b)") gives A (b).
		/// </summary>
		public static bool GetValue(string SubjectString, out string Value)
		{
			Value = "";
			try
			{
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*[0-9]*\s*=\s*Type\s*\([a-zA-Z0-9]*\s*\)\s*,\s*Value\s*\(\""(?<value>.*?)\""\)");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					System.Text.RegularExpressions.Group group = match.Groups[1];
					Value = group.ToString();
					return true;
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		/// <summary>
		/// Works like GetValue, but for an unquoted DataProperty(...) in the second slot; the
		/// capture ends at the first closing parenthesis.
		/// </summary>
		public static bool GetDataProperty(string SubjectString, out string DataProperty)
		{
			DataProperty = "";
			try
			{
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*[0-9]*\s*=\s*Type\s*\([a-zA-Z0-9]*\s*\)\s*,\s*DataProperty\s*\((?<dataProperty>.*?)\)");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					System.Text.RegularExpressions.Group group = match.Groups[1];
					DataProperty = group.ToString();
					return true;
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		/// <summary>
		/// HAlign is only found in the third slot, after Type and any one name(...) item, which is
		/// the order FormatLine writes; only letters are captured.
		/// </summary>
		public static bool GetHAlign(string SubjectString, out string HAlign)
		{
			HAlign = "";
			try
			{
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*[0-9]*\s*=\s*Type\s*\([a-zA-Z0-9]*\s*\)\s*,\s*.*?\s*\(.*?\)\s*,\s*HAlign\s*\((?<align>[a-zA-Z]*)\s*\)");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					System.Text.RegularExpressions.Group group = match.Groups[1];
					HAlign = group.ToString();
					return true;
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		public static bool GetPosition(string SubjectString, out int? posX, out int? posY)
		{
			posX=posY=null;
			try
			{
				// Position may appear anywhere after the second item; the two digit runs become
				// posX and posY, e.g. Position(12,0) gives 12 and 0.
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*[0-9]*\s*=\s*Type\s*\([a-zA-Z0-9]*\s*\)\s*,\s*.*?\s*\(.*?\)\s*,.*?\s*Position\s*\(([0-9]*)\s*,([0-9]*)\s*\)");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					posX=Convert.ToInt32(match.Groups[1].ToString());
					posY=Convert.ToInt32(match.Groups[2].ToString());
				}
			}
			catch (System.ArgumentException)
			{
			}
			// Comparisons with a null int? are false, so this is true only when the pattern
			// matched and both numbers were set.
			return posX>-1 && posY>-1;
		}

		public static bool GetNewLine(string SubjectString)
		{
			try
			{
				// True when a line starting with Field:NN=Type(...) has a comma after it and ends
				// in NewLine.
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\AField:\s*[0-9]*\s*=\s*Type\s*\([a-zA-Z0-9]*\s*\)\s*,.*?NewLine$");
				System.Text.RegularExpressions.Match match = reg.Match(SubjectString);
				if (match.Success)
				{
					return true;
				}
			}
			catch (System.ArgumentException)
			{
			}
			return false;
		}

		/// <summary>
		/// Accepts exactly four characters framed as &lt;..&gt;, &lt;..&lt; or &gt;..&gt;, then
		/// checks the inner two letters against the table, e.g. &lt;AM&gt; is true while &gt;AM&lt;
		/// or &lt;XX&gt; is false.
		/// </summary>
		public static bool IsVariableName(string PotentialVarName)
		{
			if (PotentialVarName.Length==4)
			{
				char CharStart = PotentialVarName[0];
				char CharEnd = PotentialVarName[PotentialVarName.Length-1];
				if (CharStart=='<' && CharEnd=='>' || CharStart=='<' && CharEnd=='<' || CharStart=='>' && CharEnd=='>')
				{
					PotentialVarName=PotentialVarName.Remove(0, 1);
					PotentialVarName=PotentialVarName.Remove(PotentialVarName.Length-1, 1);
					// Fills the table right before the lookup, so this check works even when
					// nothing else has filled it.
					FillVariablesArray();
					for(int i=0; i<Variables.Length; i++)
					{
						if (Variables[i].Code == PotentialVarName)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Builds one field line: the field number zero-padded to two digits and the type come
		/// first, then Value, DataProperty, HAlign, Position and NewLine only when given. E.g. (3,
		/// null, "Text", "Total  ", null, "Left", 5, 0, false) gives Field:03=Type(Text),
		/// Value("Total"), Position(5,0).
		/// </summary>
		private static string FormatLine(int LineNumber, string SectionName, string Type, string Value, string DataProperty, string HAlign, int? posX, int? posY, bool NewLine)
		{
			string ret = "";
			if (SectionName != null && SectionName.Length>0)
			{
				ret = "[" + SectionName + "]";
			}
			else if (LineNumber==1)
			{
				ret = "Field:01=Type(Text), Value(\"<SUBGROUP>\")";
			}
			else if (LineNumber<0)
			{
				// A negative number is flipped back to positive here, so the output below uses its
				// absolute value.
				LineNumber = LineNumber*-1;
				ret = string.Format("Field:{0:00}=Type(Text), Value(\"</SUBGROUP>\")", LineNumber);
			}

			ret = string.Format("Field:{0:00}=Type({1})", LineNumber, Type);

			if (Value!=null)
			{
				Value = Value.TrimEnd(null);
				//trim right, do not use Trim() as leading spaces are significant
				if (Value.Length<1)
				{
					// A value that was empty or all whitespace is written as a single space rather
					// than as an empty Value.
					Value=Value+" ";
				}
				// Values are capped at 40 characters; longer ones keep their first 40.
				if (Value.Length>40)
				{
					Value=Value.Substring(0, 40);
				}
				ret = ret + string.Format(", Value(\"{0}\")", Value);
			}
			if (DataProperty != null && DataProperty.Length>0)
			{
				ret = ret + string.Format(", DataProperty({0})", DataProperty);
			}
			// Left is the default alignment and is left out, so a Left HAlign is never written.
			if (HAlign != null && HAlign.Length>0 && HAlign!="Left")
			{
				ret = ret + string.Format(", HAlign({0})", HAlign);
			}
			// Position is written only when both coordinates are given.
			if (posX!=null && posY!=null)
			{
				ret = ret + string.Format(", Position({0},{1})", posX, posY);
			}
			if (NewLine)
			{
				ret = ret + ", NewLine";
			}
			return ret;
		}

		/// <summary>
		/// Maps a token's framing characters to an alignment: &lt;&lt; gives Left, &gt;&gt; Right
		/// and &lt;&gt; HCenter; any other framing, or any length other than four, gives Left.
		/// </summary>
		public static string GetAlignment(string VariableCode)
		{
			if (VariableCode.Length==4)
			{
				char CharStart = VariableCode[0];
				char CharEnd = VariableCode[VariableCode.Length-1];
				if (CharStart=='<' && CharEnd=='<')
				{
					return "Left";
				}
				else if (CharStart=='>' && CharEnd=='>')
				{
					return "Right";
				}
				else if (CharStart=='<' && CharEnd=='>')
				{
					return "HCenter";
				}
				else
				{
					return "Left";
				}
			}
			else
			{
				return "Left";
			}
		}

		/// <summary>
		/// Looks a code up in the table. Type stays Text and the result is empty when the code is
		/// unknown or the table is unfilled; e.g. AM gives Amount with Type Currency.
		/// </summary>
		public static string GetVariableProperty(string VariableCode, out string Type)
		{
			Type = "Text";
			for(int i=0; i<Variables.Length; i++)
			{
				if (Variables[i].Code == VariableCode)
				{
					Type = Variables[i].Type;
					return Variables[i].Property;
				}
			}
			return "";
		}

		/// <summary>
		/// Reverse lookup from property path to code; the first matching entry wins, and the result
		/// is empty when nothing matches.
		/// </summary>
		public static string GetVariableCode(string PropertyName)
		{
			for(int i=0; i<Variables.Length; i++)
			{
				if (Variables[i].Property == PropertyName)
				{
					return Variables[i].Code;
				}
			}
			return "";
		}

		/// <summary>
		/// Returns the English text for 1033 and the Dutch text for 1043; any other language id, or
		/// an unknown code, gives an empty string.
		/// </summary>
		public static string GetVariableDescription(string VariableCode, int LanguageCode)
		{
			for(int i=0; i<Variables.Length; i++)
			{
				if (Variables[i].Code == VariableCode)
				{
					if (LanguageCode==1033)
					{
						return Variables[i].DescriptionEN;
					}
					else if (LanguageCode==1043)
					{
						return Variables[i].DescriptionNL;
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Rebuilds a token for a property from its alignment, the reverse of GetAlignment: Right
		/// and Decimal give &gt;..&gt;, HCenter gives &lt;..&gt;, and anything else gives
		/// &lt;..&lt;; e.g. ("Amount", "Right") gives &gt;AM&gt;. A null HAlign gives null, and an
		/// unknown property gives just the two framing characters.
		/// </summary>
		public static string VariableNameToFriendly(string variableName, string HAlign)
		{
			string varName=null;
			if (HAlign!=null)
			{
				string BeginChars="<";
				string EndChars="<";
				switch(HAlign)
				{
					case "Right":
						BeginChars=">";
						EndChars=">";
						break;
					case "HCenter":
						BeginChars="<";
						EndChars=">";
						break;
					case "Decimal":
						BeginChars=">";
						EndChars=">";
						break;
				}
				varName = GetVariableCode(variableName);
				varName = BeginChars + varName + EndChars;
			}
			return varName;
		}

		/// <summary>
		/// One piece of a parsed line: its start column (or anchor column for a variable), its
		/// text, and whether it is a variable token.
		/// </summary>
		private struct LinePart
		{
			public int	Position;
			public string Text;
			public bool	IsVariable;
		}

		/// <summary>
		/// Cuts one line into text and variable parts, then emits one field per part and advances
		/// LineNumber through the ref parameter, so numbering runs on across lines. Returns false,
		/// with an empty list, only when an ArgumentException occurs while cutting.
		/// </summary>
		private static bool ParseLine(ref int LineNumber, string Line, out ArrayList Lines)
		{
			Lines = new ArrayList();

			int TextPointer = 0;
			// Room for 256 parts in one line.
			LinePart[] LineParts = new LinePart[256];
			int pStart = 0;

			try
			{
				// A token is any bracket character, two capital letters and another bracket
				// character, whether or not the code is in the table.
				System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[<>][A-Z][A-Z][<>]");
				System.Text.RegularExpressions.Match match = reg.Match(Line);
				if (match.Success)
				{
					while (match.Success)
					{
						// Text between the previous token and this one; leading spaces are dropped
						// from the text but counted into its column, so in "  Net >AM>" the text
						// part is "Net " at column 2.
						string SubString = Line.Substring(pStart, match.Index-pStart);
						string SubStringTrimmed = SubString.TrimStart();
						// A run of spaces alone still becomes a part, with empty text, which
						// FormatLine writes as a single space; e.g. "<AM>  <CN>" yields an empty
						// text part at column 6.
						if (SubString.Length>0)
						{
							LineParts[TextPointer] = new LinePart();
							LineParts[TextPointer].Position = pStart+(SubString.Length-SubStringTrimmed.Length);
							LineParts[TextPointer].Text = SubStringTrimmed;
							LineParts[TextPointer].IsVariable = false;
							TextPointer++;
						}

						LineParts[TextPointer] = new LinePart();
						LineParts[TextPointer].Text = Line.Substring(match.Index, match.Length);
						// The token's column is anchored by its alignment: left tokens at their
						// first character, right tokens at their last, and centred ones two
						// characters in; so >AM> at index 6 gets position 9.
						string Test = GetAlignment(LineParts[TextPointer].Text);
						if (Test == "Left")
						{
							LineParts[TextPointer].Position = match.Index;
						}
						else if (Test == "Right")
						{
							LineParts[TextPointer].Position = match.Index + match.Length - 1;
						}
						else if (Test == "HCenter")
						{
							LineParts[TextPointer].Position = match.Index + match.Length/2;
						}
						LineParts[TextPointer].IsVariable = true;
						TextPointer++;

						// Continue after the token so the next text slice starts right behind it.
						pStart = match.Index+match.Length;
						match = match.NextMatch();
					}

					// Text after the last token becomes the final part when anything is left.
					string RemainingString = Line.Substring(pStart);
					string RemainingStringTrimmed = RemainingString.TrimStart();
					if (RemainingString.Length>0)
					{
						LineParts[TextPointer] = new LinePart();
						LineParts[TextPointer].Position = pStart+(RemainingString.Length-RemainingStringTrimmed.Length);
						LineParts[TextPointer].Text = RemainingStringTrimmed;
						LineParts[TextPointer].IsVariable = false;
						TextPointer++;
					}
				}
				else
				{
					// A line without tokens is one text part at column 0, kept untrimmed, so an
					// empty line becomes a field whose value is a single space.
					LineParts[TextPointer] = new LinePart();
					LineParts[TextPointer].Position = 0;
					LineParts[TextPointer].Text = Line;
					LineParts[TextPointer].IsVariable = false;
					TextPointer++;
				}
			}
			catch(ArgumentException)
			{
				return false;
			}

			// Only the first field emitted for this line carries NewLine; every later one gets
			// false.
			bool NewLine = true;
			// Two passes write all variable fields of the line before its text fields, each with
			// row 0 and its own column.
			for (int RunNo=0; RunNo<2; RunNo++)
			{
				// RunNo=0 Variables first
				// RunNo=1 Text second
				for (int index=0; index<TextPointer; index++)
				{
					LinePart Part = LineParts[index];
					if (Part.IsVariable && RunNo==0)
					{
						// The alignment is read before the framing characters are stripped, which
						// leaves the two-letter code for the lookup.
						string HAlign=GetAlignment(Part.Text);
						Part.Text=Part.Text.Remove(0, 1);
						Part.Text=Part.Text.Remove(Part.Text.Length-1, 1);
						string Type;
						// An unknown code yields type Text and an empty property, which FormatLine
						// leaves out.
						string Property = GetVariableProperty(Part.Text, out Type);
						Lines.Add(FormatLine(LineNumber, null, Type, null, Property, HAlign, Part.Position, 0, NewLine));
						LineNumber++;
						NewLine = false;
					}
					else if (!Part.IsVariable && RunNo>0)
					{
						// Text parts are written as left-aligned Text fields.
						Lines.Add(FormatLine(LineNumber, null, "Text", Part.Text, null, "Left", Part.Position, 0, NewLine));
						LineNumber++;
						NewLine = false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Builds the full field list for a block of text and always returns true. The first field
		/// is a fixed SUBGROUP opener numbered 1, lines are numbered from 2 on, and a SUBGROUP
		/// closer takes the number after the last line. E.g. "  Net &gt;AM&gt;" gives the opener
		/// 01, the variable as 02 with Position(9,0), Net as 03 with Position(2,0), and the closer
		/// as 04.
		/// </summary>
		public static bool Parse(string Text, out ArrayList Lines)
		{
			Lines = new ArrayList();
			Lines.Add(FormatLine(1, null, "Text", "<SUBGROUP>", null, null, null, null, true));
			int LineNumber=2;
			string NewLine="";
			for (int CharPointer=0; CharPointer<Text.Length; CharPointer++)
			{
				// Carriage returns are skipped and each newline ends a line, so both \n and \r\n
				// endings give the same lines.
				char Chr = Text[CharPointer];
				if (Chr == '\n')
				{
					ArrayList Lines2 = null;
					// A line whose parsing fails is dropped and the rest go on.
					if (ParseLine(ref LineNumber, NewLine, out Lines2)==true)
					{
						for (int i=0; i<Lines2.Count; i++)
						{
							Lines.Add(Lines2[i]);
						}
					}
					NewLine="";
				}
				else if (Chr == '\r')
				{
				}
				else
				{
					NewLine = NewLine + Chr;
				}
			}
			// Text that does not end in a newline still has its last line parsed here.
			if (NewLine.Length>0)
			{
				ArrayList Lines2 = null;
				if (ParseLine(ref LineNumber, NewLine, out Lines2)==true)
				{
					for (int i=0; i<Lines2.Count; i++)
					{
						Lines.Add(Lines2[i]);
					}
				}
			}
			// FormatLine turns the negated number back into the same positive number, so the
			// closer uses the next free field number.
			Lines.Add(FormatLine(LineNumber*-1, null, "Text", "</SUBGROUP>", null, null, null, null, true));
			return true;
		}

	}
}
