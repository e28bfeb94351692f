/*
 * Adapts Java AWT Graphics2D calls onto a System.Drawing.Graphics: Java paint, stroke, font,
 * composite and hints are kept as fields, while transform, clip, smoothing and compositing mode
 * are written straight onto the wrapped Graphics. Drawing methods read the lazily built .NET
 * Brush, Pen and Font properties, and setPaint, setStroke, setComposite, setColor and setFont
 * clear those caches so the next draw rebuilds them. Fills go through ShapeDrawer subclasses. For
 * a non-cyclic GradientPaint, ShapeDrawer.draw splits the bounds into three clipped bands: one
 * solid color before the first point, one after the second, and the gradient between them. Other
 * brushes fill in one pass. Because DEBUG is defined here, the Debug.Assert calls in this file are
 * compiled in.
 */
#define DEBUG
#pragma warning disable 109, 114

#region "Imports"

using System;
using java.awt;
using System.Drawing;
using System.Drawing.Imaging;
using jp.sysavo.jsharp.awt;

using jp.sysavo.jsharp.awt.peer.gdi;
using java.util;
using System.Runtime.CompilerServices;
using jp.sysavo.jsharp;
using java.awt.geom;
using System.Diagnostics;

#endregion

namespace jp.sysavo.jsharp.awt.peer.gdi {
    /// <summary>
    /// Paint, stroke, font, hints and composite belong to each instance, but transform, clip and
    /// the rendering modes live on the Graphics object, so two wrappers built over the same
    /// Graphics see each other's transform and clip changes.
    /// </summary>
    public class GdiGraphics2D : java.awt.Graphics2D {

        public const bool CLEAR_TYPE_GRID_FIT_TEXT = false;
        public const bool ANTIALIAS_GRID_FIT_TEXT = true;
        public const bool ANTIALIAS_TEXT = false;
        public const bool SINGLE_BIT_PER_PIXEL_GRID_FIT_TEXT = false;
        public const bool SINGLE_BIT_PER_PIXEL_TEXT = false;
        /// <summary>
        /// Static, so it is shared by every instance, and each constructor resets it to false.
        /// Measuring and drawing text do not read this field: they use the
        /// UseTypographicStringFormat property, which works the choice out from the current
        /// TextRenderingHint.
        /// </summary>
        public static bool useTypographicStringFormat;
        /// <summary>
        /// Public so that the nested drawers and Clip can reach the wrapped Graphics directly; it
        /// must be set before any setter that touches rendering state runs.
        /// </summary>
        public System.Drawing.Graphics graphics;
        /// <summary>
        /// Built by setRenderingHints from the default map merged with the caller's map;
        /// setRenderingHint and addRenderingHints then add to it in place.
        /// </summary>
        private java.awt.RenderingHints hints;
        private java.awt.Paint paint;
        private java.awt.Font font;
        private java.awt.Stroke stroke;
        /// <summary>
        /// Kept apart from paint, so getColor keeps returning the last setColor value even after
        /// setPaint installs a gradient or texture.
        /// </summary>
        private Color fg;
        /// <summary>
        /// Null until setComposite is called; getComposite reports AlphaComposite.SrcOver in that
        /// case.
        /// </summary>
        private java.awt.Composite comp;

        /// <summary>
        /// Set to true by the first AlphaComposite and not set back to false anywhere in this
        /// class, so a later composite of another kind keeps the last alpha.
        /// </summary>
        private bool comp_hasAlpha = false;
        /// <summary>
        /// Multiplies the alpha of every color the Brush getter builds; for example, a color with
        /// alpha 200 under an alpha of 0.5 gets floatToInt(100.0).
        /// </summary>
        private float comp_alpha = 0;


        /// <summary>
        /// Lazily built from paint and the composite alpha; null means the next Brush access
        /// rebuilds it.
        /// </summary>
        private System.Drawing.Brush dotnetBrush;
        /// <summary>
        /// Lazily converted from the Java font; setFont sets it to null.
        /// </summary>
        private System.Drawing.Font dotnetFont;
        /// <summary>
        /// Lazily built from the brush and stroke; invalidiateDotNetPainters sets it to null
        /// together with the brush.
        /// </summary>
        private System.Drawing.Pen dotnetPen;


        public virtual System.Drawing.Graphics Graphics {
            get {
                return this.graphics;
            }
        }

        /// <summary>
        /// The Graphics must be stored first, because setTransform and the hint mapping inside
        /// setRenderingHints write straight onto it. setColor also installs the white color as the
        /// paint, so a brush is available before anything is drawn.
        /// </summary>
        public GdiGraphics2D(System.Drawing.Graphics graphics) {
            this.graphics = graphics;
            this.setColor(Color.white);
            this.setPaint((java.awt.Paint)(Color)this.getColor());
            this.setFont(new java.awt.Font("SansSerif", 0, 12));
            // Replaces whatever transform the Graphics already carried with the identity matrix.
            this.setTransform(new java.awt.geom.AffineTransform());
            this.setStroke(new java.awt.BasicStroke());
            this.setTransform(new java.awt.geom.AffineTransform());
            // The default map routes KEY_ANTIALIASING and KEY_FRACTIONALMETRICS, both at their
            // DEFAULT values, into the last branch of setRenderingHint. That gives
            // SmoothingMode.Default and TextRenderingHint.SystemDefault, and KEY_STROKE_CONTROL
            // gives PixelOffsetMode.Default.
            this.setRenderingHints(this.getDefaultHints());

            // These run after the hints on purpose: they override the SystemDefault text hint just
            // chosen, so text starts as AntiAliasGridFit, which UseTypographicStringFormat treats
            // as non-typographic.
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            useTypographicStringFormat = false;
        }

        /// <summary>
        /// True only for AntiAlias and ClearTypeGridFit. For example, the constructor's
        /// AntiAliasGridFit gives false, so text is measured and drawn with
        /// StringFormat.GenericDefault.
        /// </summary>
        public static bool GetUseTypographicStringFormat(System.Drawing.Text.TextRenderingHint hint) {
            return hint.Equals(System.Drawing.Text.TextRenderingHint.AntiAlias) || hint.Equals(System.Drawing.Text.TextRenderingHint.ClearTypeGridFit);
        }

        /// <summary>
        /// Worked out from the Graphics' current hint on every read, so a hint change made through
        /// setRenderingHint takes effect on the next measure or draw.
        /// </summary>
        public virtual bool UseTypographicStringFormat {
            get {
                bool ret = GdiGraphics2D.GetUseTypographicStringFormat(this.graphics.TextRenderingHint);
                return (ret);
            }
        }

        /// <summary>
        /// Narrows the current clip by intersecting it with the shape; the result is stored only
        /// when it is assigned back to graphics.Clip at the end.
        /// </summary>
        public override void clip(java.awt.Shape s) {
            // veeery rough implementation
            System.Drawing.Region new_ = this.graphics.Clip;
            // A Clip instance carries only the bounding rectangle of the clip it was taken from,
            // so intersecting with one uses those bounds rather than the exact earlier region.
            if (s is GdiGraphics2D.Clip) {
                GdiGraphics2D.Clip c = (GdiGraphics2D.Clip)s;
                System.Drawing.Region rect = JSharpConv.ToRegion(c.clipRectangle);
                new_.Intersect(rect);
            } else if (s is java.awt.Rectangle) {
                java.awt.Rectangle rect = (java.awt.Rectangle)s;
                new_.Intersect(JSharpConv.ToRectangle(rect));
            } else if (s is java.awt.geom.Rectangle2D) {
                java.awt.geom.Rectangle2D rect = (java.awt.geom.Rectangle2D)s;
                System.Drawing.RectangleF rectf = JSharpConv.ToRectangleF(rect);
                // Widens the rectangle by 0.1 on every side; for example, (10, 10, 5, 5) becomes
                // (9.9, 9.9, 5.2, 5.2), so shapes whose edges lie exactly on the rectangle's
                // fractional border are not cut off.
                rectf.Inflate(0.1f, 0.1f);
                new_.Intersect(rectf);
            } else {
                // Any other shape is turned into a Region by JSharpConv.ToRegion before the
                // intersection.
                System.Drawing.Region rect = JSharpConv.ToRegion(s);
                new_.Intersect(rect);
            }
            this.graphics.Clip = new_;
        }
        /// <summary>
        /// Returns a new map on each call, with five keys all at their DEFAULT values; callers are
        /// free to change the returned map.
        /// </summary>
        private java.util.Map getDefaultHints() {
            java.util.HashMap hints = new java.util.HashMap();
            hints.put(java.awt.RenderingHints.KEY_TEXT_ANTIALIASING, java.awt.RenderingHints.VALUE_TEXT_ANTIALIAS_DEFAULT);
            hints.put(java.awt.RenderingHints.KEY_STROKE_CONTROL, java.awt.RenderingHints.VALUE_STROKE_DEFAULT);
            hints.put(java.awt.RenderingHints.KEY_FRACTIONALMETRICS, java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_DEFAULT);
            hints.put(java.awt.RenderingHints.KEY_ANTIALIASING, java.awt.RenderingHints.VALUE_ANTIALIAS_DEFAULT);
            hints.put(java.awt.RenderingHints.KEY_RENDERING, java.awt.RenderingHints.VALUE_RENDER_DEFAULT);
            return hints;
        }

        /// <summary>
        /// The stored hints become the defaults overlaid with the caller's entries, but only the
        /// caller's entries are pushed to the Graphics through setRenderingHint. Graphics settings
        /// for keys missing from the map keep whatever value they had.
        /// </summary>
        public override void setRenderingHints(java.util.Map hints) {
            this.hints = new java.awt.RenderingHints(this.getDefaultHints());
            this.hints.add(new java.awt.RenderingHints(hints));
            java.util.Set set = hints.entrySet();
            for (java.util.Iterator iter = set.iterator(); iter.hasNext(); ) {
                java.util.Map.Entry entry = (java.util.Map.Entry)iter.next();
                this.setRenderingHint((java.awt.RenderingHints.Key)entry.getKey(), entry.getValue());
            }
        }

        /// <summary>
        /// Stores the value first, because the antialiasing branch reads both related keys back
        /// from the stored hints. Keys that no branch matches, such as KEY_TEXT_ANTIALIASING and
        /// KEY_RENDERING, are only stored.
        /// </summary>
        public override void setRenderingHint(java.awt.RenderingHints.Key hintKey, Object hintValue) {
            this.hints.put(hintKey, hintValue);
            // An interpolation value that matches none of the three cases leaves the current
            // InterpolationMode unchanged.
            if (hintKey.Equals(java.awt.RenderingHints.KEY_INTERPOLATION)) {
                if (hintValue.Equals(java.awt.RenderingHints.VALUE_INTERPOLATION_NEAREST_NEIGHBOR)) {

                    this.graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                } else if (hintValue.Equals(java.awt.RenderingHints.VALUE_INTERPOLATION_BILINEAR)) {

                    this.graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                } else if (hintValue.Equals(java.awt.RenderingHints.VALUE_INTERPOLATION_BICUBIC)) {

                    this.graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
                }
            } else if (hintKey.Equals(java.awt.RenderingHints.KEY_ALPHA_INTERPOLATION)) {
                if (hintValue.Equals(java.awt.RenderingHints.VALUE_ALPHA_INTERPOLATION_SPEED)) {

                    this.graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                } else if (hintValue.Equals(java.awt.RenderingHints.VALUE_ALPHA_INTERPOLATION_QUALITY)) {

                    this.graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                } else {

                    this.graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                }
            } else if (hintKey.Equals(java.awt.RenderingHints.KEY_COLOR_RENDERING)) {
                // Unrecognized values fall back to CompositingQuality.Default, unlike
                // interpolation, which keeps the previous setting.
                if (hintValue.Equals(java.awt.RenderingHints.VALUE_COLOR_RENDER_SPEED)) {
                    this.graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                } else if (hintValue.Equals(java.awt.RenderingHints.VALUE_COLOR_RENDER_QUALITY)) {
                    this.graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                } else {
                    this.graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
                }
            } else if (hintKey.Equals(java.awt.RenderingHints.KEY_STROKE_CONTROL)) {
                // NORMALIZE maps to HighQuality pixel offset, PURE to None, and anything else to
                // Default.
                if (hintValue.Equals(java.awt.RenderingHints.VALUE_STROKE_NORMALIZE)) {
                    this.graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                } else if (hintValue.Equals(java.awt.RenderingHints.VALUE_STROKE_PURE)) {
                    this.graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                } else {
                    this.graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;
                }
            } else if (hintKey.Equals(java.awt.RenderingHints.KEY_ANTIALIASING) || hintKey.Equals(java.awt.RenderingHints.KEY_FRACTIONALMETRICS)) {
                Object aa = this.hints.get(java.awt.RenderingHints.KEY_ANTIALIASING);
                if (aa == null) {
                    aa = java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_DEFAULT;
                }
                // A missing fractional-metrics entry counts as DEFAULT, which selects the last
                // else of each inner chain.
                Object fm = this.hints.get(java.awt.RenderingHints.KEY_FRACTIONALMETRICS);
                if (fm == null) {
                    fm = java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_DEFAULT;
                }
                if (aa.Equals(java.awt.RenderingHints.VALUE_ANTIALIAS_ON)) {
                    this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    if (fm.Equals(java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_OFF)) {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    } else if (fm.Equals(java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_ON)) {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    } else {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    }
                } else if (aa.Equals(java.awt.RenderingHints.VALUE_ANTIALIAS_OFF)) {

                    // With antialiasing OFF, fractional metrics OFF gives SingleBitPerPixel, ON
                    // gives SingleBitPerPixelGridFit, and DEFAULT gives SystemDefault.
                    this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    if (fm.Equals(java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_OFF)) {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
                    } else if (fm.Equals(java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_ON)) {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    } else {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                    }
                } else {

                    // Any antialiasing value other than ON or OFF turns shape smoothing back to
                    // Default but picks text hints the same way as the OFF branch.
                    this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    if (fm.Equals(java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_OFF)) {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
                    } else if (fm.Equals(java.awt.RenderingHints.VALUE_FRACTIONALMETRICS_ON)) {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    } else {

                        this.graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored object itself, so changes made by the caller alter the stored hints
        /// without reaching the Graphics.
        /// </summary>
        public override java.awt.RenderingHints getRenderingHints() {
            return this.hints;
        }

        public override Object getRenderingHint(java.awt.RenderingHints.Key hintKey) {
            return this.hints.get(hintKey);
        }

        /// <summary>
        /// Works on the Graphics' transform directly, so getTransform and getFontRenderContext
        /// reflect the scale at once; the factors are narrowed to float.
        /// </summary>
        public override void scale(double sx, double sy) {
            this.graphics.ScaleTransform((float)(sx), (float)(sy));
        }

        public override void shear(double shearX, double shearY) {
            throw new java.lang.UnsupportedOperationException("Not implemented.");
        }

        /// <summary>
        /// Clears both cached painters, because the Pen is built from the Brush and would otherwise
        /// keep the old paint.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setPaint(java.awt.Paint paint) {
            this.paint = paint;
            invalidiateDotNetPainters();
        }

        /// <summary>
        /// Builds the .NET brush once per paint or composite change and reuses it until
        /// invalidiateDotNetPainters clears it. It is synchronized with the setters that clear the
        /// cache.
        /// </summary>
        private System.Drawing.Brush Brush {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                if (dotnetBrush == null) {
                    // A wrapper that already holds a .NET brush hands it over as is, so the
                    // composite alpha is not applied to it.
                    if (this.paint is PaintWrapperForDotNetBrush) {
                        PaintWrapperForDotNetBrush paint = (PaintWrapperForDotNetBrush)this.paint;
                        dotnetBrush = paint.getDotNetBrush();
                    } else if (this.paint is java.awt.Color) {
                        System.Drawing.Color c1 = JSharpConv.ToColor((java.awt.Color)this.paint);
                        // The composite alpha scales the paint color's own alpha; for example, an
                        // opaque color (255) under alpha 0.5 gets floatToInt(127.5).
                        if (comp_hasAlpha) {
                            c1 = System.Drawing.Color.FromArgb(com.ms.vjsharp.util.Utilities.floatToInt(c1.A * comp_alpha), c1);
                        }
                        dotnetBrush = new SolidBrush(c1);
                    } else if (this.paint is GradientPaint) {
                        GradientPaint paint = (java.awt.GradientPaint)this.paint;

                        // If the two points are the same, the gradient paint would be painted
                        // as a solid paint.
                        System.Drawing.PointF p1 = JSharpConv.ToPointF(paint.getPoint1());
                        System.Drawing.PointF p2 = JSharpConv.ToPointF(paint.getPoint2());
                        // Moving the second point one unit down gives the gradient a nonzero
                        // length, so the gradient brush always has two distinct points.
                        if (p1.Equals(p2)) {
                            p2 = new System.Drawing.PointF(p1.X, p1.Y + 1);
                        }

                        System.Drawing.Color color1 = JSharpConv.ToColor(paint.getColor1());
                        System.Drawing.Color color2 = JSharpConv.ToColor(paint.getColor2());
                        if (comp_hasAlpha) {
                            color1 = System.Drawing.Color.FromArgb(com.ms.vjsharp.util.Utilities.floatToInt(color1.A * comp_alpha), color1);
                            color2 = System.Drawing.Color.FromArgb(com.ms.vjsharp.util.Utilities.floatToInt(color2.A * comp_alpha), color2);
                        }
                        // Cyclic gradients repeat by tiling the .NET gradient. Non-cyclic ones
                        // become a JavaGradientBrush, which ShapeDrawer.draw breaks into flat
                        // color bands beyond each end and a gradient band between them.
                        if (paint.isCyclic()) {
                            System.Drawing.Drawing2D.LinearGradientBrush ret = new System.Drawing.Drawing2D.LinearGradientBrush(
                              p1, p2, color1, color2);
                            ret.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
                            dotnetBrush = ret;
                        } else {
                            dotnetBrush = new JavaGradientBrush(p1, p2, color1, color2);
                        }
                    } else if (this.paint is TexturePaint) {
                        TexturePaint paint = (TexturePaint)this.paint;
                        // Uses the image's Bitmap together with the anchor rectangle converted to
                        // RectangleF.
                        dotnetBrush = new System.Drawing.TextureBrush(paint.getImage().Bitmap, JSharpConv.ToRectangleF(paint.getAnchorRect()));
                    } else {
                        // Any other Paint type throws, and it throws on first use rather than in
                        // setPaint, because the brush is built lazily.
                        throw new java.lang.UnsupportedOperationException("Not implemented.");
                    }
                }
                return dotnetBrush;
            }
        }

        /// <summary>
        /// Clears the brush along with the pen; the brush is then rebuilt from the unchanged paint
        /// on next use.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setStroke(java.awt.Stroke s) {
            this.stroke = s;
            invalidiateDotNetPainters();
        }

        /// <summary>
        /// Swaps the coordinates; the gradient banding uses it to turn a steep gradient axis into a
        /// shallow one and back again.
        /// </summary>
        private static PointF ExchangeXY(PointF p) {
            return new PointF(p.Y, p.X);
        }

        private static SizeF ExchangeWH(SizeF size) {
            return new SizeF(size.Height, size.Width);
        }

        /// <summary>
        /// GeneralPath, Area and unknown shapes are filled as paths, so a gradient is banded
        /// against their bounds. Rectangle, ellipse, arc and polygon shapes go through the matching
        /// fill method.
        /// </summary>
        public override void fill(java.awt.Shape s) {
            if (s is java.awt.geom.GeneralPath) {
                System.Drawing.Drawing2D.GraphicsPath path = JSharpConv.ToGraphicsPath((GeneralPath)s);
                new AbstractShapeDrawer(this, path).draw(this.Brush, path.GetBounds());
            } else {
                // The integer Rectangle is converted to float form, so the Rectangle2D branch
                // below fills it through fillRect.
                if (s is java.awt.Rectangle) {
                    java.awt.Rectangle rect = (java.awt.Rectangle)s;
                    s = new java.awt.geom.Rectangle2D.Float((float)rect.getX(), (float)rect.getY(), (float)rect.getWidth(), (float)rect.getHeight());
                }

                if (s is java.awt.geom.Rectangle2D) {
                    java.awt.geom.Rectangle2D rect = (java.awt.geom.Rectangle2D)s;
                    fillRect((float)rect.getX(), (float)rect.getY(), (float)rect.getWidth(), (float)rect.getHeight());
                } else if (s is java.awt.geom.Ellipse2D) {
                    java.awt.geom.Ellipse2D elips = (java.awt.geom.Ellipse2D)s;
                    fillOval((float)elips.getX(), (float)elips.getY(), (float)elips.getWidth(), (float)elips.getHeight());
                } else if (s is java.awt.geom.Arc2D) {
                    java.awt.geom.Arc2D arc = (java.awt.geom.Arc2D)s;
                    fillArc((float)arc.getX(), (float)arc.getY(), (float)arc.getWidth(), (float)arc.getHeight(), (float)arc.getAngleStart(), (float)arc.getAngleExtent(), arc.getArcType());
                } else if (s is java.awt.Polygon) {
                    java.awt.Polygon poly = (java.awt.Polygon)s;
                    fillPolygon(poly);
                } else if (s is java.awt.geom.Area) {
                    java.awt.geom.Area area = (java.awt.geom.Area)s;
                    Region region = JSharpConv.ToRegion(area);
                    // Regions are filled as a path built from their scan rectangles, with the
                    // region's bounds in Graphics coordinates used for gradient banding.
                    new AbstractShapeDrawer(this, region).draw(this.Brush, region.GetBounds(this.graphics));
                } else {
                    Region region = JSharpConv.ToRegion(s);
                    new AbstractShapeDrawer(this, region).draw(this.Brush, region.GetBounds(this.graphics));
                }
            }
        }

        /// <summary>
        /// Returns the start angle in .NET's convention, taken as the real angle of a point on the
        /// ellipse. A positive Java extent runs counterclockwise with y up, so its end point is
        /// where the clockwise, y-down .NET sweep begins. For example, a frame of (0, 0, 100, 50)
        /// with start 0 and extent 90 ends at (50, 0); atan2(-25, 0) gives a start of -90.
        /// </summary>
        private static float getDotNetStart(java.awt.geom.Arc2D arc) {
            java.awt.geom.Point2D endPoint;
            if (arc.getAngleExtent() > 0) {
                endPoint = arc.getEndPoint();
            } else {
                endPoint = arc.getStartPoint();
            }

            double theta = Math.Atan2(endPoint.getY() - arc.getCenterY(), endPoint.getX() - arc.getCenterX());
            return (float)(java.lang.Math.toDegrees(theta));
        }

        /// <summary>
        /// Returns a sweep that is never negative, from the .NET start point to the other end. For
        /// the arc above, the start point (50, 0) gives -90 and the other end (100, 25) gives 0, so
        /// the sweep is 90. A negative Java extent needs no swap: start 0 and extent -90 go from 0
        /// at (100, 25) to 90 at (50, 50).
        /// </summary>
        private static float getDotNetExtent(java.awt.geom.Arc2D arc) {
            double cx = arc.getCenterX();
            double cy = arc.getCenterY();

            java.awt.geom.Point2D sp = arc.getStartPoint();
            java.awt.geom.Point2D ep = arc.getEndPoint();

            if (arc.getAngleExtent() > 0) {
                java.awt.geom.Point2D tmp = sp;
                sp = ep;
                ep = tmp;
            }
            double theta1, theta2;

            theta1 = java.lang.Math.toDegrees(Math.Atan2(sp.getY() - cy, sp.getX() - cx));
            theta2 = java.lang.Math.toDegrees(Math.Atan2(ep.getY() - cy, ep.getX() - cx));
            // Adding 360 keeps the sweep positive when the end angle wraps past 180; for example,
            // -170 to 170 becomes -170 to 530... rather, 170 to 190, a sweep of 20 in place of
            // -340.
            if (theta2 < theta1) {
                theta2 += 360;
            }

            double ext = theta2 - theta1;
            return (float)(ext);
        }

        /// <summary>
        /// Both caches are cleared together; the Brush and Pen getters rebuild them on next access
        /// from the current paint, composite alpha and stroke.
        /// </summary>
        private void invalidiateDotNetPainters() {
            this.dotnetPen = null;
            this.dotnetBrush = null;
        }

        /// <summary>Gets .NET Pen object which corresponds to java.awt.Stroke object. Never returns null.
        /// </summary>
        /// <returns>.NET Pen object.</returns>
        private System.Drawing.Pen Pen {
            // Synchronized like the Brush getter; builds the pen once per paint, composite or
            // stroke change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                if (this.dotnetPen == null) {
                    // Reading the Brush first makes sure paint and composite-alpha changes also
                    // reach lines.
                    Brush brush = this.Brush;
                    // For a non-cyclic gradient paint, lines are stroked in the brush's first
                    // solid color only.
                    if (brush is JavaGradientBrush) {
                        this.dotnetPen = new Pen(((JavaGradientBrush)brush).brush1.Color);
                    } else {
                        this.dotnetPen = new System.Drawing.Pen(this.Brush);
                    }
                    if (this.stroke != null) {
                        // Only BasicStroke is handled: any other Stroke type makes this cast throw
                        // InvalidCastException.
                        java.awt.BasicStroke stroke = (java.awt.BasicStroke)this.stroke;

                        float[] darray = stroke.getDashArray();
                        if (darray != null) {
                            // An odd-length dash array is repeated once so that dashes and gaps
                            // keep alternating; for example, [5, 2, 1] becomes [5, 2, 1, 5, 2, 1].
                            if ((darray.Length & 0x01) == 0x01) {
                                // odd
                                float[] newDarray = new float[darray.Length * 2];
                                Array.Copy(darray, 0, newDarray, 0, darray.Length);
                                Array.Copy(darray, 0, newDarray, darray.Length, darray.Length);
                                darray = newDarray;
                            }
                            for (int i = 0; i < darray.Length; ++i) {
                                // A zero entry is replaced by a near-zero value:
                                // eg. 0 1 2 3 --> 1 1 2 3  (NO)
                                //     0 1 2 3 --> someNearZeroValue 1 2 3  (YES)
                                if (darray[i] == 0)
                                    darray[i] = float.Epsilon;
                            }
                            this.dotnetPen.DashPattern = darray;
                            // The Java dash phase is used as the pen's dash offset without
                            // conversion.
                            this.dotnetPen.DashOffset = stroke.getDashPhase();
                        }


                        // Java has one cap style for both ends, so the same .NET cap is set on the
                        // start and the end; an unknown value throws IllegalStateException.
                        switch (stroke.getEndCap()) {
                            case java.awt.BasicStroke.CAP_BUTT:
                                dotnetPen.StartCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                                dotnetPen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                                break;
                            case java.awt.BasicStroke.CAP_ROUND:
                                dotnetPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                                dotnetPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                                break;
                            case java.awt.BasicStroke.CAP_SQUARE:
                                dotnetPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                                dotnetPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                                break;
                            default:
                                throw new java.lang.IllegalStateException("BasicStroke.getEndCap() returned illegal value - " + stroke.getEndCap());
                        }
                        switch (stroke.getLineJoin()) {
                            case java.awt.BasicStroke.JOIN_BEVEL:
                                this.dotnetPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
                                break;
                            case java.awt.BasicStroke.JOIN_MITER:
                                this.dotnetPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
                                break;
                            case java.awt.BasicStroke.JOIN_ROUND:
                                this.dotnetPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                                break;
                            default:
                                throw new java.lang.IllegalStateException("BasicStroke.getLineJoin() returned illegal value - " + stroke.getLineJoin());
                        }
                        // Width and miter limit are set after the dash pattern, and both come
                        // straight from the BasicStroke.
                        this.dotnetPen.Width = stroke.getLineWidth();
                        this.dotnetPen.MiterLimit = stroke.getMiterLimit();
                    }
                }
                return this.dotnetPen;
            }
        }

        /// <summary>
        /// For the given x, looks only at rectangles whose left or right edge is exactly x, and
        /// returns a vertical segment from the smallest to the largest of their top Y values. For
        /// example, x = 5 with rectangles at (5, 2) and (0, 9) wide 5 gives (5, 2) to (5, 9). When
        /// none match, both Y values are -1.
        /// </summary>
        private PointF[] getLine(float x, RectangleF[] recs) {
            float topMost = -1;
            float bottomMost = -1;
            for (int i = 0; i < recs.Length; i++) {
                // header and footer
                float left = recs[i].Left;
                float right = recs[i].Right;
                if (x == left || x == right) {
                    float y = recs[i].Y;
                    if (topMost == -1 || y < topMost) {
                        topMost = y;
                    }
                    if (bottomMost == -1 || y > bottomMost) {
                        bottomMost = y;
                    }
                }
            }
            return new PointF[] { new PointF(x, topMost), new PointF(x, bottomMost) };
        }

        public override java.awt.Stroke getStroke() {
            return this.stroke;
        }

        /// <summary>
        /// Built fresh on each call from the Graphics' current transform and text hint, so later
        /// hint or transform changes are not reflected in a context already returned.
        /// </summary>
        public override java.awt.font.FontRenderContext getFontRenderContext() {
            return new java.awt.font.FontRenderContext(JSharpConv.ToAffineTransform(this.graphics.Transform), JSharpConv.ToIsAntiAliased(this.graphics.TextRenderingHint), JSharpConv.ToUsesFractionalMetrics(this.graphics.TextRenderingHint));
        }

        /// <summary>
        /// The rectangle starts at y = -ascent, so it is measured from the baseline the way Java
        /// string bounds are. For example, an ascent of 10 and a measured size of 40 by 14 give (0,
        /// -10, 40, 14).
        /// </summary>
        private static java.awt.geom.Rectangle2D getStringBounds(System.Drawing.Font font, float ascent, String str, System.Drawing.Graphics graphics) {
            System.Drawing.SizeF bounds = GetMeasureString(font, str, graphics, GetUseTypographicStringFormat(graphics.TextRenderingHint));
            return new java.awt.geom.Rectangle2D.Float(0, -ascent, bounds.Width, bounds.Height);
        }

        /// <summary>
        /// The ascent comes from GdiFontPeer for the converted .NET font.
        /// </summary>
        public static java.awt.geom.Rectangle2D getStringBounds(java.awt.Font font, String str, System.Drawing.Graphics graphics) {
            System.Drawing.Font fo = JSharpConv.ToFont(font);
            return (getStringBounds(fo, GdiFontPeer.getAscent(fo), str, graphics));
        }

        /// <summary>
        /// Uses the integer ascent of the given metrics, so its rounding carries into the bounds.
        /// </summary>
        public static java.awt.geom.Rectangle2D getStringBounds(java.awt.FontMetrics fm, String str, System.Drawing.Graphics graphics) {
            return getStringBounds(JSharpConv.ToFont(fm.getFont()), (float)fm.getAscent(), str, graphics);
        }

        private System.Drawing.SizeF GetMeasureString(System.Drawing.Font font, String str) {
            return GetMeasureString(font, str, graphics, UseTypographicStringFormat);
        }
        /// <summary>
        /// Measurement with and without GenericTypographic gives different sizes for the same text.
        /// drawString and DrawStringShapeDrawer make the same choice from the TextRenderingHint, so
        /// measured and drawn text agree.
        /// </summary>
        private static System.Drawing.SizeF GetMeasureString(System.Drawing.Font font, String str, System.Drawing.Graphics graphics, bool useTypographicStringFormat) {
            System.Drawing.SizeF ret;
            if (useTypographicStringFormat) {
                ret = graphics.MeasureString(str, font, new System.Drawing.PointF(0, 0), System.Drawing.StringFormat.GenericTypographic);
            } else {
                ret = graphics.MeasureString(str, font);
            }

            return (ret);
        }

        /// <summary>
        /// Measures with the instance's Graphics and the metrics' font and ascent.
        /// </summary>
        public virtual java.awt.geom.Rectangle2D getStringBounds(java.awt.FontMetrics fm, String str) {
            return getStringBounds(fm, str, this.graphics);
        }

        /// <summary>
        /// Java's y is the baseline, while .NET draws from the top-left corner. The top is
        /// therefore y minus the measured height plus the descent; for example, y = 100, height 15
        /// and descent 3 give a top of 88. The measured rectangle becomes the bounds for gradient
        /// banding.
        /// </summary>
        public override void drawString(String s, float x, float y) {
            System.Drawing.Font font = this.Font;
            System.Drawing.SizeF bounds = this.GetMeasureString(font, s);
            float dy = y - bounds.Height + GdiFontPeer.getDescent(font);
            System.Drawing.PointF location = new PointF(x, dy);
            System.Drawing.RectangleF rect = new RectangleF(location, bounds);
            new DrawStringShapeDrawer(this, s, font, location).draw(this.Brush, rect);
        }

        public override java.awt.Composite getComposite() {
            if (this.comp == null) {
                return AlphaComposite.SrcOver;
            }
            return this.comp;
        }

        /// <summary>
        /// Only SRC maps to SourceCopy; SRC_OVER and every other rule give SourceOver. The alpha is
        /// saved for the Brush getter. A Composite that is not an AlphaComposite is only stored,
        /// leaving mode and alpha as they were.
        /// </summary>
        public override void setComposite(java.awt.Composite comp) {
            this.comp = comp;
            if (comp is java.awt.AlphaComposite) {
                AlphaComposite ac = (AlphaComposite)comp;
                int type = ac.getRule();
                System.Drawing.Drawing2D.CompositingMode newMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                switch (type) {
                    case AlphaComposite.SRC:    // SRC
                        newMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                        break;
                    case AlphaComposite.SRC_OVER:   // SRC_OVER
                        newMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                        break;
                }
                this.graphics.CompositingMode = newMode;
                this.comp_hasAlpha = true;
                this.comp_alpha = ac.getAlpha();
            }
            // Clearing the painters is needed so the next brush picks up the new alpha.
            this.invalidiateDotNetPainters();
        }

        /// <summary>
        /// Returns a new AffineTransform, so changing it does not affect the Graphics until it is
        /// passed to setTransform.
        /// </summary>
        public override java.awt.geom.AffineTransform getTransform() {
            return new java.awt.geom.AffineTransform(JSharpConv.ToAffineTransform(this.graphics.Transform));
        }

        /// <summary>
        /// Builds a translation and composes it through transform(), so it goes through the same
        /// matrix product as any other transform.
        /// </summary>
        public override void translate(double tx, double ty) {
            java.awt.geom.AffineTransform affine = java.awt.geom.AffineTransform.getTranslateInstance(tx, ty);
            this.transform(affine);
        }
        public override void translate(int x, int y) {
            this.translate((double)x, (double)y);
        }

        /// <summary>
        /// Replaces the whole current matrix, unlike transform(), which combines with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setTransform(java.awt.geom.AffineTransform Tx) {
            this.graphics.Transform = JSharpConv.ToMatrix(Tx);
        }

        /// <summary>
        /// Combines the two six-element matrices as written below and installs the result. For
        /// example, with the current matrix (1, 0, 0, 1, 5, 7) and ToMatrix(Tx) giving (1, 0, 0, 1,
        /// 10, 20), the linear terms stay 1, 0, 0, 1 and the offsets become 15 and 27.
        /// </summary>
        public override void transform(java.awt.geom.AffineTransform Tx) {
            float[] thisM = this.graphics.Transform.Elements;
            float[] theirM = JSharpConv.ToMatrix(Tx).Elements;

            float m11 = thisM[0 ] * theirM[0] + thisM[1] * theirM[2];
            float m12 = thisM[0 ] * theirM[1] + thisM[1] * theirM[3];
            float m21 = thisM[2 ] * theirM[0] + thisM[3] * theirM[2];
            float m22 = thisM[2 ] * theirM[1] + thisM[3] * theirM[3];
            float dx = thisM[0] * theirM[4] + thisM[1] * theirM[5] + thisM[4];
            float dy = thisM[2] * theirM[4] + thisM[3] * theirM[5] + thisM[5];

            this.graphics.Transform = new System.Drawing.Drawing2D.Matrix(m11,m12,m21,m22,dx,dy);
        }

        public override java.awt.Paint getPaint() {
            return this.paint;
        }

        /// <summary>
        /// Null or empty maps are ignored. Other entries are merged into the stored hints only:
        /// unlike setRenderingHints, no setRenderingHint call is made, so the Graphics settings
        /// stay as they are.
        /// </summary>
        public override void addRenderingHints(java.util.Map hints) {
            if (hints == null || hints.size() == 0) {
                return;
            }
            this.hints.add(new java.awt.RenderingHints(hints));
        }

        public override void clearRect(int x, int y, int width, int height) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void clipRect(int x, int y, int width, int height) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void copyArea(int x, int y, int width, int height, int dx, int dy) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        /// <summary>
        /// Does nothing, and leaves the wrapped Graphics undisposed.
        /// </summary>
        public override void dispose() {
        }

        /// <summary>
        /// Returns an empty path for a nonpositive width or height or a zero extent. An unknown arc
        /// type also leaves the path empty.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath CreateArcGraphicsPath(float x, float y, float w, float h, float start, float extent, int type) {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            if (w <= 0 || h <= 0 || extent == 0) {
                return gp;
            }

            // A true ellipse needs the real endpoints from Arc2D, because the Java angle and the
            // .NET angle differ once the frame is not square.
            if (w != h) {
                // It's slow
                java.awt.geom.Arc2D tmpArc = new java.awt.geom.Arc2D.Float(x, y, w, h, start, extent, type);
                start = GdiGraphics2D.getDotNetStart(tmpArc);
                extent = GdiGraphics2D.getDotNetExtent(tmpArc);
            } else {
                // If the form is a circle, the angle must be exchanged.
                start = -start;
                extent = -extent;
            }
            switch (type) {
                case java.awt.geom.Arc2D.OPEN:
                    gp.AddArc(x, y, w, h, start, extent);
                    break;
                // CHORD closes the figure, joining the arc's ends with a straight line; PIE uses
                // AddPie, which also joins both ends to the center.
                case java.awt.geom.Arc2D.CHORD:
                    gp.AddArc(x, y, w, h, start, extent);
                    if (type == java.awt.geom.Arc2D.CHORD) {
                        gp.CloseFigure();
                    }
                    break;
                case java.awt.geom.Arc2D.PIE:
                    gp.AddPie(x, y, w, h, start, extent);
                    break;
                default:
                    break;
            }
            return gp;
        }

        /// <summary>
        /// Forces antialiasing for this one stroke and restores the caller's smoothing mode in
        /// finally, even when drawing throws.
        /// </summary>
        public virtual void drawArc(float x, float y, float width, float height, float startAngle, float arcAngle, int type) {
            System.Drawing.Drawing2D.SmoothingMode smoothing = this.graphics.SmoothingMode;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                this.graphics.DrawPath(this.Pen, this.CreateArcGraphicsPath(x, y, width, height, startAngle, arcAngle, type));
            } finally {
                this.graphics.SmoothingMode = smoothing;
            }
        }

        public override void drawArc(int x, int y, int width, int height, int startAngle, int arcAngle) {
            this.drawArc((float)x, (float)y, (float)width, (float)height, (float)startAngle, (float)arcAngle);
        }

        /// <summary>
        /// Passes type 0, which the Arc2D.OPEN case handles, so the arc is stroked without closing
        /// lines.
        /// </summary>
        public virtual void drawArc(float x, float y, float width, float height, float startAngle, float arcAngle) {
            System.Drawing.Drawing2D.SmoothingMode smoothing = this.graphics.SmoothingMode;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                this.drawArc(x, y, width, height, startAngle, arcAngle, 0);
            } finally {
                this.graphics.SmoothingMode = smoothing;
            }
        }

        /// <summary>
        /// The arc path's own bounds serve as the gradient bounds; antialiasing is forced for the
        /// fill and restored afterwards.
        /// </summary>
        public virtual void fillArc(float x, float y, float width, float height, float startAngle, float arcAngle, int type) {
            System.Drawing.Drawing2D.SmoothingMode smoothing = this.graphics.SmoothingMode;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                System.Drawing.Drawing2D.GraphicsPath path = this.CreateArcGraphicsPath(x, y, width, height, startAngle, arcAngle, type);
                new AbstractShapeDrawer(this, path).draw(this.Brush, path.GetBounds());
                path.Dispose();
            } finally {
                this.graphics.SmoothingMode = smoothing;
            }
        }

        /// <summary>
        /// Without a type, the arc is filled as a pie, closing it through the center.
        /// </summary>
        public virtual void fillArc(float x, float y, float width, float height, float startAngle, float arcAngle) {
            this.fillArc(x, y, width, height, startAngle, arcAngle, java.awt.geom.Arc2D.PIE);
        }

        public override void fillArc(int x, int y, int width, int height, int startAngle, int arcAngle) {
            this.fillArc((float)x, (float)y, (float)width, (float)height, (float)startAngle, (float)arcAngle);
        }

        public override bool drawImage(java.awt.Image img, int x, int y, java.awt.image.ImageObserver observer) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool drawImage(java.awt.Image img, int x, int y, java.awt.Color bgcolor, java.awt.image.ImageObserver observer) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool drawImage(java.awt.Image img, int x, int y, int width, int height, java.awt.Color bgcolor, java.awt.image.ImageObserver observer) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool drawImage(java.awt.Image img, int x, int y, int width, int height, java.awt.image.ImageObserver observer) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool drawImage(java.awt.Image img, int dx1, int dy1, int dx2, int dy2, int sx1, int sy1, int sx2, int sy2, java.awt.Color bgcolor, java.awt.image.ImageObserver observer) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool drawImage(java.awt.Image img, int dx1, int dy1, int dx2, int dy2, int sx1, int sy1, int sx2, int sy2, java.awt.image.ImageObserver observer) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool drawImage(java.awt.Image image, java.awt.geom.AffineTransform xform, java.awt.image.ImageObserver obs) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void drawImage(java.awt.image.BufferedImage image, java.awt.image.BufferedImageOp op, int x, int y) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        /// <summary>
        /// Only GdiGlyphVector is supported. The glyph vector's font is swapped in for the duration
        /// of a plain drawString and the caller's font is restored in finally; this also clears the
        /// cached .NET font both times.
        /// </summary>
        public override void drawGlyphVector(java.awt.font.GlyphVector gv, float x, float y) {
            if (!(gv is GdiGlyphVector)) {
                throw new java.lang.UnsupportedOperationException();
            }
            GdiGlyphVector gdiGV = (GdiGlyphVector)gv;
            java.awt.Font oldFont = this.getFont();
            this.setFont(gdiGV.font);
            try {
                this.drawString(gdiGV.text, x, y);
            } finally {
                this.setFont(oldFont);
            }
        }

        public override void drawRenderedImage(java.awt.image.RenderedImage image, java.awt.geom.AffineTransform xform) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void drawRenderableImage(java.awt.image.renderable.RenderableImage image, java.awt.geom.AffineTransform xform) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void drawString(java.text.AttributedCharacterIterator iterator, int x, int y) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void drawString(java.text.AttributedCharacterIterator iterator, float x, float y) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void drawLine(int x1, int y1, int x2, int y2) {
            this.drawLine((float)x1, (float)y1, (float)x2, (float)y2);
        }

        /// <summary>
        /// Lines are always antialiased here; the caller's smoothing mode is restored afterwards.
        /// </summary>
        public virtual void drawLine(float x1, float y1, float x2, float y2) {
            System.Drawing.Drawing2D.SmoothingMode smoothing = this.graphics.SmoothingMode;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                this.graphics.DrawLine(this.Pen, x1, y1, x2, y2);
            } finally {
                this.graphics.SmoothingMode = smoothing;
            }
        }

        public override void drawOval(int x, int y, int width, int height) {
            this.drawOval((float)(x), (float)(y), (float)(width), (float)(height));
        }

        public virtual void drawOval(float x, float y, float width, float height) {
            System.Drawing.Drawing2D.SmoothingMode smoothing = this.graphics.SmoothingMode;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                this.graphics.DrawEllipse(this.Pen, x, y, width, height);
            } finally {
                this.graphics.SmoothingMode = smoothing;
            }
        }

        /// <summary>
        /// Reads the first nPoints entries of each array; arrays shorter than nPoints throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static System.Drawing.Point[] XYsToPoints(int[] xPoints, int[] yPoints, int nPoints) {
            System.Drawing.Point[] dpoints = new System.Drawing.Point[nPoints];
            for (int i = 0; i < nPoints; i++) {
                dpoints[i] = new System.Drawing.Point(xPoints[i], yPoints[i]);
            }
            return dpoints;
        }

        private static System.Drawing.PointF[] XYsToPoints(float[] xPoints, float[] yPoints, int nPoints) {
            System.Drawing.PointF[] dpoints = new System.Drawing.PointF[nPoints];
            for (int i = 0; i < nPoints; i++) {
                dpoints[i] = new System.Drawing.PointF(xPoints[i], yPoints[i]);
            }
            return dpoints;
        }

        /// <summary>
        /// DrawPolygon closes the outline back to the first point, while drawPolyline's DrawLines
        /// leaves it open.
        /// </summary>
        public override void drawPolygon(int[] xPoints, int[] yPoints, int nPoints) {
            this.graphics.DrawPolygon(this.Pen, XYsToPoints(xPoints, yPoints, nPoints));
        }

        public virtual void drawPolygon(float[] xPoints, float[] yPoints, int nPoints) {
            this.graphics.DrawPolygon(this.Pen, XYsToPoints(xPoints, yPoints, nPoints));
        }

        public override void drawPolyline(int[] xPoints, int[] yPoints, int nPoints) {
            this.graphics.DrawLines(this.Pen, XYsToPoints(xPoints, yPoints, nPoints));
        }

        public virtual void drawPolyline(float[] xPoints, float[] yPoints, int nPoints) {
            this.graphics.DrawLines(this.Pen, XYsToPoints(xPoints, yPoints, nPoints));
        }

        /// <summary>
        /// Unlike drawLine and drawOval, rectangles are stroked with whatever smoothing mode is
        /// current.
        /// </summary>
        public override void drawRect(int x, int y, int width, int height) {
            this.graphics.DrawRectangle(this.Pen, x, y, width, height);
        }

        public virtual void drawRect(float x, float y, float width, float height) {
            this.graphics.DrawRectangle(this.Pen, x, y, width, height);
        }

        public override void drawRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight) {
            this.drawRoundRect((float)(x), (float)(y), (float)(width), (float)(height), (float)(arcWidth), (float)(arcHeight));
        }

        /// <summary>
        /// The rounded outline comes from Java's own geometry through its path iterator, so the
        /// corner curves follow Java's shape.
        /// </summary>
        public virtual void drawRoundRect(float x, float y, float width, float height, float arcWidth, float arcHeight) {
            java.awt.geom.RoundRectangle2D.Float roundRect = new java.awt.geom.RoundRectangle2D.Float(x, y, width, height, arcWidth, arcHeight);
            System.Drawing.Drawing2D.GraphicsPath gp = JSharpConv.ToGraphicsPath(roundRect.getPathIterator(null));
            graphics.DrawPath(this.Pen, gp);
        }

        public override void drawString(String str, int x, int y) {
            this.drawString(str, (float)(x), (float)(y));
        }

        public override void fillOval(int x, int y, int width, int height) {
            this.fillOval((float)(x), (float)(y), (float)(width), (float)(height));
        }

        /// <summary>
        /// The ellipse path goes through AbstractShapeDrawer, so solid and texture fills are drawn
        /// into an off-screen bitmap and copied in place.
        /// </summary>
        public virtual void fillOval(float x, float y, float width, float height) {
            System.Drawing.Drawing2D.SmoothingMode smoothing = this.graphics.SmoothingMode;
            this.graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                new AbstractShapeDrawer(this, x, y, width, height).draw(this.Brush, new System.Drawing.RectangleF(x, y, width, height));
            } finally {
                this.graphics.SmoothingMode = smoothing;
            }
        }

        /// <summary>
        /// Uses npoints rather than the array length, so unused trailing array slots are ignored.
        /// </summary>
        public override void fillPolygon(java.awt.Polygon poly) {
            this.fillPolygon(poly.xpoints, poly.ypoints, poly.npoints);
        }

        public override void fillPolygon(int[] xPoints, int[] yPoints, int nPoints) {
            float[] ffX = new float[nPoints];
            float[] ffY = new float[nPoints];
            for (int i = 0; i < nPoints; i++) {
                ffX[i] = (float)(xPoints[i]);
                ffY[i] = (float)(yPoints[i]);
            }
            this.fillPolygon(ffX, ffY, nPoints);
        }

        /// <summary>
        /// Fewer than one point draws nothing. The bounding box is built in the same pass for
        /// gradient banding; for example, (0, 0), (10, 5) and (4, -2) give the rectangle (0, -2,
        /// 10, 7).
        /// </summary>
        public virtual void fillPolygon(float[] xPoints, float[] yPoints, int nPoints) {
            if (nPoints < 1) {
                return;
            }
            PointF[] dotnetPoints = new PointF[nPoints];
            float right, left, bottom, top;
            dotnetPoints[0] = new PointF(xPoints[0], yPoints[0]);
            left = right = xPoints[0];
            top = bottom = yPoints[0];
            for (int i = 1; i < nPoints; i++) {
                float x = xPoints[i];
                if (x < left)
                    left = x;
                else if (x > right)
                    right = x;
                float y = yPoints[i];
                if (y < top)
                    top = y;
                else if (y > bottom)
                    bottom = y;
                dotnetPoints[i] = new PointF(x, y);
            }
            new PolygonShapeDrawer(this, dotnetPoints).draw(this.Brush, new RectangleF(left, top, right - left, bottom - top));
        }

        /// <summary>
        /// Zero or negative sizes draw nothing, matching Java's fillRect.
        /// </summary>
        public virtual void fillRect(float x, float y, float width, float height) {
            if (width <= 0 || height <= 0) {
                return;
            }
            System.Drawing.RectangleF rect = new RectangleF(x, y, width, height);
            new RectShapeDrawer(this, rect).draw(this.Brush, rect);
        }

        public override void fillRect(int x, int y, int width, int height) {
            this.fillRect((float)x, (float)y, (float)width, (float)height);
        }

        public override void fillRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight) {
            this.fillRoundRect((float)x, (float)y, (float)width, (float)height, (float)arcWidth, (float)arcHeight);
        }

        /// <summary>
        /// As with drawRoundRect, the path comes from Java geometry, and its bounds serve for
        /// gradient banding.
        /// </summary>
        public virtual void fillRoundRect(float x, float y, float width, float height, float arcWidth, float arcHeight) {
            java.awt.geom.RoundRectangle2D.Float roundRect = new java.awt.geom.RoundRectangle2D.Float(x, y, width, height, arcWidth, arcHeight);
            System.Drawing.Drawing2D.GraphicsPath gp = JSharpConv.ToGraphicsPath(roundRect.getPathIterator(null));
            new AbstractShapeDrawer(this, gp).draw(this.Brush, gp.GetBounds());
        }

        public override java.awt.Color getBackground() {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void setBackground(java.awt.Color color) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        /// <summary>
        /// Returns a snapshot of only the current clip's bounding rectangle; later clip changes do
        /// not alter it.
        /// </summary>
        public override java.awt.Shape getClip() {
            return new GdiGraphics2D.Clip(this.graphics);
        }

        /// <summary>
        /// The bounds are measured with the Graphics itself, so they are in the Graphics' world
        /// coordinates.
        /// </summary>
        public override java.awt.Rectangle getClipBounds() {
            return JSharpConv.ToRectangle(graphics.Clip.GetBounds(graphics));
        }

        public override java.awt.Color getColor() {
            return this.fg;
        }

        public override java.awt.Font getFont() {
            return this.font;
        }

        public override java.awt.FontMetrics getFontMetrics(java.awt.Font f) {
            return new GdiFontMetrics(f, this.graphics);
        }

        /// <summary>
        /// Replaces the clip outright rather than intersecting it with the current one.
        /// </summary>
        public override void setClip(int x, int y, int width, int height) {
            this.graphics.Clip = new System.Drawing.Region(new System.Drawing.RectangleF(x, y, width, height));
        }

        /// <summary>
        /// A Clip taken earlier restores only its bounding rectangle; any other shape is converted
        /// to a Region.
        /// </summary>
        public override void setClip(java.awt.Shape clip) {
            System.Drawing.Region toClip;
            if (clip is GdiGraphics2D.Clip) {
                toClip = JSharpConv.ToRegion(((GdiGraphics2D.Clip)clip).clipRectangle);
            } else {
                toClip = JSharpConv.ToRegion(clip);
            }
            this.graphics.Clip = toClip;
        }

        /// <summary>
        /// A null color becomes black. Setting the color also makes it the paint, so the next draw
        /// builds a solid brush from it.
        /// </summary>
        public override void setColor(java.awt.Color color) {
            Color colors = color == null ? Color.BLACK : JSharpConv.ToJDK12Color(color);
            fg = colors;
            setPaint((java.awt.Paint)colors);
        }

        /// <summary>
        /// Clearing the cached .NET font makes the Font getter convert the new font on next use.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setFont(java.awt.Font font) {
            this.font = font;
            dotnetFont = null;
        }

        /// <summary>
        /// Converts the Java font only once per setFont and reuses the result for measuring and
        /// drawing.
        /// </summary>
        private System.Drawing.Font Font {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                if (dotnetFont == null)
                    dotnetFont = JSharpConv.ToFont(font);
                return dotnetFont;
            }
        }

        /// <summary>
        /// Does nothing; no XOR state is kept, because setXORMode throws.
        /// </summary>
        public override void setPaintMode() {
        }

        public override void setXORMode(java.awt.Color c1) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override java.awt.GraphicsConfiguration getDeviceConfiguration() {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override bool hit(java.awt.Rectangle rect, java.awt.Shape text, bool onStroke) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void rotate(double theta) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        public override void rotate(double theta, double x, double y) {
            throw new java.lang.UnsupportedOperationException("This method is not supported");
        }

        /// <summary>
        /// Base for fills. draw either fills in one pass or, for a JavaGradientBrush, calls
        /// drawShape three times under different clips. Subclasses only fill their shape with the
        /// given brush, and they rely on whatever clip is set on the Graphics.
        /// </summary>
        private abstract class ShapeDrawer {
            protected GdiGraphics2D cw;
            public ShapeDrawer(GdiGraphics2D a) {
                cw = a;
            }

            /// <summary>
            /// The bounds must cover the shape being filled, because the three bands are built
            /// inside them; anything outside the bounds but inside the shape is covered by no band.
            /// </summary>
            public virtual void draw(System.Drawing.Brush brush, System.Drawing.RectangleF bounds) {
                if (brush is GdiGraphics2D.JavaGradientBrush) {
                    GdiGraphics2D.JavaGradientBrush jbrush = (GdiGraphics2D.JavaGradientBrush)brush;
                    System.Drawing.PointF p1 = jbrush.p1;
                    System.Drawing.PointF p2 = jbrush.p2;
                    // p1 is a local copy of the struct, so this nudge leaves the brush itself
                    // unchanged.
                    if (p1.Equals(p2))
                        p1.X = p1.X + 0.01f;
                    System.Drawing.Brush brush1 = jbrush.brush1;
                    System.Drawing.Brush brush2 = jbrush.brush2;
                    bool exchanged = false;
                    bool folded = false;
                    bool swapBrush = false;
                    // m and nm are the x and y lengths of the gradient axis from p1 to p2.
                    float m = p2.X - p1.X, nm = p2.Y - p1.Y;
                    // When the axis is steeper than 45 degrees, x and y are swapped in the bounds
                    // and both points. The working axis is then shallow, so the slope used below
                    // stays at most 1 in size; the corners are swapped back once they are built.
                    if (Math.Abs(m) < Math.Abs(nm)) {
                        bounds.Location = GdiGraphics2D.ExchangeXY(bounds.Location);
                        bounds.Size = GdiGraphics2D.ExchangeWH(bounds.Size);
                        p1 = GdiGraphics2D.ExchangeXY(p1);
                        p2 = GdiGraphics2D.ExchangeXY(p2);
                        float tmp = m;
                        m = nm;
                        nm = tmp;
                        exchanged = true;
                    }
                    // When the two components have opposite signs, x is mirrored about zero. For
                    // example, m = -3 with nm = 2 becomes m = 3; m = 3 with nm = -2 becomes m =
                    // -3, and the next step then reverses the axis.
                    if ((m < 0 && nm >= 0) || (nm < 0 && m >= 0)) {
                        bounds.X = -bounds.X - bounds.Width;
                        p1.X = -p1.X;
                        p2.X = -p2.X;
                        m = -m;
                        folded = true;
                    }
                    // If both components are negative, the endpoints and the solid brushes swap
                    // roles. After this step m is positive and nm is not negative.
                    if (m < 0) {
                        System.Diagnostics.Debug.Assert(nm < 0);
                        System.Drawing.PointF pt = p1;
                        p1 = p2;
                        p2 = pt;
                        m = -m;
                        nm = -nm;
                        swapBrush = true;
                    }

                    // After the steps above, tan is between 0 and 1, and m is never zero, because
                    // equal points were nudged apart.
                    float length = (float)Math.Sqrt(m * m + nm * nm);
                    float cos = (float)(m / length);
                    float sin = (float)(nm / length);
                    float tan = sin / cos;
                    // Each value is the x where the line through p1 or p2, perpendicular to the
                    // axis, crosses the top or bottom of the bounds. For example, p1 (0, 0), p2
                    // (10, 5) and bounds (0, 0, 20, 10) give tan 0.5, leftTop 0, leftBottom -5,
                    // rightTop 12.5 and rightBottom 7.5.
                    float leftTop = p1.X + tan * (p1.Y - bounds.Top);
                    float leftBottom = p1.X + tan * (p1.Y - bounds.Bottom);
                    float rightTop = p2.X + tan * (p2.Y - bounds.Top);
                    float rightBottom = p2.X + tan * (p2.Y - bounds.Bottom);
                    float left = bounds.Left;
                    float right = bounds.Right;
                    // Undoes the mirroring for every x value and for the bounds, so the corners
                    // below come out in real coordinates.
                    if (folded) {
                        left = -left;
                        right = -right;
                        leftTop = -leftTop;
                        leftBottom = -leftBottom;
                        rightTop = -rightTop;
                        rightBottom = -rightBottom;
                        bounds.X = -bounds.X - bounds.Width;
                    }

                    // The eight points outline three quadrilaterals: from the left edge to the p1
                    // line for brush1, from the p2 line to the right edge for brush2, and between
                    // the two lines for the gradient. In the example, the middle band is (0, 0),
                    // (12.5, 0), (7.5, 10), (-5, 10).
                    System.Drawing.PointF l1t = new System.Drawing.PointF(left, bounds.Top);
                    System.Drawing.PointF l1b = new System.Drawing.PointF(leftTop, bounds.Top);
                    System.Drawing.PointF l2b = new System.Drawing.PointF(leftBottom, bounds.Bottom);
                    System.Drawing.PointF l2t = new System.Drawing.PointF(left, bounds.Bottom);
                    System.Drawing.PointF r2t = new System.Drawing.PointF(right, bounds.Bottom);
                    System.Drawing.PointF r1b = new System.Drawing.PointF(rightBottom, bounds.Bottom);
                    System.Drawing.PointF r1t = new System.Drawing.PointF(rightTop, bounds.Top);
                    System.Drawing.PointF r2b = new System.Drawing.PointF(right, bounds.Top);
                    if (exchanged) {
                        l1t = GdiGraphics2D.ExchangeXY(l1t);
                        l1b = GdiGraphics2D.ExchangeXY(l1b);
                        l2b = GdiGraphics2D.ExchangeXY(l2b);
                        l2t = GdiGraphics2D.ExchangeXY(l2t);
                        r2t = GdiGraphics2D.ExchangeXY(r2t);
                        r1b = GdiGraphics2D.ExchangeXY(r1b);
                        r1t = GdiGraphics2D.ExchangeXY(r1t);
                        r2b = GdiGraphics2D.ExchangeXY(r2b);
                        bounds.Location = GdiGraphics2D.ExchangeXY(bounds.Location);
                        bounds.Size = GdiGraphics2D.ExchangeWH(bounds.Size);
                    }
                    // Undoes the endpoint swap for the colors, so color1 still lies on p1's side
                    // of the gradient.
                    if (swapBrush) {
                        System.Drawing.Brush tmp = brush2;
                        brush2 = brush1;
                        brush1 = tmp;
                    }
                    // The caller's clip is saved here because each band changes it with SetClip.
                    // It is put back once all three passes are done.
                    System.Drawing.Region org = cw.graphics.Clip;
                    System.Drawing.Drawing2D.GraphicsPath path1 = new System.Drawing.Drawing2D.GraphicsPath();
                    path1.AddLines(new System.Drawing.PointF[] {
                                l1t,
                                l1b,
								l2b,
								l2t
							});
                    // Each band is intersected with the caller's clip, so each pass is limited to
                    // its band within that clip.
                    cw.graphics.SetClip(path1, System.Drawing.Drawing2D.CombineMode.Intersect);
                    // Fills the band before p1 with the first solid color.
                    this.drawShape(brush1);
                    brush.Dispose();
                    System.Drawing.Drawing2D.GraphicsPath path2 = new System.Drawing.Drawing2D.GraphicsPath();
                    path2.AddLines(new System.Drawing.PointF[] {
								r2t,
								r1b,
								r1t,
								r2b
							});
                    // The original clip is put back before each new band, so each band is
                    // intersected with the caller's clip alone and not with the band before it.
                    cw.graphics.Clip = org;
                    cw.graphics.SetClip(path2, System.Drawing.Drawing2D.CombineMode.Intersect);
                    this.drawShape(brush2);
                    brush.Dispose();
                    System.Drawing.Drawing2D.GraphicsPath path3 = new System.Drawing.Drawing2D.GraphicsPath();
                    path3.AddLines(new System.Drawing.PointF[] {
								l1b,
								r1t,
								r1b,
								l2b
							});
                    cw.graphics.Clip = org;
                    cw.graphics.SetClip(path3, System.Drawing.Drawing2D.CombineMode.Intersect);
                    // The middle band uses the LinearGradientBrush, which AbstractShapeDrawer
                    // fills directly instead of through a bitmap.
                    drawShape(jbrush.gradientBrush);
                    cw.graphics.Clip = org;
                } else {
                    // Every other brush fills the whole shape in one pass under the caller's clip.
                    drawShape(brush);
                }
            }

            /// <summary>
            /// Fills the subclass's shape with the given brush, honoring the Graphics' current
            /// clip.
            /// </summary>
            public abstract void drawShape(System.Drawing.Brush brush);
        }

        /// <summary>
        /// Not painted with directly: it is a holder that ShapeDrawer.draw takes apart into two
        /// solid brushes and a gradient brush for its three bands.
        /// </summary>
        class JavaGradientBrush : System.Drawing.Brush {
            public System.Drawing.PointF p1;
            public System.Drawing.PointF p2;
            public System.Drawing.SolidBrush brush1;
            public System.Drawing.SolidBrush brush2;
            public System.Drawing.Drawing2D.LinearGradientBrush gradientBrush;
            private JavaGradientBrush() {
            }
            public virtual System.Drawing.SolidBrush getBrush1() {
                return brush1;
            }
            public virtual System.Drawing.SolidBrush getBrush2() {
                return brush2;
            }
            public virtual System.Drawing.Drawing2D.LinearGradientBrush getLinearGradientBrush() {
                return gradientBrush;
            }

            public JavaGradientBrush(System.Drawing.PointF p1, System.Drawing.PointF p2, System.Drawing.Color color1, System.Drawing.Color color2) {
                this.p1 = p1;
                this.p2 = p2;
                brush1 = new SolidBrush(color1);
                brush2 = new SolidBrush(color2);
                gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(p1, p2, color1, color2);
                // TileFlipXY mirrors the gradient on each repeat instead of jumping back to the
                // first color.
                gradientBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
            }

            /// <summary>
            /// The copy shares the same inner brushes and points as the original rather than
            /// creating new ones.
            /// </summary>
            public override object Clone() {
                JavaGradientBrush newOne = new JavaGradientBrush();
                newOne.p1 = p1;
                newOne.p2 = p2;
                newOne.brush1 = brush1;
                newOne.brush2 = brush2;
                newOne.gradientBrush = gradientBrush;
                return (newOne);
            }
        }

        /// <summary>
        /// Fills the stored rectangle; fillRect passes the same rectangle as the bounds for
        /// gradient banding.
        /// </summary>
        class RectShapeDrawer : ShapeDrawer {
            private RectangleF rect;
            public RectShapeDrawer(GdiGraphics2D cw, RectangleF rect)
                : base(cw) {
                this.rect = rect;
            }

            public override void drawShape(System.Drawing.Brush brush) {
                this.cw.graphics.FillRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        /// <summary>
        /// FillPolygon without a fill mode uses the alternate rule, so self-crossing polygons leave
        /// overlapping areas unfilled.
        /// </summary>
        class PolygonShapeDrawer : ShapeDrawer {
            private System.Drawing.PointF[] dotnetPoints;
            public PolygonShapeDrawer(GdiGraphics2D cw, PointF[] dotnetPoints)
                : base(cw) {
                this.dotnetPoints = dotnetPoints;
            }
            public override void drawShape(System.Drawing.Brush brush) {
                this.cw.graphics.FillPolygon(brush, dotnetPoints);
            }
        }

        class AbstractShapeDrawer : ShapeDrawer {
            private System.Drawing.Drawing2D.GraphicsPath path;
            public AbstractShapeDrawer(GdiGraphics2D cw, System.Drawing.Drawing2D.GraphicsPath path)
                : base(cw) {
                this.path = path;
            }

            /// <summary>
            /// Turns the region into a path of its scan rectangles taken with an identity matrix.
            /// Scans do not overlap, so the alternate fill rule fills each one completely.
            /// </summary>
            public AbstractShapeDrawer(GdiGraphics2D cw, System.Drawing.Region rgn)
                : base(cw) {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                System.Drawing.RectangleF[] rects = rgn.GetRegionScans(new System.Drawing.Drawing2D.Matrix());
                for (int i = 0; i < rects.Length; i++) {
                    System.Drawing.RectangleF r = rects[i];
                    path.AddRectangle(r);
                }
                this.path = path;
            }

            /// <summary>
            /// Builds a single ellipse path for fillOval.
            /// </summary>
            public AbstractShapeDrawer(GdiGraphics2D cw, float x, float y, float width, float height)
                : base(cw) {
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                gp.AddEllipse(x, y, width, height);
                this.path = gp;
            }

            /// <summary>
            /// Linear gradients fill the path directly. Other brushes fill into an off-screen
            /// bitmap covering the shape within the visible clip, which is then drawn in place.
            /// </summary>
            public override void drawShape(System.Drawing.Brush brush) {
                if (this.path == null) return;
                // Gradient bands arrive already clipped to their band, so the path is filled
                // straight onto the Graphics.
                if (brush is System.Drawing.Drawing2D.LinearGradientBrush) {
                    this.cw.graphics.FillPath(brush, this.path);
                    return;
                }
                if (this.path.PointCount == 0) return;
                // PathPoints includes Bezier control points, so the box built here may be larger
                // than the curve itself, but never smaller.
                System.Drawing.PointF[] points = this.path.PathPoints;
                System.Drawing.PointF p0 = points[0];
                float top, left, bottom, right;
                left = right = p0.X;
                bottom = top = p0.Y;
                for (int i = 1; i < points.Length; i++) {
                    System.Drawing.PointF point = points[i];
                    left = Math.Min(left, point.X);
                    right = Math.Max(right, point.X);
                    top = Math.Min(top, point.Y);
                    bottom = Math.Max(bottom, point.Y);
                }
                // The bitmap covers the shape's bounds within the visible clip bounds. Smoothing is
                // copied so the off-screen fill matches the current mode.
                System.Drawing.RectangleF area = System.Drawing.RectangleF.Intersect(System.Drawing.RectangleF.FromLTRB(left, top, right, bottom), this.cw.graphics.VisibleClipBounds);
                // The area is widened to whole pixels. For example, (2.3, 4.7) to (10.2, 9.1)
                // gives an origin of (2, 4) and a 9 by 6 bitmap.
                int x0 = (int)Math.Floor(area.Left);
                int y0 = (int)Math.Floor(area.Top);
                System.Drawing.Size size = new System.Drawing.Size((int)Math.Ceiling(area.Right) - x0, (int)Math.Ceiling(area.Bottom) - y0);
                // Returns when the shape lies wholly outside the visible clip, because
                // RectangleF.Intersect then gives an empty rectangle.
                if (size.Width <= 0 || size.Height <= 0) return;
                System.Drawing.Bitmap bitmap = null;
                System.Drawing.Graphics newCanvas = null;
                try {
                    bitmap = new System.Drawing.Bitmap(size.Width, size.Height);
                    newCanvas = System.Drawing.Graphics.FromImage(bitmap);
                    newCanvas.SmoothingMode = cw.graphics.SmoothingMode;
                    // Moving the canvas by minus the origin puts the shape inside the bitmap;
                    // drawing the bitmap at the same origin puts it back where it belongs.
                    newCanvas.TranslateTransform(-x0, -y0);
                    newCanvas.FillPath(brush, this.path);
                    this.cw.graphics.DrawImage(bitmap, x0, y0);
                } finally {
                    // Both objects are disposed in finally, so a failing fill or draw does not
                    // leave them open.
                    if (newCanvas != null) newCanvas.Dispose();
                    if (bitmap != null) bitmap.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws text at the top-left location that drawString worked out from the baseline. The
        /// format is chosen by the same rule as the measurement, so the drawn text fits the
        /// measured bounds.
        /// </summary>
        class DrawStringShapeDrawer : ShapeDrawer {
            private String s;
            private System.Drawing.Font font;
            private PointF location;
            public DrawStringShapeDrawer(GdiGraphics2D cw, String s, System.Drawing.Font font, PointF location) : base(cw){
                this.s = s;
                this.font = font;
                this.location = location;
            }
            public override void drawShape(System.Drawing.Brush brush) {
                cw.graphics.DrawString(s, font, brush, location.X, location.Y, cw.UseTypographicStringFormat ? System.Drawing.StringFormat.GenericTypographic : System.Drawing.StringFormat.GenericDefault);
            }

        }
        /// <summary>
        /// Holds the bounding rectangle of the Graphics' clip as it stood at construction. Only the
        /// bounds queries work; every other Shape method throws. clip() and setClip recognize this
        /// type and use its rectangle directly.
        /// </summary>
        class Clip : jp.sysavo.jsharp.awt.Shape {
            public java.awt.geom.Rectangle2D clipRectangle;
            public Clip(System.Drawing.Graphics graphics) {
                this.clipRectangle = JSharpConv.ToRectangle2D(graphics.Clip.GetBounds(graphics));
            }
            public virtual java.awt.Rectangle getBounds() {
                return this.clipRectangle.getBounds();
            }

            public virtual java.awt.geom.Rectangle2D getBounds2D() {
                return this.clipRectangle;
            }

            public virtual bool contains(double x, double y) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual bool contains(java.awt.geom.Point2D p) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual bool intersects(double x, double y, double w, double h) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual bool intersects(java.awt.geom.Rectangle2D r) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual bool contains(double x, double y, double w, double h) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual bool contains(java.awt.geom.Rectangle2D r) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual java.awt.geom.PathIterator getPathIterator(java.awt.geom.AffineTransform transform) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }

            public virtual java.awt.geom.PathIterator getPathIterator(java.awt.geom.AffineTransform transform, double flatness) {
                throw new java.lang.UnsupportedOperationException("Not implemented.");
            }
        }
    }
}
