// Stand-in for BlurEffects.Blur, an outside camera image-effect script (a renderer) that blurs the
// view behind the menus. There is no renderer here, so it is a plain behaviour: the game only turns
// it on and off through Behaviour.enabled, which MonoBehaviour already gives.
namespace BlurEffects
{
	public class Blur : UnityEngine.MonoBehaviour { }
}
