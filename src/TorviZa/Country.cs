/*
 * Countries in the TorviZa namespace. Unkown comes first, so it is the default value 0.
 */
namespace TorviZa {
	
	public enum Country {
		Unkown,
		USA,
		HongKong,
		Belgium,
		Germany,
		Brazil,
		Russia,
		Spain,
		Thailand,
		Hungary,
		Japan,
		Netherlands,
		Greece,
		Finland,
		Italy,
		LatinAmerica,
		Denmark,
		CzechRepublic,
		Korea,
		Romania,
		Norway,
		Sweden,
		Poland,
		Turkey,
		Australia,
		Taiwan
	}
}
