/*
 * Measures "Hello World" on a throwaway 1x1 bitmap, then draws it black on white into a bitmap of
 * that size and saves it as PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

public class CTestBitmapFunctionality
{
    public static void Main() {
        Bitmap m = null;
        Graphics g = null;

        try {
            Font f = new Font("Lucida Sans Unicode", 12);

            // Graphics needs an image, so this 1x1 bitmap exists only for measuring.
            m = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
            g = Graphics.FromImage(m);

            SizeF sz = g.MeasureString("Hello World", f);
            // Rounding up keeps the text unclipped, e.g. a width of 97.3 becomes 98.
            int iWidth = (int)Math.Ceiling(sz.Width);
            int iHeight = (int)Math.Ceiling(sz.Height);

            g.Dispose();
            m.Dispose();

            m = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
            g = Graphics.FromImage(m);
            g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, iWidth, iHeight));
            g.DrawString("Hello World", f, new SolidBrush(Color.Black), 0, 0);

            m.Save("c:\\test.png", ImageFormat.Png);
        }
        catch (Exception ex) {
            // Failures are only printed; finally still disposes the current objects.
            Console.WriteLine(ex.ToString());
        }
        finally {
            if (g != null) g.Dispose();
            if (m != null) m.Dispose();
        }
    }
}
