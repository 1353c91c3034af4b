/*
 * Watches the Animator on the same GameObject every frame and reacts once its layer 0 state
 * carries a given tag. Obj_endact runs its stored callback, then destroys either the GameObject or
 * only itself. Obj_enddel just destroys the GameObject on the end tag.
 */
using UnityEngine;

// endタグを見つけたらActionを発生させる.
public class Obj_endact : MonoBehaviour
{
    private string tag_name = "end";
    System.Action cb_act;
    bool end_del;
    public void pushAct(System.Action push_cb, bool del_flg = true, string tagn = "end")
    {
        cb_act = push_cb;
        end_del = del_flg;
        tag_name = tagn;
    }

    void Update()
    {
        if (this.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag(tag_name))
        {
            if (cb_act != null) cb_act();
            if (end_del) Destroy(this.gameObject);
            else DestroyImmediate(this);
        }
    }
}
public class Obj_enddel : MonoBehaviour
{
    void Update()
    {
        if (this.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("end"))
        {
            Destroy(this.gameObject);
        }
    }
}
