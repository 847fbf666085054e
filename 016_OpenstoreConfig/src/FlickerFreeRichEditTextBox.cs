using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OpenstoreConfig
{
	/// <summary>
	/// The receipt designer's text box: colours the variable tokens (as FormatParser reads them)
	/// and lets the caller hold back painting while it recolours.
	/// </summary>
	public class FlickerFreeRichEditTextBox : RichTextBox
	{
		const int WM_PAINT = 0x000F;

		/// <summary>While false, paint messages are dropped.</summary>
		public static bool _Paint = true;

		/// <summary>True while the box colours its own text, so TextChanged handlers can skip it.</summary>
		public bool populating;

		static readonly Regex Token = new Regex(@"[<>][A-Z][A-Z][<>]");

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PAINT && !_Paint)
			{
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		public void MakeColorSyntaxForAllText(string text)
		{
			ColorRange(0, text);
		}

		public void MakeColorSyntaxForCurrentLine()
		{
			int line = GetLineFromCharIndex(SelectionStart);
			int start = GetFirstCharIndexFromLine(line);
			if (start < 0 || line >= Lines.Length)
				return;
			ColorRange(start, Lines[line]);
		}

		// Colours text that starts at offset: variable tokens blue, the rest black.
		void ColorRange(int offset, string text)
		{
			populating = true;
			int selStart = SelectionStart, selLength = SelectionLength;
			try
			{
				Select(offset, text.Length);
				SelectionColor = Color.Black;
				foreach (Match match in Token.Matches(text))
				{
					if (!FormatParser.IsVariableName(match.Value))
						continue;
					Select(offset + match.Index, match.Length);
					SelectionColor = Color.Blue;
				}
			}
			finally
			{
				Select(selStart, selLength);
				SelectionColor = Color.Black;
				populating = false;
			}
		}
	}
}
