using System;
using System.Collections.Generic;

namespace De.Selmerex.GlView.Geometry
{
	/// <summary>
	/// Delaunay triangulation of points in the x-y plane (a z per point is carried along, e.g. the
	/// height of a scanned point). Points and triangles are numbered from 1: Vertex[1] is the first
	/// point added, and GenTriangles fills Triangle[1] to Triangle[n].
	/// </summary>
	public class Delaunay
	{
		public struct dVertex
		{
			public float x, y, z;
			/// <summary>Unit normal of the surface at the point, the mean of its triangles' normals.</summary>
			public float nx, ny, nz;
		}

		public struct dTriangle
		{
			/// <summary>The corners, as numbers of Vertex; counter-clockwise seen from above.</summary>
			public int vv0, vv1, vv2;
			/// <summary>Set by a caller to leave the triangle out (e.g. outside a trimming curve).</summary>
			public bool toBeRemoved;
		}

		private struct Work
		{
			public int a, b, c;
			public double xc, yc, r2;
			public bool complete;
		}

		public dVertex[] Vertex = new dVertex[16];
		public dTriangle[] Triangle = new dTriangle[1];
		private int myCount = 0;

		public void AddPoint(float x, float y)
		{
			AddPoint3D(x, y, 0);
		}

		public void AddPoint3D(float x, float y, float z)
		{
			// Room for the points and the three corners of the enclosing triangle that
			// GenTriangles puts behind them.
			if (myCount + 4 >= Vertex.Length)
			{
				Array.Resize(ref Vertex, Vertex.Length * 2);
			}
			myCount++;
			Vertex[myCount].x = x;
			Vertex[myCount].y = y;
			Vertex[myCount].z = z;
		}

		/// <summary>
		/// Triangulates all points added so far (Bowyer-Watson: each point in turn removes the
		/// triangles whose circumcircle holds it and joins the edges of that hole). Returns the
		/// number of triangles; fewer than three points give none.
		/// </summary>
		public int GenTriangles()
		{
			int nv = myCount;
			Triangle = new dTriangle[1];
			if (nv < 3)
			{
				return 0;
			}

			double xmin = Vertex[1].x, xmax = xmin, ymin = Vertex[1].y, ymax = ymin;
			for (int i = 2; i <= nv; i++)
			{
				xmin = Math.Min(xmin, Vertex[i].x);
				xmax = Math.Max(xmax, Vertex[i].x);
				ymin = Math.Min(ymin, Vertex[i].y);
				ymax = Math.Max(ymax, Vertex[i].y);
			}
			double dmax = Math.Max(Math.Max(xmax - xmin, ymax - ymin), 1e-6);
			double xmid = (xmax + xmin) / 2, ymid = (ymax + ymin) / 2;

			// An enclosing triangle far around all points; its corners are removed at the end.
			Vertex[nv + 1].x = (float)(xmid - 20 * dmax);
			Vertex[nv + 1].y = (float)(ymid - dmax);
			Vertex[nv + 2].x = (float)xmid;
			Vertex[nv + 2].y = (float)(ymid + 20 * dmax);
			Vertex[nv + 3].x = (float)(xmid + 20 * dmax);
			Vertex[nv + 3].y = (float)(ymid - dmax);

			// Points go in from left to right, so a triangle whose circumcircle lies wholly left
			// of the current point can never change again.
			int[] order = new int[nv];
			for (int i = 0; i < nv; i++)
			{
				order[i] = i + 1;
			}
			Array.Sort(order, (p, q) => Vertex[p].x.CompareTo(Vertex[q].x));

			List<Work> tris = new List<Work>();
			tris.Add(MakeWork(nv + 1, nv + 2, nv + 3));
			Dictionary<long, int> edges = new Dictionary<long, int>();
			List<long> edgeOrder = new List<long>();

			foreach (int p in order)
			{
				double px = Vertex[p].x, py = Vertex[p].y;
				edges.Clear();
				edgeOrder.Clear();
				for (int j = tris.Count - 1; j >= 0; j--)
				{
					Work t = tris[j];
					if (t.complete)
					{
						continue;
					}
					double dx = px - t.xc, dy = py - t.yc;
					double tol = t.r2 * 1e-9;
					if (dx > 0 && dx * dx > t.r2 + tol)
					{
						t.complete = true;
						tris[j] = t;
						continue;
					}
					if (dx * dx + dy * dy <= t.r2 + tol)
					{
						AddEdge(edges, edgeOrder, t.a, t.b);
						AddEdge(edges, edgeOrder, t.b, t.c);
						AddEdge(edges, edgeOrder, t.c, t.a);
						tris[j] = tris[tris.Count - 1];
						tris.RemoveAt(tris.Count - 1);
					}
				}
				// An edge met twice lay between two removed triangles: only the hole's outline
				// stays, and each of its edges gets a triangle with the new point.
				foreach (long key in edgeOrder)
				{
					if (edges[key] == 1)
					{
						tris.Add(MakeWork((int)(key >> 32), (int)(key & 0xFFFFFFFF), p));
					}
				}
			}

			List<dTriangle> result = new List<dTriangle>();
			result.Add(new dTriangle());
			foreach (Work t in tris)
			{
				if (t.a > nv || t.b > nv || t.c > nv)
				{
					continue;
				}
				dTriangle d = new dTriangle();
				d.vv0 = t.a;
				if (Cross2D(t.a, t.b, t.c) >= 0)
				{
					d.vv1 = t.b;
					d.vv2 = t.c;
				}
				else
				{
					d.vv1 = t.c;
					d.vv2 = t.b;
				}
				result.Add(d);
			}
			Triangle = result.ToArray();
			UpdateNormals(nv);
			return Triangle.Length - 1;
		}

		private static void AddEdge(Dictionary<long, int> aEdges, List<long> aOrder, int a, int b)
		{
			long key = ((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b);
			int n;
			if (aEdges.TryGetValue(key, out n))
			{
				aEdges[key] = n + 1;
			}
			else
			{
				aEdges[key] = 1;
				aOrder.Add(key);
			}
		}

		private Work MakeWork(int a, int b, int c)
		{
			Work w = new Work();
			w.a = a;
			w.b = b;
			w.c = c;
			double ax = Vertex[a].x, ay = Vertex[a].y, bx = Vertex[b].x, by = Vertex[b].y, cx = Vertex[c].x, cy = Vertex[c].y;
			double d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
			if (Math.Abs(d) < 1e-30)
			{
				// Three points on a line have no finite circle: the sliver counts as holding every
				// later point, so the next point removes it.
				w.xc = (ax + bx + cx) / 3;
				w.yc = (ay + by + cy) / 3;
				w.r2 = double.MaxValue / 4;
				return w;
			}
			double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
			w.xc = (a2 * (by - cy) + b2 * (cy - ay) + c2 * (ay - by)) / d;
			w.yc = (a2 * (cx - bx) + b2 * (ax - cx) + c2 * (bx - ax)) / d;
			w.r2 = (ax - w.xc) * (ax - w.xc) + (ay - w.yc) * (ay - w.yc);
			return w;
		}

		private double Cross2D(int a, int b, int c)
		{
			return (Vertex[b].x - Vertex[a].x) * (double)(Vertex[c].y - Vertex[a].y) - (Vertex[b].y - Vertex[a].y) * (double)(Vertex[c].x - Vertex[a].x);
		}

		private void UpdateNormals(int aCount)
		{
			double[,] n = new double[aCount + 1, 3];
			for (int i = 1; i < Triangle.Length; i++)
			{
				dVertex a = Vertex[Triangle[i].vv0], b = Vertex[Triangle[i].vv1], c = Vertex[Triangle[i].vv2];
				float[] f = Vector.Normal(new float[] { a.x, a.y, a.z }, new float[] { b.x, b.y, b.z }, new float[] { c.x, c.y, c.z });
				foreach (int v in new int[] { Triangle[i].vv0, Triangle[i].vv1, Triangle[i].vv2 })
				{
					// The face normal is as long as twice the triangle's area, so large triangles
					// weigh more.
					n[v, 0] += f[0];
					n[v, 1] += f[1];
					n[v, 2] += f[2];
				}
			}
			for (int v = 1; v <= aCount; v++)
			{
				double l = Math.Sqrt(n[v, 0] * n[v, 0] + n[v, 1] * n[v, 1] + n[v, 2] * n[v, 2]);
				Vertex[v].nx = l > 0 ? (float)(n[v, 0] / l) : 0;
				Vertex[v].ny = l > 0 ? (float)(n[v, 1] / l) : 0;
				Vertex[v].nz = l > 0 ? (float)(n[v, 2] / l) : 1;
			}
		}
	}
}
