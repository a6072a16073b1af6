/// <summary>
/// Game languages; the name picks the Localization resource that VSLocalization loads.
/// </summary>
public enum LANGUAGE
{
	EN,
	FR,
	ES,
	IT,
	DE,
	RU,
	PT,
	CH
}
