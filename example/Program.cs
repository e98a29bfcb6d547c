/*
 * Drives a Rendering from outside: sets the camera, sends three mouse events, counts frames for
 * two seconds, then resets and stops it, printing state after each stage.
 */
using System;
using System.Threading;

// Plays the caller's part: places the camera, drags the mouse and runs a two-second render loop.
Rendering rendering = new Rendering();
rendering.SetCamera(0f, 2f, -10f, 30f * rendering.DEG, 45f * rendering.DEG, 0f);
rendering.TransformCameraUser(false, false, 100f, 300f);
rendering.TransformCameraUser(true, false, 300f, 200f);
rendering.TransformCameraUser(false, true, 300f, 250f);
Console.WriteLine($"drag: lastX {rendering.lastX} lastY {rendering.lastY} lastZ {rendering.lastZ}");
Console.WriteLine($"camera: ({rendering.camX}, {rendering.camY}, {rendering.camZ}) angles ({rendering.camRotX}, {rendering.camRotY}, {rendering.camRotZ})");

uint start = rendering.GetTicks();
// Unsigned subtraction keeps the elapsed time right even if the tick count wraps during the loop.
while (rendering.GetTicks() - start < 2000u)
{
	// CalculateFrameRate measures against dwTimeCur, so set it first.
	rendering.dwTimeCur = rendering.GetTicks();
	rendering.CalculateFrameRate();
	Thread.Sleep(16);
}
Console.WriteLine($"lastFrameRate: {rendering.lastFrameRate}");

rendering.ResetTransformation();
rendering.Stop();
rendering.Finish();
Console.WriteLine($"after reset: lastX {rendering.lastX} lastY {rendering.lastY} lastZ {rendering.lastZ}; working {rendering.working} finish {rendering.finish}");
