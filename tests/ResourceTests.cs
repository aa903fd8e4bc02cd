using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using LannoNo.Resource;
using Xunit;

public class ResourceTests
{
    [Fact]
    public void EveryImagePropertyReturnsTheEmbeddedPlaceholder()
    {
        MyIcon.Culture = CultureInfo.InvariantCulture;
        Assert.Same(CultureInfo.InvariantCulture, MyIcon.Culture);
        var props = new[] { typeof(BigIcon), typeof(MyIcon), typeof(MySkin) }
            .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static))
            .Where(p => p.PropertyType == typeof(Bitmap) || p.PropertyType == typeof(Icon)).ToList();
        Assert.Equal(108, props.Count);
        foreach (var p in props)
        {
            object image = p.GetValue(null);
            Assert.NotNull(image);
            Size size = image is Icon icon ? icon.Size : ((Bitmap)image).Size;
            Assert.Equal(new Size(16, 16), size);
        }
        Assert.IsType<Icon>(MyIcon.logo3E);
    }
}
