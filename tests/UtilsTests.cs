/*
 * Checks that Utils.FadeOut ends close to the opacity less the step, and that a fade which would
 * leave the 0 to 1 range keeps the opacity as it was.
 */
using System.Windows.Forms;
using Xunit;

namespace Ceasuri.Tests {
	public class UtilsTests {
		[Fact]
		public void FadeOutEndsNearTheTarget()
		{
			using(Form form = new Form()) {
				form.Opacity = 0.99;
				Utils.FadeOut(form, 0.29f);
				Assert.Equal(0.70, form.Opacity, 2);
			}
		}

		[Fact]
		public void FadesThatWouldLeaveZeroToOneChangeNothing()
		{
			using(Form form = new Form()) {
				form.Opacity = 0.5;
				Utils.FadeOut(form, 0.6f);
				Assert.Equal(0.5, form.Opacity, 3);
				form.Opacity = 0.8;
				Utils.FadeIn(form, 0.3f);
				Assert.Equal(0.8, form.Opacity, 3);
			}
		}
	}
}
