// Stand-in for the host's CSharpUtilities assembly (not available here). Resources: strings come
// from the .resources embedded beside the given type; images from the embedded file "<key>.png".
// MultiIcon(string) loads a file relative to IconFolder (default: "Icons" beside the program).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace CSharpUtilities
{
    public abstract class ExtendedEnum<T> where T : ExtendedEnum<T>
    {
    }

    public class MultiIcon
    {
        public static string IconFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Icons");

        public MultiIcon(string fileName)
        {
            string path = Path.Combine(IconFolder, fileName.Replace('\\', Path.DirectorySeparatorChar));
            using (Image image = Image.FromFile(path))
            {
                Image = new Bitmap(image);
            }
        }

        public MultiIcon(Image image)
        {
            Image = image;
        }

        public Image Image { get; private set; }
    }

    public class ExtendedResourceManager
    {
        private readonly Type mType;
        private readonly ResourceManager mStrings;

        public ExtendedResourceManager(Type type)
        {
            mType = type;
            mStrings = new ResourceManager(type);
        }

        public string GetString(string key)
        {
            return mStrings.GetString(key);
        }

        public Image GetImage(string key)
        {
            Stream stream = mType.Assembly.GetManifestResourceStream(key + ".png");
            return stream == null ? null : Image.FromStream(stream);
        }

        public MultiIcon GetMultiIcon(string key)
        {
            Image image = GetImage(key);
            return image == null ? null : new MultiIcon(image);
        }

        public Icon GetIcon(string key)
        {
            Bitmap image = GetImage(key) as Bitmap;
            return image == null ? null : Icon.FromHandle(image.GetHicon());
        }
    }

    public static class UserInterfaceUtilities
    {
        public static bool IsPointOnScreen(Point point)
        {
            return Screen.AllScreens.Any(screen => screen.Bounds.Contains(point));
        }
    }
}
