// Stand-in for the tween shortcuts (DOTween): DOScaleX sets the end scale at once instead of animating to it.
namespace DG.Tweening
{
	public class Tweener
	{
	}

	public static class ShortcutExtensions
	{
		// No animation: the x scale jumps to endValue immediately and duration is ignored.
		public static Tweener DOScaleX(this UnityEngine.Transform target, float endValue, float duration)
		{
			UnityEngine.Vector3 old = target.localScale;
			target.localScale = new UnityEngine.Vector3(endValue, old.y, old.z);
			return new Tweener();
		}
	}
}
