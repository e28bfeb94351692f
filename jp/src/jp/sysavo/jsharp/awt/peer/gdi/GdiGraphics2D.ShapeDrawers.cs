/*
 * Nested ShapeDrawer subclasses each capture one shape to fill, together with the enclosing
 * GdiGraphics2D: a path, a region, a string with font and location, an ellipse's bounds, a polygon
 * or a rectangle. The shape is fixed when the drawer is built, but the brush arrives only when
 * drawShape runs, so the same captured shape can be filled with whatever brush the caller
 * prepares. Every drawShape paints through the outer object's graphics field as it stands at the
 * moment of that call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using com.ms.vjsharp.cor;


namespace jp.sysavo.jsharp.awt.peer.gdi
{
    public partial class GdiGraphics2D : java.awt.Graphics2D {
        [JavaFlags(32), InnerAttribute()]
        public partial class al : ShapeDrawer {
            /// <summary>
            /// Fills the interior of the stored path; the path's own FillMode decides which
            /// overlapping areas count as inside.
            /// </summary>
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                gn.graphics.FillPath(brush, go);
            }
            /// <summary>
            /// The path is kept by reference, so figures added to it after construction are filled
            /// too.
            /// </summary>
            public al(GdiGraphics2D outer, GraphicsPath path) : base(outer) {
                
                gn = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                go = path;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class am : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                // Fills the stored region with the brush; the region is held by reference, so its
                // geometry is read at draw time rather than when the drawer was built.
                gq.graphics.FillRegion(brush, gr);
            }
            public am(GdiGraphics2D outer, Region region) : base(outer) {
                
                gq = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                gr = region;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class an : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                // Same fill as am: the captured region is painted on the outer graphics with the
                // caller's brush.
                gs.graphics.FillRegion(brush, gt);
            }
            public an(GdiGraphics2D outer, Region region) : base(outer) {
                
                gs = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                gt = region;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class ao : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                // Draws the text with its layout's upper-left corner at the stored point, coloring
                // the glyphs with the brush instead of filling a shape.
                gu.graphics.DrawString(gy, gw, brush, gx);
            }
            /// <summary>
            /// PointF is a value type, so later changes to the caller's point do not move the text;
            /// the string and font are kept as references.
            /// </summary>
            public ao(GdiGraphics2D outer, String text, Font font, PointF location) : base(outer) {
                
                gu = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                gy = text;
                gw = font;
                gx = location;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class ap : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                gz.graphics.FillPath(brush, ha);
            }
            public ap(GdiGraphics2D outer, GraphicsPath path) : base(outer) {
                
                gz = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                ha = path;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class aq : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                // Argument order is x, y, width, height; for example aq(outer, 10, 20, 30, 40)
                // fills the ellipse inscribed in the rectangle from (10, 20) to (40, 60).
                hb.graphics.FillEllipse(brush, he, hf, hd, hc);
            }
            public aq(GdiGraphics2D outer, float x, float y, float width, float height) : base(outer) {
                
                hb = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                he = x;
                hf = y;
                hd = width;
                hc = height;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class ar : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                // GDI+ closes the polygon from the last point back to the first, so the points
                // need not repeat the start; the array is read as it stands at draw time.
                hg.graphics.FillPolygon(brush, hh);
            }
            public ar(GdiGraphics2D outer, PointF[] points) : base(outer) {
                
                hg = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                hh = points;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class au : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                // Fills the captured rectangle, which was copied at construction since RectangleF
                // is a value type.
                hj.graphics.FillRectangle(brush, hk);
            }
            public au(GdiGraphics2D outer, RectangleF rect) : base(outer) {
                
                hj = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                hk = rect;
            }

        }

        [JavaFlags(32), InnerAttribute()]
        public partial class av : ShapeDrawer {
            [JavaFlags(4)]
            public override void drawShape(Brush brush) {
                hl.graphics.FillPath(brush, hm);
            }
            public av(GdiGraphics2D outer, GraphicsPath path) : base(outer) {
                
                hl = outer;
                if ((object)outer == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(outer); }
                hm = path;
            }

        }

    }

}
