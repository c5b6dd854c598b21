namespace Microcharts.Shared.Helpers
{
	// Languages with a bundled font; English is the default.
	public enum Language {
		English,
		Thai,
		Korean,
		Japanese
	}
}
