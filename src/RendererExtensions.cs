/*
 * An extension method that reports whether a renderer's bounding box intersects a camera's view
 * frustum.
 */
using UnityEngine;
public static class RendererExtensions
{
	// Visibility of a render changes.
	public static bool IsVisibleFrom(this Renderer renderer, Camera camera)
	{
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}
}
