namespace Crime_Analysis.My.Resources
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [DebuggerNonUserCode, StandardModule, HideModuleName, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class Resources
    {
        // Fields
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        // Properties
        internal static Bitmap _49x49
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("_49x49", resourceCulture);
            }
        }

        internal static Bitmap AComTableQuery
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("AComTableQuery", resourceCulture);
            }
        }

        internal static Bitmap Aoristic
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Aoristic", resourceCulture);
            }
        }

        internal static Icon Aoristic32
        {
            get
            {
                return (Icon) ResourceManager.GetObject("Aoristic32", resourceCulture);
            }
        }

        internal static Bitmap Chart
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Chart", resourceCulture);
            }
        }

        internal static Bitmap Chart2
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Chart2", resourceCulture);
            }
        }

        internal static Bitmap Hotspot
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Hotspot", resourceCulture);
            }
        }

        internal static Bitmap Hotspots
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Hotspots", resourceCulture);
            }
        }

        internal static Icon PeriodicAndHotspots32
        {
            get
            {
                return (Icon) ResourceManager.GetObject("PeriodicAndHotspots32", resourceCulture);
            }
        }

        internal static Bitmap PeriodicHotspots
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("PeriodicHotspots", resourceCulture);
            }
        }

        internal static Bitmap Probability
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Probability", resourceCulture);
            }
        }

        internal static Bitmap SampleWeekly
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("SampleWeekly", resourceCulture);
            }
        }

        internal static Icon Temporal32
        {
            get
            {
                return (Icon) ResourceManager.GetObject("Temporal32", resourceCulture);
            }
        }

        internal static Bitmap Timeline
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Timeline", resourceCulture);
            }
        }

        internal static Icon Timeline32
        {
            get
            {
                return (Icon) ResourceManager.GetObject("Timeline32", resourceCulture);
            }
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Crime_Analysis.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
