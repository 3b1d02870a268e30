using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace LordaNia.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    static Resources() => LanvaRia.Startup();

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(LordaNia.Properties.Resources.resourceMan, null))
          LordaNia.Properties.Resources.resourceMan = new ResourceManager("LordaNia.Properties.Resources", typeof (LordaNia.Properties.Resources).Assembly);
        return LordaNia.Properties.Resources.resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      set => LordaNia.Properties.Resources.resourceCulture = value;
    }
  }
}
