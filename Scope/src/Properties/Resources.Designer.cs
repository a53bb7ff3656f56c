using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Scope.Properties
{
    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap open_file_icon
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("open-file-icon", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Scope.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap save
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("save", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap window_maximize
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("window-maximize", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap window_minimize
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("window-minimize", resourceCulture);
            }
        }
    }
}
