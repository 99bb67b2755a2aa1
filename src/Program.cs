/*
 * Command-line tool that reads the image file named by the first argument, scales it to 190 by 120
 * pixels and saves it as a BMP at the path in the second argument. It does nothing unless both
 * arguments are non-empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace ResizeFoto
{
    class Program
    {
        private static void ResizeAndSave(Stream imgStr, int Width, int Height, string FileName)
        {
            Image img = Image.FromStream(imgStr);
            // The Bitmap constructor stretches the image to exactly this size, so the source's
            // aspect ratio is not kept.
            Bitmap b = new Bitmap(img, new Size(Width, Height));
            b.Save(FileName, ImageFormat.Bmp);
            b.Dispose();
            img.Dispose();
        }

        static void Main(string[] args)
        {
            string inputFileName = string.Empty;
            string outputFileName = string.Empty;
            if ((args.Length >= 1) && (args[0] != null))
            {
                inputFileName = args[0];
            }

            if ((args.Length >= 2) && (args[1] != null))
            {
                outputFileName = args[1];
            }

            if ((inputFileName != string.Empty) && (outputFileName != string.Empty))
            {
                try
                {
                    // The stream stays open while ResizeAndSave runs, because Image.FromStream
                    // keeps reading from it for the image's lifetime.
                    using (FileStream fs = new FileStream(inputFileName, FileMode.Open, FileAccess.Read))
                    {
                        //... получите картинку
                        ResizeAndSave(fs, 190, 120, outputFileName);
                    }

                }
                catch (Exception)
                {

                }
            }
        }
    }
}
