/*
 * Swaps an Image's sprite between its _2GP and _3KB variants from the master atlas, to match
 * whether the keyboard is in use. Update calls ChgImage every frame until it returns true, then
 * stops calling it. ChgImage returns false while canvasField, its atlas or libCon is missing, or
 * while the first-key check fails.
 */
using UnityEngine;
using UnityEngine.UI;

public class obj_btn_support : MonoBehaviour
{
    /// <summary>
    /// Set once ChgImage reports done. After that the swap never runs again for this component, so
    /// later device changes are not applied here.
    /// </summary>
    private bool first_check;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// true means finished, including the cases where nothing can be swapped. false means retry
    /// next frame because the canvas, atlas, input controller or first input is not ready.
    /// </summary>
    private bool ChgImage()
    {
        Image image = gameObject.GetComponent<Image>();
        if (image == null)
        {
            Debug.LogWarning("[!WARNING!] No Image!! " + name);
            return true;
        }
        Sprite spr = image.sprite;
        if (spr == null) return true;
        bool gp_flg = spr.name.Contains("_2GP");
        bool key_flg = spr.name.Contains("_3KB");
        if ((!gp_flg) && (!key_flg))
        {
            Debug.LogWarning("[!WARNING!] " + spr.name + " No 2GP,3KB");
            return true;
        }
        if( canvasField.Instance == null ) return false;
        if (canvasField.Instance.getMasterAtlas() == null)
        {
             return false;
        }
        // 入力デバイス判定.
        if( libCon.Instance != null )
        {
            if( !(libCon.Instance.FirstKey_Check()) ) return false;

            libGame.log("[sp]" + spr.name + " , " + canvasField.Instance.getMasterAtlas().Atlas_ChkSprite(spr.name).ToString());
            
            // If the keyboard is in use, the _3KB variant is chosen; otherwise the _2GP one is. A
            // sprite that already matches is left alone.
            if ( libCon.Instance.KeyBoard_UseFlg() )
            {
                if( !key_flg )
                {
                    // Replaces the last four characters, the suffix, with the other suffix; for
                    // example, btn_a_2GP becomes btn_a_3KB.
                    string chg = spr.name.Substring(0, spr.name.Length - 4) + "_3KB";
                    libGame.log(" chg image __ " + spr.name + " -> " + chg);
                    gameObject.GetComponent<Image>().sprite = canvasField.Instance.getMasterAtlas().Atlas_GetSpriteN(chg);
                }
            }
            else
            {
                if ( !gp_flg )
                {
                    string chg = spr.name.Substring(0, spr.name.Length - 4) + "_2GP";
                    libGame.log(" chg image __ " + spr.name + " -> " + chg);
                    gameObject.GetComponent<Image>().sprite = canvasField.Instance.getMasterAtlas().Atlas_GetSpriteN(chg);
                }
            }
        }
        else
        {
            return false;
        }
        return true;
    }


    // Update is called once per frame
    void Update()
    {
        if (!first_check)
        {
            if ( ChgImage() )
            {
                first_check = true; 
            }
        }
    }
}
