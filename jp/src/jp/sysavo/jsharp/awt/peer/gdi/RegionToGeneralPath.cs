/*
 * Turns a set of axis-aligned rectangles, either the scans of a Region or rows of pixel runs, into
 * a GeneralPath outline. The constructor makes four linked corner points per rectangle, lets
 * DeleteOverlaps cancel the stretches of edge that two rectangles share and drop zero-length
 * edges, and then snaps very short edges to one point. getGeneralPath walks the resulting point
 * graph into closed subpaths scaled back by granularity; all building happens in the constructor.
 */
using System;

namespace jp.sysavo.jsharp.awt.peer.gdi
{
	public class RegionToGeneralPath
	{
		/// <summary>
		/// Outline corner. HorizontalNext and VerticalNext name the far end of the horizontal and
		/// vertical edge through this point, and Visited marks points a traversal has already used.
		/// </summary>
		private class NPoint
		{
			private void  InitBlock(RegionToGeneralPath enclosingInstance)
			{
				this.cr = enclosingInstance;
			}
			
			public System.Drawing.PointF Point;
			public NPoint HorizontalNext;
			public NPoint VerticalNext;
			public bool Visited;
			private RegionToGeneralPath cr;
			public NPoint(RegionToGeneralPath enclosingInstance, float x, float y)
			{
				InitBlock(enclosingInstance);
				if (enclosingInstance == null)
				{
					((System.Object) enclosingInstance).GetType();
				}
				Point = new System.Drawing.PointF(x, y);
			}
			public virtual float getX()
			{
				return Point.X;
			}
			
			public virtual float getY()
			{
				return Point.Y;
			}
			
			public override System.String ToString()
			{
				return "{x= " + java.lang.Float.toString(getX()) + ", y=" + java.lang.Float.toString(getY()) + "}";
			}
		}
		
		/// <summary>
		/// Clears every Visited mark; each traversal pass in this class calls it first.
		/// </summary>
		private static void  UnmarkVisited(System.Collections.ArrayList list)
		{
			for (int i = 0; i < list.Count; i++)
			{
				NPoint narray = (NPoint) list[i];
				narray.Visited = false;
			}
		}
		
		private NPoint CreatePoint(float x, float y)
		{
			NPoint n = new NPoint(this, x, y);
			nPoints.Add(n);
			return n;
		}
		
		/// <summary>
		/// Links two points as the ends of one horizontal edge, in both directions, so either end
		/// can find the other.
		/// </summary>
		private static void  ConnectHLine(NPoint p0, NPoint p1)
		{
			p0.HorizontalNext = p1;
			p1.HorizontalNext = p0;
		}
		
		private static void  ConnectVLine(NPoint p0, NPoint p1)
		{
			p0.VerticalNext = p1;
			p1.VerticalNext = p0;
		}
		
		private static void  Swap(ref NPoint p, ref NPoint q)
		{
			NPoint tmp = p;
			p = q;
			q = tmp;
		}
		
		private float granularity;
		
		public RegionToGeneralPath(System.Drawing.Region region) : this(region, 10.0f)
		{
		}
		private const float defaultGranularity = 10.0f;
		
		public RegionToGeneralPath(System.Drawing.RectangleF[] scans) : this(scans, 1.0f)
		{
		}
		
		/// <summary>
		/// Each scan rectangle yields corners p0 top-left, p1 top-right, p2 bottom-right and p3
		/// bottom-left, joined into the loop p0-p1-p2-p3. Overlaps are removed before the smoothing
		/// passes pair points through the final links.
		/// </summary>
		public RegionToGeneralPath(System.Drawing.RectangleF[] scans, float granularity)
		{
			nPoints = new System.Collections.ArrayList();
			this.granularity = granularity;
			for (int i = 0; i < scans.Length; i++)
			{
				System.Drawing.RectangleF fRect = scans[i];
				// Corners move by half a unit, so a scan at x 3 of width 1 spans 2.5 to 3.5, and a
				// row's bottom edge sits on the same y as the next row's top edge.
				float left = fRect.Left - 0.5f;
				float right = fRect.Right - 0.5f;
				float bottom = fRect.Bottom - 0.5f;
				float top = fRect.Top - 0.5f;
				NPoint p0 = CreatePoint(left, top);
				NPoint p1 = CreatePoint(right, top);
				NPoint p2 = CreatePoint(right, bottom);
				NPoint p3 = CreatePoint(left, bottom);
				ConnectHLine(p0, p1);
				ConnectHLine(p2, p3);
				ConnectVLine(p1, p2);
				ConnectVLine(p3, p0);
			}
			this.DeleteOverlaps();
			UnmarkVisited(nPoints);
			for (int i = 0;i < nPoints.Count;i++)
			{
				NPoint narray0 = (NPoint) nPoints[i];
				if (narray0.Visited)
				{
					continue;
				}
				else
				{
					narray0.Visited = true;
					NPoint narray1 = narray0.HorizontalNext;
					if (narray1.Visited)
					{
						continue;
					}
					else
					{
						narray1.Visited = true;
						// Each horizontal edge is handled once through its pair. When its ends lie
						// within 1 unit in both x and y, both move to their midpoint, so (2,5) to
						// (3,5) collapses to (2.5,5). The next pass does the same for vertical
						// edges.
						if (java.lang.Math.abs(narray0.getX() - narray1.getX()) <= 1.0f && java.lang.Math.abs(narray0.getY() - narray1.getY()) <= 1.0f)
						{
							System.Drawing.PointF p = new System.Drawing.PointF((narray0.getX() + narray1.getX()) / 2, (narray0.getY() + narray1.getY()) / 2);
							narray0.Point = p;
							narray1.Point = p;
						}
					}
				}
			}
			UnmarkVisited(nPoints);
			for (int i = 0; i < nPoints.Count; i++)
			{
				NPoint narray0 = (NPoint) nPoints[i];
				if (narray0.Visited)
				{
					continue;
				}
				else
				{
					narray0.Visited = true;
					NPoint narray1 = narray0.VerticalNext;
					if (narray1.Visited)
					{
						continue;
					}
					else
					{
						narray1.Visited = true;
						if (java.lang.Math.abs(narray0.getX() - narray1.getX()) <= 1.0f && java.lang.Math.abs(narray0.getY() - narray1.getY()) <= 1.0f)
						{
							System.Drawing.PointF p = new System.Drawing.PointF((narray0.getX() + narray1.getX()) / 2, (narray0.getY() + narray1.getY()) / 2);
							narray0.Point = p;
							narray1.Point = p;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Region scans are taken through a matrix scaling both axes by granularity, so they arrive
		/// in finer units that getGeneralPath divides back out.
		/// </summary>
		public RegionToGeneralPath(System.Drawing.Region region, float granularity) : this(region.GetRegionScans(new System.Drawing.Drawing2D.Matrix(granularity, 0, 0, granularity, 0, 0)), granularity)
		{
		}
		private const bool SMOOTH_SMALL_HORIZONTAL_LINES = true;
		private const bool SMOOTH_SMALL_VERTICAL_LINES = true;
		
		private System.Collections.ArrayList nPoints;
		
		/// <summary>
		/// Repeats passes while a pass still rewires an overlapping edge; zero-length cleanup alone
		/// does not trigger another pass.
		/// </summary>
		private void  DeleteOverlaps()
		{
			RegionToGeneralPath enclosingInstance = this;
			// repeat while DeleteOverlaps0() returns true
			do 
			{
			}
			while (enclosingInstance.DeleteOverlaps0());
		}
		
		/// <summary>
		/// Two horizontal edges on the same y whose x ranges overlap are rewired into the parts
		/// covered by only one of them, so 0..4 and 2..6 become 0..2 and 4..6. Vertical edges on
		/// the same x get the same treatment. Returns true if anything was rewired.
		/// </summary>
		private bool DeleteOverlaps0()
		{
			bool flag = false;
			for (int i = 0; i < nPoints.Count; i++)
			{
				NPoint n0 = (NPoint) nPoints[i];
				for (int j = i+1; j < nPoints.Count; j++)
				{
					NPoint n1 = (NPoint) nPoints[j];
					// Remove a horizontal line overlaps
					if (n0.HorizontalNext != n1 && (n0.getY() == n1.getY()))
					{
						NPoint p0 = n0;
						NPoint p1 = n0.HorizontalNext;
						NPoint q0 = n1;
						NPoint q1 = n1.HorizontalNext;
						if (p0.getX() > p1.getX())
							Swap(ref p0, ref p1);
						if (q0.getX() > q1.getX())
							Swap(ref q0, ref q1);
						if (q1.getX() <= p0.getX() || p1.getX() <= q0.getX())
							continue;
						// Remove an overlap
						ConnectHLine(p0, q0);
						ConnectHLine(q1, p1);
						flag = true;
					}
					
					// Remove a vertical line overlap
					if (n0.VerticalNext != n1 && (n0.getX() == n1.getX()))
					{
						NPoint p0 = n0;
						NPoint p1 = n0.VerticalNext;
						NPoint q0 = n1;
						NPoint q1 = n1.VerticalNext;
						if (p0.getY() > p1.getY())
							Swap(ref p0, ref p1);
						if (q0.getY() > q1.getY())
							Swap(ref q0, ref q1);
						if (q1.getY() <= p0.getY() || p1.getY() <= q0.getY())
							continue;
						// Remove an overlap
						ConnectVLine(p0, q0);
						ConnectVLine(q1, p1);
						flag = true;
					}
				}
			}
			
			// Delete points whose horizontal line has zero length.
			System.Collections.ArrayList deleteList=new System.Collections.ArrayList();
			// A horizontal edge whose ends share an x, as left behind when 0..4 meets 0..4, is
			// removed, and the vertical partners of its ends are joined, merging two vertical
			// edges into one.
			for (int i = 0; i < nPoints.Count; i++)
			{
				NPoint np=(NPoint)nPoints[i];
				NPoint myNext=np.HorizontalNext;
				if(np.getX() == myNext.getX())
				{
					ConnectVLine(np.VerticalNext,myNext.VerticalNext);
					deleteList.Add(np);
					deleteList.Add(myNext);
				}
			}
			for (int i = 0; i < deleteList.Count; i++)
			{
				nPoints.Remove(deleteList[i]);
			}

			deleteList=new System.Collections.ArrayList();
			for (int i = 0; i < nPoints.Count; i++)
			{
			    NPoint np=(NPoint)nPoints[i];
			    NPoint myNext=np.VerticalNext;
				
			    if(np.getY() == myNext.getY())
			    {
			        ConnectHLine(np.HorizontalNext,myNext.HorizontalNext);
			        deleteList.Add(myNext);
			        deleteList.Add(np);
			    }
			}
			for (int i = 0; i < deleteList.Count; i++)
			{
				nPoints.Remove(deleteList[i]);
			}
			return flag;
		}
		
		public virtual java.awt.geom.GeneralPath getGeneralPath()
		{
			// From each unvisited point the walk follows its horizontal edge. It then takes n2's
			// horizontal partner unless that is the point just left, in which case it takes the
			// vertical partner, so edge types alternate. When it reaches a visited point it closes
			// the subpath. Even-odd filling turns nested outlines into holes.
			java.awt.geom.GeneralPath gp = new java.awt.geom.GeneralPath(java.awt.geom.GeneralPath.WIND_EVEN_ODD);
			UnmarkVisited(nPoints);

			for (int i = 0; i < nPoints.Count; i++)
			{
				NPoint n = (NPoint) nPoints[i];
				if (n.Visited)
				{
					continue;
				}
				NPoint n1, n2, nx;
				// (n1, n2) is a line which might be connected with the n0.  
				n1 = n;
				n2 = n1.HorizontalNext;
				n1.Visited = true;
				n2.Visited = true;
				gp.moveTo(n1.getX() / granularity, n1.getY() / granularity);

				for (; ; )
				{
					if (n1.getX() != n2.getX() || n1.getY() != n2.getY())
						gp.lineTo(n2.getX() / granularity, n2.getY() / granularity);
					nx = n2.HorizontalNext;
					if (n1 == nx)
						nx = n2.VerticalNext;
					if (nx.Visited)
					{
						gp.lineTo(nx.getX() / granularity, nx.getY() / granularity);
						gp.closePath();
						break;
					}
					nx.Visited = true;
					n1 = n2;
					n2 = nx;
					continue;
				}
			}
			return gp;
		}
	}
}
