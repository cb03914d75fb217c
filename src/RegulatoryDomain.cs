/*
 * Regions passed to SetRegulatoryDomain, with values fixed explicitly from zero to five.
 */
namespace Brimeto.Zenlelix.IO
{
	public enum RegulatoryDomain { WorldWide = 0, Us = 1, Eu = 2, Japan = 3, NewZealand = 4, Australia = 5 };
}
