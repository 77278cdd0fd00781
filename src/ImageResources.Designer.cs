[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
internal sealed class ImageResources
{
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal ImageResources()
    {
    }

    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringDecoder.DecodeString(-72729367), typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetResourceCulture()
    {
        return resourceCulture;
    }

    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static System.Drawing.Bitmap GetPrimaryBitmap()
    {
        object obj = GetResourceManager().GetObject(StringDecoder.DecodeString(-72729404), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetSecondaryBitmap()
    {
        object obj = GetResourceManager().GetObject(StringDecoder.DecodeString(-72729384), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetTertiaryBitmap()
    {
        object obj = GetResourceManager().GetObject(StringDecoder.DecodeString(-72729432), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
