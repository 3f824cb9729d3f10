// Replacement for the renderer extension that the game carried (IsVisibleFrom), written from its
// caller scrollingscript: whether the renderer's bounds lie in the camera's view.
using UnityEngine;

public static class RendererExtensions {
	public static bool IsVisibleFrom (this Renderer renderer, Camera camera) {
		return camera.Sees (renderer.bounds);
	}
}
