using System;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace ExifMetadata
{
    /// <summary>
    /// The EXIF values of one picture, read from its file; the image is disposed at once, so the
    /// file can be renamed afterwards. A missing text is "", a missing date DateTime.MinValue.
    /// </summary>
    class PictureExif
    {
        public string Make { get; private set; }
        public string Model { get; private set; }
        public string Software { get; private set; }
        public DateTime DateTime { get; private set; }
        public DateTime DateTimeOriginal { get; private set; }
        public DateTime DateTimeDigitized { get; private set; }
        public string Orientation { get; private set; }

        public PictureExif(string fileName)
        {
            using (Image image = new Bitmap(fileName))
            {
                Make = GetText(image, 0x010F);
                Model = GetText(image, 0x0110);
                Software = GetText(image, 0x0131);
                DateTime = GetDate(image, 0x0132);
                DateTimeOriginal = GetDate(image, 0x9003);
                DateTimeDigitized = GetDate(image, 0x9004);

                // GDI+ gives the SHORT in the machine's byte order, libgdiplus in the file's; the
                // value is below 256, so its one non-zero byte is it.
                byte[] orientation = Array.IndexOf(image.PropertyIdList, 0x0112) < 0 ? new byte[2] : image.GetPropertyItem(0x0112).Value;
                switch (orientation[0] | orientation[1])
                {
                    case 1:
                        Orientation = "The 0th row is at the visual top of the image, and the 0th column is the visual left-hand side.";
                        break;
                    case 3:
                        Orientation = "180";
                        break;
                    case 6:
                        Orientation = "The 0th row is the visual right-hand side of the image, and the 0th column is the visual top.";
                        break;
                    case 8:
                        Orientation = "The 0th row is the visual left-hand side of the image, and the 0th column is the visual bottom.";
                        break;
                    default:
                        Orientation = "";
                        break;
                }
            }
        }

        private static string GetText(Image image, int id)
        {
            if (Array.IndexOf(image.PropertyIdList, id) < 0)
                return "";
            return Encoding.ASCII.GetString(image.GetPropertyItem(id).Value).TrimEnd('\0');
        }

        private static DateTime GetDate(Image image, int id)
        {
            DateTime value;
            DateTime.TryParseExact(GetText(image, id), "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
            return value;
        }
    }
}
