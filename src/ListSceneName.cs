/// <summary>
/// シーン名
/// </summary>
public static class ListSceneName
{
    /// <summary>
    /// Each of the four sw scenes has a matching name that ends in Settings, and every constant's
    /// name equals its value.
    /// </summary>
    public const string swLogoScene = "swLogoScene";
    public const string swLogoSceneSettings = "swLogoSceneSettings";
    public const string swTitleScene = "swTitleScene";
    public const string swTitleSceneSettings = "swTitleSceneSettings";
    public const string swMenuScene = "swMenuScene";
    public const string swMenuSceneSettings = "swMenuSceneSettings";
    public const string swGameScene = "swGameScene";
    public const string swGameSceneSettings = "swGameSceneSettings";

    /// <summary>
    /// Among the ran names, only displayfade and menu_scene have a Settings counterpart, while
    /// title and play_scene have none.
    /// </summary>
    public const string ran_1_1_title = "ran_1_1_title";
    public const string ran_9_displayfade = "ran_9_displayfade";
    public const string ran_9_displayfadeSettings = "ran_9_displayfadeSettings";
    public const string ran_2_1_menu_scene = "ran_2_1_menu_scene";
    public const string ran_2_1_menu_sceneSettings = "ran_2_1_menu_sceneSettings";
    public const string ran_3_1_play_scene = "ran_3_1_play_scene";
}
