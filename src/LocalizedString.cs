using UnityEngine;

/// <summary>
/// Texts of the language sheet in the system's language: Russian, French or German, and English for
/// any other.
/// </summary>
public static class LocalizedString
{
    /// <summary>
    /// A key with no row gives an empty text when emptyIfMissing is set, else the key itself.
    /// </summary>
    public static string Localize(string key, bool emptyIfMissing = false)
    {
        DataTypes.Lang row = Data.lang[key];
        if (row == null)
        {
            return emptyIfMissing ? string.Empty : key;
        }

        switch (Application.systemLanguage)
        {
            case SystemLanguage.Russian:
                return row.value;
            case SystemLanguage.French:
                return row.fr;
            case SystemLanguage.German:
                return row.de;
            default:
                return row.en;
        }
    }
}
