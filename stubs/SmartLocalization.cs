// Small replacement for the SmartLocalization plug-in: key=value language files in Localization/ beside the program.
using System.Globalization;

namespace SmartLocalization;

public class LanguageManager {
    public static LanguageManager Instance { get; } = new();
    Dictionary<string, string> texts = new();
    static string FileOf(string language) => Path.Combine(AppContext.BaseDirectory, "Localization", language + ".txt");
    public string GetSupportedSystemLanguage() {
        string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        return File.Exists(FileOf(language)) ? language : null;
    }
    public void ChangeLanguage(string language) => texts = File.ReadLines(FileOf(language)).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
    public string GetTextValue(string key) => texts.GetValueOrDefault(key);
}
