using UnityEngine;

/// <summary>
/// Picks the language that text is shown in.
/// </summary>
public class SC_Lang {
    static internal WordCountry Country;

    static public void LangChange() {
        if (SC_Global.ForceLang == 1) {
            Country = WordCountry.Foreign;
        } else if (SC_Global.ForceLang == 2) {
            Country = WordCountry.Japan;
        } else {
            Country = Application.systemLanguage == SystemLanguage.Japanese ? WordCountry.Japan : WordCountry.Foreign;
        }
    }
}
