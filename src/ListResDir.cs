/// <summary>
/// Resourcesフォルダにあるファイルのdir名
/// </summary>
public static class ListResDir
{
    /// <summary>
    /// These values form the first segment of each path in ListResFile.
    /// </summary>
    public const string ES3 = "ES3";
    public const string IMG = "img";
}
