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
    using System.Runtime.CompilerServices;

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
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_49x49", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap AComTableQuery
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("AComTableQuery", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap Aoristic
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Aoristic", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Icon Aoristic32
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Aoristic32", resourceCulture));
                return (Icon) objectValue;
            }
        }

        internal static Bitmap Chart
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Chart", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap Chart2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Chart2", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap Hotspot
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Hotspot", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap Hotspots
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Hotspots", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Icon PeriodicAndHotspots32
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("PeriodicAndHotspots32", resourceCulture));
                return (Icon) objectValue;
            }
        }

        internal static Bitmap PeriodicHotspots
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("PeriodicHotspots", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap Probability
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Probability", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Bitmap SampleWeekly
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("SampleWeekly", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Icon Temporal32
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Temporal32", resourceCulture));
                return (Icon) objectValue;
            }
        }

        internal static Bitmap Timeline
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Timeline", resourceCulture));
                return (Bitmap) objectValue;
            }
        }

        internal static Icon Timeline32
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Timeline32", resourceCulture));
                return (Icon) objectValue;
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
                    ResourceManager manager = new ResourceManager("Crime_Analysis.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
