// Stand-in for the tweening library's camera fade (a screen fade, so renderer work: plain). It
// keeps the fade's amount.
public static class iTween
{
	public static float cameraFade;
	public static void CameraFadeAdd() { cameraFade = 0f; }
	public static void CameraFadeTo(float amount, float time) { cameraFade = amount; }
	public static void CameraFadeFrom(float amount, float time) { cameraFade = 0f; }
}
