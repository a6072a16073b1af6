/*
 * Awake loads the JSON for currentLang from Resources/Localization once; the lookups then walk
 * that data by object keys or array indexes. TXTL and TXTL2 take a fixed number of keys, ATXTL and
 * ATXTLCNT read and count an array, and ATXTL2 follows any path.
 */
using LitJson;
using UnityEngine;

public class VSLocalization : MonoBehaviour
{
	public static VSLocalization instance;

	public LANGUAGE currentLang = LANGUAGE.EN;
	public string comingSoon = "COMING SOON";

	private JsonData _texts;

	void Awake()
	{
		instance = this;
		_texts = JsonMapper.ToObject(((TextAsset)Resources.Load("Localization/" + currentLang)).text);
	}

	public string TXTL(string a, string b)
	{
		return (string)_texts[a][b];
	}

	public string TXTL2(string a, string b, string c)
	{
		return (string)_texts[a][b][c];
	}

	public string ATXTL(string array, int i)
	{
		return (string)_texts[array][i];
	}

	public int ATXTLCNT(string array)
	{
		return _texts[array].Count;
	}

	public JsonData ATXTL2(params string[] path)
	{
		JsonData data = _texts;
		foreach (string key in path)
		{
			data = data[key];
		}
		return data;
	}
}
