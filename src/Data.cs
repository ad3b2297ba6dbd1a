/// <summary>
/// The game's data sheets. Each is Init'ed once, before its first use, since a sheet's rows are null
/// until Init runs. Talk walks the dialog lines as typed rows, so dialogs holds the sheet's rows.
/// </summary>
public static class Data
{
    public static readonly DataTypes.SheetScenes scenes = new DataTypes.SheetScenes();
    public static readonly DataTypes.Dialogs[] dialogs;
    public static readonly DataTypes.SheetSettings settings = new DataTypes.SheetSettings();
    public static readonly DataTypes.SheetLang lang = new DataTypes.SheetLang();

    static Data()
    {
        scenes.Init();
        settings.Init();
        lang.Init();

        DataTypes.SheetDialogs sheet = new DataTypes.SheetDialogs();
        sheet.Init();
        dialogs = sheet.ToArray();
    }
}
