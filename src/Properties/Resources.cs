/*
 * Typed access to the images embedded under the assembly's
 * IntelligentPlanning.Properties.Resources resource set. The ResourceManager is created on first
 * use and then reused. Each Bitmap property looks its image up by the property's own name through
 * GetObject, so renaming a property without renaming the resource breaks the lookup.
 */
using System.Drawing;
using System.Resources;

namespace IntelligentPlanning.Properties
{
  internal class Resources
  {
    private static ResourceManager resourceManager;

    internal static ResourceManager ResourceManager
    {
      get
      {
        // Created lazily, so no resource lookup happens until an image is first asked for.
        if (resourceManager == null)
          resourceManager = new ResourceManager("IntelligentPlanning.Properties.Resources", typeof (Resources).Assembly);
        return resourceManager;
      }
    }

    /// <summary>
    /// GetObject gives null for a name not in the resource set, and the cast passes that null
    /// through.
    /// </summary>
    internal static Bitmap BtnMore1 => (Bitmap) ResourceManager.GetObject(nameof (BtnMore1));

    internal static Bitmap BtnMore2 => (Bitmap) ResourceManager.GetObject(nameof (BtnMore2));

    internal static Bitmap EditHot => (Bitmap) ResourceManager.GetObject(nameof (EditHot));

    internal static Bitmap MathCount => (Bitmap) ResourceManager.GetObject(nameof (MathCount));

    internal static Bitmap PlanEdit => (Bitmap) ResourceManager.GetObject(nameof (PlanEdit));

    internal static Bitmap Refresh => (Bitmap) ResourceManager.GetObject(nameof (Refresh));

    internal static Bitmap WindowDown => (Bitmap) ResourceManager.GetObject(nameof (WindowDown));

    internal static Bitmap WindowUp => (Bitmap) ResourceManager.GetObject(nameof (WindowUp));
  }
}
