using System.Drawing;
using System.Resources;

namespace IntelligentPlanning.Properties
{
  internal class Resources
  {
    private static ResourceManager resourceManager_0;

    internal static ResourceManager ResourceManager_0
    {
      get
      {
        if (resourceManager_0 == null)
          resourceManager_0 = new ResourceManager("IntelligentPlanning.Properties.Resources", typeof (Resources).Assembly);
        return resourceManager_0;
      }
    }

    internal static Bitmap BtnMore1 => (Bitmap) ResourceManager_0.GetObject(nameof (BtnMore1));

    internal static Bitmap BtnMore2 => (Bitmap) ResourceManager_0.GetObject(nameof (BtnMore2));

    internal static Bitmap EditHot => (Bitmap) ResourceManager_0.GetObject(nameof (EditHot));

    internal static Bitmap MathCount => (Bitmap) ResourceManager_0.GetObject(nameof (MathCount));

    internal static Bitmap PlanEdit => (Bitmap) ResourceManager_0.GetObject(nameof (PlanEdit));

    internal static Bitmap Refresh => (Bitmap) ResourceManager_0.GetObject(nameof (Refresh));

    internal static Bitmap WindowDown => (Bitmap) ResourceManager_0.GetObject(nameof (WindowDown));

    internal static Bitmap WindowUp => (Bitmap) ResourceManager_0.GetObject(nameof (WindowUp));
  }
}
