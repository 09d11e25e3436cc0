/*
 * Languages in TorviZa. Unkown is the zero default and Base is the last member.
 */
namespace TorviZa {

	public enum Language {
		Unkown,
		Chinese,
		Dutch,
		English,
		French,
		German,
		Portuguese,
		Russian,
		Spanish,
		Thai,
		Hungarian,
		Japanese,
		Greek,
		Finnish,
		Italian,
		Danish,
		Czech,
		Korean,
		Romanian,
		Norwegian,
		Swedish,
		Polish,
		Turkish,
		Base
    }
}
