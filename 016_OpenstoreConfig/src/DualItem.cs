namespace OpenstoreConfig
{
	/// <summary>
	/// A list item that shows a text and carries a number (country code, language id).
	/// </summary>
	public class DualItem
	{
		public string text;
		public int data;

		public DualItem(string text, int data)
		{
			this.text = text;
			this.data = data;
		}

		public override string ToString()
		{
			return text;
		}
	}
}
