/*
 * xUnit tests of Rendering's frame counting, mouse camera drags and reset, each on a fresh
 * instance.
 */
using Xunit;

public class RenderingTests
{
	[Fact]
	public void FrameRateMovesToLastFrameRateEachSecond()
	{
		var r = new Rendering();
		r.dwTimeCur = 999u;
		r.CalculateFrameRate();
		r.CalculateFrameRate();
		Assert.Equal(2, r.frameRate);
		Assert.Equal(0, r.lastFrameRate);

		// 1000 ms after the starting tick of zero, the count of 2 moves to lastFrameRate and
		// restarts at 1 for this frame.
		r.dwTimeCur = 1000u;
		r.CalculateFrameRate();
		Assert.Equal(2, r.lastFrameRate);
		Assert.Equal(1, r.frameRate);
		Assert.Equal(1000u, r.lastTick);

		// Across the wrap past uint.MaxValue, 999 ms is still within the second and 1000 ms is not.
		r.lastTick = uint.MaxValue - 499u;
		// 499 - (uint.MaxValue - 499) wraps to 999, under a second, so frameRate only grows to 2.
		r.dwTimeCur = 499u;
		r.CalculateFrameRate();
		Assert.Equal(2, r.frameRate);
		r.dwTimeCur = 500u;
		r.CalculateFrameRate();
		Assert.Equal(2, r.lastFrameRate);
		Assert.Equal(1, r.frameRate);
	}

	[Fact]
	public void MouseDragRotatesAndZoomsTheCamera()
	{
		var r = new Rendering();
		r.TransformCameraUser(false, false, 100f, 100f);
		r.TransformCameraUser(true, false, 300f, 50f);
		// x moving 200 pixels gives 0.2 and y falling from 100 to 50 gives 0.05: 0.001 per pixel.
		Assert.Equal(0.2f, r.lastX, 5);
		Assert.Equal(0.05f, r.lastY, 5);

		// A move with the button up, then a press where it ended, adds nothing.
		r.TransformCameraUser(false, false, 700f, 400f);
		r.TransformCameraUser(true, false, 700f, 400f);
		Assert.Equal(0.2f, r.lastX, 5);
		Assert.Equal(0.05f, r.lastY, 5);

		r.TransformCameraUser(false, true, 700f, 500f);
		// The drag starts from 700,400, so 100 pixels gives 0.1 and rotation stays.
		Assert.Equal(0.1f, r.lastZ, 5);
		Assert.Equal(0.2f, r.lastX, 5);
	}

	[Fact]
	public void ResetTransformationKeepsTheCamera()
	{
		var r = new Rendering();
		r.SetCamera(1f, 2f, 3f, 4f, 5f, 6f);
		r.TransformCameraUser(false, false, 10f, 10f);
		r.TransformCameraUser(true, true, 50f, 90f);
		r.UpOffset = 2f;
		r.ResetTransformation();

		Assert.Equal(new[] { 0f, 0f, 0f, 0f, 0f, 0f, 0f },
			new[] { r.lastX, r.lastY, r.lastZ, r.startX, r.startY, r.startZ, r.UpOffset });
		Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f, 6f },
			new[] { r.camX, r.camY, r.camZ, r.camRotX, r.camRotY, r.camRotZ });
	}
}
