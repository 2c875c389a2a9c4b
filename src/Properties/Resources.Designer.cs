namespace CPS.Properties
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static Bitmap _1
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("1", resourceCulture);
            }
        }

        internal static Bitmap DTMF
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("DTMF", resourceCulture);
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
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("CPS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static Bitmap New
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("New", resourceCulture);
            }
        }

        internal static Bitmap New_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("New_Eng", resourceCulture);
            }
        }

        internal static Bitmap No_Display
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("No Display", resourceCulture);
            }
        }

        internal static Bitmap No_Display1
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("No Display1", resourceCulture);
            }
        }

        internal static Bitmap Open
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Open", resourceCulture);
            }
        }

        internal static Bitmap Open_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Open_Eng", resourceCulture);
            }
        }

        internal static Bitmap Read
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Read", resourceCulture);
            }
        }

        internal static Bitmap Read_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Read_Eng", resourceCulture);
            }
        }

        internal static Bitmap Save
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Save", resourceCulture);
            }
        }

        internal static Bitmap Save_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Save_Eng", resourceCulture);
            }
        }

        internal static Bitmap SystemInfo
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("SystemInfo", resourceCulture);
            }
        }

        internal static Bitmap SystemInfo_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("SystemInfo_Eng", resourceCulture);
            }
        }

        internal static Bitmap Write
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Write", resourceCulture);
            }
        }

        internal static Bitmap Write_Eng
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Write_Eng", resourceCulture);
            }
        }

        internal static Bitmap 串口_cn
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("串口_cn", resourceCulture);
            }
        }

        internal static Bitmap 串口_en
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("串口_en", resourceCulture);
            }
        }

        internal static Bitmap 简体_cn
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("简体_cn", resourceCulture);
            }
        }

        internal static Bitmap 简体_en
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("简体_en", resourceCulture);
            }
        }

        internal static Bitmap 简体_tc
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("简体_tc", resourceCulture);
            }
        }

        internal static Bitmap 繁体_cn
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("繁体_cn", resourceCulture);
            }
        }

        internal static Bitmap 繁体_en
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("繁体_en", resourceCulture);
            }
        }

        internal static Bitmap 繁体_tc
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("繁体_tc", resourceCulture);
            }
        }

        internal static Bitmap 英语_cn
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("英语_cn", resourceCulture);
            }
        }

        internal static Bitmap 英语_en
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("英语_en", resourceCulture);
            }
        }

        internal static Bitmap 英语_tc
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("英语_tc", resourceCulture);
            }
        }
    }
}
