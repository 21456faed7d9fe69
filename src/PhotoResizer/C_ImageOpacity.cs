using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace PhotoResizer
{
    public class C_ImageOpacity
    {

        public static void AddWaterMark(MemoryStream ms, string watermarkText, MemoryStream outputStream)
        {


            // Create image.
            Image image = Image.FromStream(ms);

            // Create graphics object for alteration.
            Graphics g = Graphics.FromImage(image);

            Font font = new Font("Tahoma", 40);
            // Alpha 50 of 255 makes the text faint.
            Color fontColor = Color.FromArgb(50, 241, 235, 105);

            // The text is rotated to the angle of the diagonal; a 400×300 image gives atan(0.75),
            // about 36.9 degrees.
            double tangent = (double)image.Height / image.Width;
            //rotation in degrees (counter clock wise)
            double rotation = Math.Atan(tangent) * (180.0 / Math.PI);
            //length of the diagonal in pixels (half the length actually)
            double diagonal = Math.Sqrt(image.Height * image.Height + image.Width * image.Width) / 2;


            double sineRotation, cosineRotation, up, down, left, right;
            //find the maximum fint size that fits on the image
            for (int fontSize = 100; fontSize > 0; fontSize--)
            {
                font.Dispose();
                font = new Font("Tahoma", fontSize, FontStyle.Bold);
                //height and width of text for the font
                SizeF stringSize = g.MeasureString(watermarkText, font, Int32.MaxValue);
                sineRotation = Math.Sin(rotation * (Math.PI / 180));
                cosineRotation = Math.Cos(rotation * (Math.PI / 180));

                // Bounding box of a rectangle rotated by the angle: height is w·sin + h·cos, width
                // is h·sin + w·cos.
                up = sineRotation * stringSize.Width;
                down = cosineRotation * stringSize.Height;
                left = sineRotation * stringSize.Height;
                right = cosineRotation * stringSize.Width;

                if (((up + down) < image.Height) && ((left + right) < image.Width))
                {
                    break;
                }
            }
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //offset the center of the bitmap with half length of the diagonal
            g.RotateTransform((float)rotation);
            // After rotation the x axis runs along the diagonal, so drawing centred at half its
            // length puts the text at the image centre; for 400×300 that is 250 pixels.
            using (SolidBrush brush = new SolidBrush(fontColor))
            {
                g.DrawString(watermarkText, font, brush, new Point((int)diagonal, 0), sf);
            }
            //save image.

            image.Save(outputStream, ImageFormat.Jpeg);
            sf.Dispose();
            font.Dispose();
            g.Dispose();
            image.Dispose();


        }


        public Bitmap Superimpose(Bitmap largeBmp, Bitmap smallBmp)
        {
            // create graphics object to add stuff to 
            Graphics g = Graphics.FromImage(largeBmp);

            //Set the compositing mode to SourceOver, so the transparent background lets the large image show through.
            g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

            // make the backcolor transparent so it doesnt draw  
            smallBmp.MakeTransparent();

            int xOffset = 5; //how far away from the edge of the map you want the icon to be
            // Places the small image 5 pixels in from the bottom right corner; the large bitmap is
            // changed in place and returned.
            int x = largeBmp.Width - smallBmp.Width - xOffset;
            int y = largeBmp.Height - smallBmp.Height - xOffset;

            // now draw both images to new bitmap at the correct spot 
            g.DrawImage(smallBmp, new Point(x, y));
            g.Dispose();
            // return the final product! 
            return largeBmp;
        }

        public Image SetImageOpacity(Image image, float opacity)
        {
            try
            {
                //create a Bitmap the size of the incomingf image
                Bitmap bmp = new Bitmap(image.Width, image.Height);

                //create a graphics object from the image
                using (Graphics gfx = Graphics.FromImage(bmp))
                {

                    //create a color matrix object
                    var matrix = new System.Drawing.Imaging.ColorMatrix();

                    //set the opacity
                    matrix.Matrix33 = opacity;

                    //create image attributes
                    System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                    //set the color(opacity) of the image
                    attributes.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                    //now draw the image
                    gfx.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    attributes.Dispose();
                }
                return bmp;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return null;
            }
        }
    }
}
