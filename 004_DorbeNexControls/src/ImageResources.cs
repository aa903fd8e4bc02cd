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
