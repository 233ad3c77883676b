using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace swc_gui
{
    /// <summary>
    /// Maps dialog icons to resource images and shrinks image bytes for thumbnails and uploads.
    /// </summary>
    public class ImageHelper
    {


        /// <summary>
        /// Company shows icon_home. Values without a case, such as Nothing and Delete, get
        /// icon_nothing.
        /// </summary>
        public static Image getIcon(InputBox.Icon icon)
        {
            Image image;
            switch (icon)
            {
                case InputBox.Icon.Announcement:
                    image = global::swc_gui.Properties.Resources.icon_announcement;
                    break;
                case InputBox.Icon.Error:
                    image = global::swc_gui.Properties.Resources.icon_error;
                    break;
                case InputBox.Icon.Information:
                    image = global::swc_gui.Properties.Resources.icon_information;
                    break;
                case InputBox.Icon.Question:
                    image = global::swc_gui.Properties.Resources.icon_question;
                    break;
                case InputBox.Icon.Success:
                    image = global::swc_gui.Properties.Resources.icon_success;
                    break;
                case InputBox.Icon.Warning:
                    image = global::swc_gui.Properties.Resources.icon_warning;
                    break;
                case InputBox.Icon.Passphrase:
                    image = global::swc_gui.Properties.Resources.icon_passphrase;
                    break;
                case InputBox.Icon.User:
                    image = global::swc_gui.Properties.Resources.icon_user;
                    break;
                case InputBox.Icon.Password:
                    image = global::swc_gui.Properties.Resources.icon_password;
                    break;
                case InputBox.Icon.Company:
                    image = global::swc_gui.Properties.Resources.icon_home;
                    break;
                case InputBox.Icon.Login:
                    image = global::swc_gui.Properties.Resources.icon_login;
                    break;
                default:
                    image = global::swc_gui.Properties.Resources.icon_nothing;
                    break;
            }
            return image;
        }

        /// <summary>
        /// Scales the image so its longer side equals LargestSide, keeps the aspect ratio and
        /// truncates the shorter side. It always encodes the result as JPEG, whatever the input
        /// format. For example, 800x600 with LargestSide 200 gives 200x150, and 1000x333 with 100
        /// gives 100x33.
        /// </summary>
        public static byte[] CreateThumbnail(byte[] PassedImage, int LargestSide)
        {
            byte[] ReturnedThumbnail;

            using (MemoryStream StartMemoryStream = new MemoryStream(),
                                NewMemoryStream = new MemoryStream())
            {

                // write the image bytes to the stream  
                StartMemoryStream.Write(PassedImage, 0, PassedImage.Length);

                // create the start Bitmap from the MemoryStream that contains the image  
                Bitmap startBitmap = new Bitmap(StartMemoryStream);

                // set thumbnail height and width proportional to the original image.  
                int newHeight;
                int newWidth;
                double HW_ratio;
                // A square image takes the width branch, so both sides become LargestSide.
                if (startBitmap.Height > startBitmap.Width)
                {
                    newHeight = LargestSide;
                    HW_ratio = (double)LargestSide / startBitmap.Height;
                    newWidth = (int)(HW_ratio * startBitmap.Width);
                }
                else
                {
                    newWidth = LargestSide;
                    HW_ratio = (double)LargestSide / startBitmap.Width;
                    newHeight = (int)(HW_ratio * startBitmap.Height);
                }

                // Copy the image from the START Bitmap into a new Bitmap with the dimensions for
                // the thumbnail. This will create a thumnail size of the same image.  
                Bitmap newBitmap = ResizeImage(startBitmap, newWidth, newHeight);

                // Save this image to the specified stream in the specified format.  
                newBitmap.Save(NewMemoryStream, ImageFormat.Jpeg);

                // Fill the byte[] for the thumbnail from the new MemoryStream.  
                ReturnedThumbnail = NewMemoryStream.ToArray();
                startBitmap.Dispose();
                newBitmap.Dispose();

            }
            return ReturnedThumbnail;
        }

        // Resize a Bitmap  
        private static Bitmap ResizeImage(Bitmap image, int width, int height)
        {
            Bitmap newImage = new Bitmap(width, height);

            using (Graphics gr = Graphics.FromImage(newImage))
            {

                // Stretches the whole source onto the whole target rectangle.
                gr.DrawImage(image, new Rectangle(0, 0, width, height),
                             new Rectangle(0, 0, image.Width, image.Height),
                             GraphicsUnit.Pixel);

            }

            return newImage;

        }


        /// <summary>
        /// Re-encodes the image in its original format at 100%, 95%, 90% and so on of the original
        /// size until the result is 50000 bytes or less, down to 5%, whose result is returned even
        /// if it is larger. Every pass scales from the original image, not from the previous pass.
        /// Input already at or under the limit is returned unchanged, without being decoded again.
        /// </summary>
        public static Byte[] Resize2Max50Kbytes(Byte[] byteImageIn)
        {
            Byte[] returnByteImage = byteImageIn;
            double per = 1;
            

           
            using (MemoryStream inms = new MemoryStream(byteImageIn))
            // Convert byte[] to Image

            using (Image img = Image.FromStream(inms))
            while (returnByteImage.Length > 50000 && per > 0.01)//each image with size 50k bytes
            {
                Bitmap objBitmap = new Bitmap(img, new Size((int)(img.Width * per), (int)(img.Height * per)));

                MemoryStream ms = new MemoryStream();
                objBitmap.Save(ms, img.RawFormat);
                objBitmap.Dispose();
                returnByteImage = ms.ToArray();
                ms.Dispose();
                ms.Close();
                per = per - 0.05f;
            }
            return returnByteImage;
        }
    }
}
