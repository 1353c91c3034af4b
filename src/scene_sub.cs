/*
 * pfQuesSet wraps two serialized sprite atlases in libSprite objects during Awake and holds the
 * question data array. quesDat holds shared constants for the question count, the modes, the 9 by
 * 9 grid and the timer limit.
 */
using UnityEngine;
using UnityEngine.U2D;

public class pfQuesSet : MonoBehaviour
{
    // 画像リソース設定.
    [SerializeField]
    SpriteAtlas chgparts_atlas;
    [SerializeField]
    SpriteAtlas howto_atlas;

    // パーツ画像.
    public libSprite spr_chgp;
    public libSprite spr_howto;

    // 問題データ.
    [SerializeField]
    public gmQuesXml[] ques_data = new gmQuesXml[quesDat.QUES_ALL_NUM];

    public void init()
    {

    }

    void Awake()
    {
        // This runs in Awake, so the wrappers exist before any Start runs.
        spr_chgp = new libSprite(chgparts_atlas);
        spr_howto = new libSprite(howto_atlas);
    }
    
    void Start()
    {
    }

    void Update()
    {
    }
}

// 定義.
public static class quesDat
{
    /// <summary>
    /// 300 questions, which the stage menu lays out as 3 modes of 100.
    /// </summary>
    public const int QUES_ALL_NUM = 300;
    public const int MODE_EASY = 0;
    public const int MODE_NORMAL = 1;
    public const int MODE_HARD = 2;
    public const int MODE_MAX = 3;

    // 作成にあたり4mの一マスを64とする.
    // それを横9x縦9mにしたい訳だが、Unityはｙ軸がプラスになるので、注意.
    public const int NMP_N = 9;         // 横.
    public const int NMP_W = NMP_N;     // 横.
    public const int NMP_H = NMP_N;     // 縦.
    /// <summary>
    /// 81 cells. NMP_POS(x, y) = x + y*9 numbers them row by row; for example, x 2, y 3 gives 29.
    /// </summary>
    public const int NMP_MAX = NMP_N * NMP_N;   // 配列最大.
    public const int NMP_SIZE = 64;       // 1マス64単位.

    // x, yは左上から0オリジン.また、x優先になる.
    public static int NMP_POS(int x, int y) { return x + y * NMP_N; }

    // 測定時間 最大
    public static int GTIME_MAX = (libGame.gfps * 60 * 100) - 1;
}
