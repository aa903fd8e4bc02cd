using System.Resources;

namespace DorbeNex.Controls.T
{
    internal partial class ImageResources
    {
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ImageResources.ResourceMan == null)
                    ImageResources.ResourceMan = new ResourceManager("DorbeNex.Controls.T.ImageResources", typeof(ImageResources).Assembly);
                return ImageResources.ResourceMan;
            }
        }
    }
}

namespace DorbeNex.Controls
{
    /// <summary>
    /// Stand-in: the library keeps its theme colours hidden behind MyColor(n). They are not
    /// decoded here; every call returns 0 (no hidden value). See README.
    /// </summary>
    internal static class Program
    {
        internal static int MyColor(int index)
        {
            return 0;
        }
    }
}
