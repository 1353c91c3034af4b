/// <summary>
/// Resourcesフォルダにあるファイルパス
/// </summary>
public static class ListResFile
{
    /// <summary>
    /// These paths repeat the ListResDir names as literals and carry no file extension.
    /// </summary>
    public const string ASSET_ES3_DEFAULTS = "ES3/ES3Defaults";

    public const string PREFAB_LOADING_GROUP = "img/loading_group";

    public const string PREFAB_SAVING_GROUP = "img/saving_group";
}
