/*
 * Drawing contract with two methods: a ShouldDraw check and an OnDraw call.
 */
namespace Zaltarex.UI
{
	public interface IDrawable
	{
		bool ShouldDraw();

		void OnDraw();
	}
}
