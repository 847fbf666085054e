/*
 * A fixed list of seven languages, each a two-letter abbreviation with a numeric language id.
 * GetLangAbbreviation searches by id and returns an empty string when none matches, while
 * GetLanguage and Count give access to the list by position, in the order added.
 */
using System.Collections;

namespace OpenstoreConfig
{
	class Language
	{
		public string	abbreviation;
		public int		langId;
		
		public Language(string abbreviation, int langId)
		{
			this.abbreviation = abbreviation;
			this.langId = langId;
		}
	}

	class Languages
	{
		private ArrayList	languages;

		public Languages()
		{
			languages = new ArrayList();
			languages.Add(new Language("NL", 1043));
			languages.Add(new Language("EN", 1033));
			languages.Add(new Language("DE", 1031));
			languages.Add(new Language("FR", 1036));
			languages.Add(new Language("SV", 1053));
			languages.Add(new Language("SP", 3082));
			languages.Add(new Language("PT", 2070));
		}

		public string GetLangAbbreviation(int langId)
		{
			foreach(Language language in languages)
			{
				if (language.langId == langId)
				{
					return language.abbreviation;
				}
			}
			return "";
		}

		public Language GetLanguage(int index)
		{
			return (Language)languages[index];
		}

		public int Count()
		{
			return languages.Count;
		}
	}
}
