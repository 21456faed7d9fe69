/*
 * Composes a framed photo. Draw adds up the widths of the enabled Outer and Shadow borders and
 * creates a bitmap larger by twice that sum. It then walks the border list in order, painting each
 * of these borders as a band one border width further inward. Inner borders paint over the photo
 * area through DrawInnerFrame, which also draws the photo; if no Inner border runs, Draw places
 * the photo in the middle at the end. DrawShadow and DrawRoundedRectangle change the Graphics
 * quality settings, so Draw reapplies SetHighQuality before every border.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValviTro
{
    public class C_BorderDraw
    {
        /// <param name="borders">Набор описаний для границ</param>
        public C_BorderDraw(List<C_Border> borders)
        {
            // The list is kept by reference, so later changes to it show up in the next Draw; its
            // order is the painting order, with the outermost band first.
            _borders = borders;
        }
        /// <summary>
        /// Набор описаний для границ
        /// </summary>
        public List<C_Border> Borders
        {
            get
            {
                return _borders;
            }
            set
            {
                _borders = value;
            }
        }

        /// <summary>
        /// Отображение границ по параметрам
        /// </summary>
        /// <param name="image">Отображаемая картинка</param>
        /// <returns>Вновь отображаемая картинка</returns>
        public Bitmap Draw(Image image)
        {
            // Example: a 400x300 photo with an Outer border of width 10 and a Shadow border of
            // width 20 gives a frame width of 30, a 460x360 bitmap, and the photo placed at
            // (30,30).
            int imageFrameWidth = 0;
            Bitmap retval = null;
            // Only the new bitmap is drawn on, so the image may have any pixel format, indexed ones
            // included.
            {
                #region Расчёт ширины рамки
                foreach (C_Border border in _borders)
                {
                    if (border.Enabled && border.BorderType != C_Border.BorderTypeEnum.Inner)
                    {
                        imageFrameWidth += border.Width;
                    }
                }
                #endregion

                Size imageSize = new System.Drawing.Size((int)image.PhysicalDimension.Width, (int)image.PhysicalDimension.Height);
                retval = new Bitmap((int)image.PhysicalDimension.Width + 2 * imageFrameWidth, (int)image.PhysicalDimension.Height + 2 * imageFrameWidth);
                using (Graphics gr1 = Graphics.FromImage(retval))
                {
                    gr1.ResetClip();
                    Point nullPoint = new Point(imageFrameWidth, imageFrameWidth);
                    int frameWidth = 0;
                    Point frameStartOfset = new Point(0, 0);
                    Size frameSize = new System.Drawing.Size((int)(retval.PhysicalDimension.Width), (int)(retval.PhysicalDimension.Height));
                    bool isInnerFrame = false;
                    foreach (C_Border border in _borders)
                    {

                        // Reapplied on each pass because the shadow and inner-frame drawing leave
                        // the Graphics in other smoothing and offset modes.
                        SetHighQuality(gr1);

                        if (border.Enabled && border.BorderType != C_Border.BorderTypeEnum.Inner)
                        {
                            #region Расчёт координат границы
                            Rectangle frameRectangle = new Rectangle(frameStartOfset, frameSize);
                            // The solid ForeColor fill covers the whole current rectangle; the
                            // next band paints over its middle, so only a ring as wide as this
                            // border stays visible.
                            if (border.BorderType != C_Border.BorderTypeEnum.Shadow)
                            {
                                using (Brush brush = border.Brush)
                                {
                                    gr1.FillRectangle(brush, frameRectangle);
                                }
                            }
                            #endregion
                            if (border.BorderType == C_Border.BorderTypeEnum.Shadow)
                            {
                                frameRectangle = DrawShadow(gr1, border, frameRectangle);
                            }

                            // In the example, the Outer band fills 460x360 from (0,0). The
                            // rectangle then becomes 440x340 at (10,10), which the Shadow band
                            // covers, and ends as 400x300 at (30,30), exactly the photo area.
                            frameWidth += border.Width;
                            frameStartOfset.Offset(border.Width, border.Width);
                            frameSize.Width -= border.Width * 2;
                            frameSize.Height -= border.Width * 2;
                        }
                        if (border.Enabled && border.BorderType == C_Border.BorderTypeEnum.Inner)
                        {
                            // Inner borders do not move the frame rectangle; each one draws over
                            // the photo area at nullPoint and records that the photo has been
                            // drawn.
                            image = DrawInnerFrame(image, ref imageSize, gr1, ref nullPoint, ref isInnerFrame, border);
                        }
                    }

                    if (!isInnerFrame)
                    {
                        SetHighQuality(gr1);
                        gr1.DrawImage(image, nullPoint.X, nullPoint.Y, imageSize.Width, imageSize.Height);
                    }
                    gr1.Dispose();
                }
            }
            return retval;
        }

        private static Image DrawInnerFrame(Image image, ref Size imageSize, Graphics gr1, ref Point nullPoint, ref bool isInnerFrame, C_Border border)
        {
            SetHighQuality(gr1);

            using (Brush brush = border.Brush)
            {
                gr1.FillRectangle(brush, nullPoint.X, nullPoint.Y, imageSize.Width, imageSize.Height);
            }

            // The factor is Opacity/255, so lower values let more of the ForeColor fill show
            // through the faded copy of the photo.
            Image imageOpacity = new PhotoResizer.C_ImageOpacity().SetImageOpacity(image, (float)border.Opacity * 0.01f / 2.55f);
            gr1.DrawImage(imageOpacity, nullPoint.X, nullPoint.Y, imageSize.Width, imageSize.Height);
            imageOpacity.Dispose();


            // The middle of the photo is redrawn at full strength from the same pixel offsets so
            // it lines up with the faded copy. With Width 20 on a 400x300 photo, the clear part is
            // 360x260, starting 20 pixels in.
            int offset = border.Width;
            Point frameStartOfset = nullPoint;
            frameStartOfset.Offset(offset, offset);
            Size frameSize = imageSize;
            frameSize = new System.Drawing.Size(frameSize.Width - offset * 2, frameSize.Height - offset * 2);
            Rectangle innerFrameRectangle = new Rectangle(frameStartOfset.X, frameStartOfset.Y, frameSize.Width, frameSize.Height);
            gr1.DrawImage(image, innerFrameRectangle, offset, offset, frameSize.Width, frameSize.Height, GraphicsUnit.Pixel);
            #region Несмешение линии
            // Antialiasing is off so the BackColor line, whose pen is Distance wide, has hard
            // edges; the line is centered on the edge of the clear part.
            gr1.SmoothingMode = SmoothingMode.None;

            Pen p;
            p = new System.Drawing.Pen(border.BackColor, border.Distance);
            gr1.DrawRectangle(p, innerFrameRectangle);
            p.Dispose();
            #endregion
            isInnerFrame = true;
            return image;
        }

        private static void SetHighQuality(Graphics gr1)
        {
            gr1.PixelOffsetMode = PixelOffsetMode.HighQuality;
            gr1.SmoothingMode = SmoothingMode.HighQuality;
            gr1.InterpolationMode = InterpolationMode.HighQualityBicubic;
        }

        private static Rectangle DrawShadow(Graphics gr1, C_Border border, Rectangle frameRectangle)
        {

            // The band starts as a solid BackColor fill, and the shadow rings are drawn on top of
            // it.
            using (Brush backBrush = new SolidBrush(border.BackColor))
            {
                gr1.FillRectangle(backBrush, frameRectangle);
            }

            // Example with Width 20 and Distance 5: shift is 10, the pen is 14 wide, and the
            // rectangle shrinks 9 pixels per side and moves 5 right and down. The loop then draws
            // rings for shifts 10, 8, 6, 4, 2 and 0, each 2 pixels further in, with a corner size
            // of 5.
            int shift = (int)(border.Width * 0.5);
            float penWidth = shift * 1.4f;

            Rectangle rectFrame = frameRectangle;
            rectFrame.Inflate((int)(-border.Width * 0.45f), (int)(-border.Width * 0.45f));
            rectFrame.Offset(border.Distance, border.Distance);

            float transparency;
            Color col;

            int shift1 = 2;

            for (int currentShift = shift; currentShift >= 0; currentShift -= shift1)
            {
                // The alpha is clamped to 0..255, and a value above 255 ends the loop before that
                // ring is drawn.
                transparency = C_ShadowOpacity.GetOpacity(shift, currentShift, 3f);
                if (transparency > 255f)
                {
                    transparency = 255f;
                    break;
                }
                else
                {
                    if (transparency < 0f)
                    {
                        transparency = 0f;
                    }
                }
                col = Color.FromArgb((int)(transparency), border.ForeColor);
                Brush brush = new SolidBrush(col);

                Pen p = new Pen(brush, penWidth);
                // Each ring is filled as well as stroked, so each smaller ring paints over the
                // middle of the one before.
                DrawRoundedRectangle(gr1, rectFrame, (int)((float)shift * .5f), p, brush);
                p.Dispose();
                brush.Dispose();
                rectFrame.Inflate(-shift1, -shift1);
            }
            // The rectangle passed in comes back as it was, so the shadow does not change the
            // caller's band geometry.
            return frameRectangle;
        }

        public static void DrawRoundedRectangle(Graphics gfx, Rectangle Bounds, int CornerRadius, Pen DrawPen, Brush brush)
        {
            // A corner size of 0 or less draws nothing; DrawShadow passes shift/2, so a border
            // narrower than 4 gets no shadow rings.
            if (CornerRadius > 0)
            {
                // The bounds shrink by the pen width rounded up, so the centered stroke stays
                // inside the given rectangle.
                int strokeOffset = Convert.ToInt32(Math.Ceiling(DrawPen.Width));
                Bounds = Rectangle.Inflate(Bounds, -strokeOffset, -strokeOffset);
                DrawPen.EndCap = DrawPen.StartCap = LineCap.Round;
                GraphicsPath gfxPath = new GraphicsPath();
                // CornerRadius is passed as each arc's width and height, so it acts as the corner
                // diameter; the arcs run clockwise from the top left, and CloseAllFigures joins
                // them with straight edges.
                gfxPath.AddArc(Bounds.X, Bounds.Y, CornerRadius, CornerRadius, 180, 90);
                gfxPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y, CornerRadius, CornerRadius, 270, 90);
                gfxPath.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
                gfxPath.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
                gfxPath.CloseAllFigures();
                // These settings, and the round caps set on the caller's pen, stay in effect after
                // this method returns.
                gfx.InterpolationMode = InterpolationMode.Low;
                gfx.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                gfx.SmoothingMode = SmoothingMode.AntiAlias;
                if (brush != null)
                {
                    gfx.FillPath(brush, gfxPath);
                }
                gfx.DrawPath(DrawPen, gfxPath);
                gfxPath.Dispose();
            }
        }


        /// <summary>
        /// The constructor replaces this list with its argument; if that argument is null, Draw
        /// throws at its first loop.
        /// </summary>
        private List<C_Border> _borders = new List<C_Border>();
    }
}
