// Small working replacement for the localization plug-in: texts per language, handed in by the
// host, and the change of language.
using System;
using System.Collections.Generic;

public class LanguageManager {
	public static LanguageManager Instance = new LanguageManager();
	public Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();
	public string language;
	public event Action<LanguageManager> OnChangeLanguage;

	public string GetTextValue(string key) => texts[language].GetValueOrDefault(key);

	public void ChangeLanguage(string newLanguage) {
		language = newLanguage;
		OnChangeLanguage?.Invoke(this);
	}
}
