/// <summary>
/// Named string keys, one for language and six for URLs. The names differ from the values, so
/// WEB_CONTENT_DIR holds "cdn_url".
/// </summary>
public static class Parameters {

	public const string LANGUAGE = "language";
	public const string WEB_CONTENT_DIR = "cdn_url";
	public const string LOCALIZATION_DIR = "localization_url";
	public const string DESIGNER_URL = "designer_url";
	public const string QUALCOMM_URL = "qualcomm_url";
	public const string VIDEOGAME_URL = "videogame_url";
	public const string MOBILE_URL = "mobile_url";
	
}
