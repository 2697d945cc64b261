/*
 * Clipper triangulates the outline, and each triangle's corners become mesh vertices; the mesh
 * goes on new renderer and filter components added to this object.
 */
using System.Collections.Generic;
using UnityEngine;
using Clipper2Lib;

/// <summary>
/// Fills a polygon, given by its outline, with a mesh of triangles.
/// </summary>
public class PolygonTester : MonoBehaviour
{
	public void addValues(Vector2[] vertices2D)
	{
		PathD outline = new PathD();
		foreach (Vector2 v in vertices2D) {
			outline.Add(new PointD(v.x, v.y));
		}
		PathsD triangles;
		Clipper.Triangulate(new PathsD { outline }, 2, out triangles);

		List<Vector3> vertices = new List<Vector3>();
		List<int> indices = new List<int>();
		foreach (PathD triangle in triangles) {
			foreach (PointD p in triangle) {
				// Each corner gets its own vertex, so shared corners repeat, and each index is the
				// vertex's place in the list: the second triangle uses 3, 4 and 5.
				indices.Add(vertices.Count);
				vertices.Add(new Vector3((float)p.x, (float)p.y, 0));
			}
		}

		Mesh msh = new Mesh();
		msh.vertices = vertices.ToArray();
		msh.triangles = indices.ToArray();
		gameObject.AddComponent<MeshRenderer>();
		MeshFilter filter = gameObject.AddComponent<MeshFilter>();
		filter.mesh = msh;
	}
}
