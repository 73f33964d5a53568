namespace Resources
{
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "9.0.0.0")]
    internal class RalneNix_Res
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal RalneNix_Res()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.RalneNix_Res", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static string Add_Article
        {
            get
            {
                return ResourceManager.GetString("Add_Article", resourceCulture);
            }
        }

        internal static string Admin_Add
        {
            get
            {
                return ResourceManager.GetString("Admin_Add", resourceCulture);
            }
        }

        internal static string Admin_Modify
        {
            get
            {
                return ResourceManager.GetString("Admin_Modify", resourceCulture);
            }
        }

        internal static string Channel_Add
        {
            get
            {
                return ResourceManager.GetString("Channel_Add", resourceCulture);
            }
        }

        internal static string Channel_Class_Manage
        {
            get
            {
                return ResourceManager.GetString("Channel_Class_Manage", resourceCulture);
            }
        }

        internal static string Channel_List
        {
            get
            {
                return ResourceManager.GetString("Channel_List", resourceCulture);
            }
        }

        internal static string Class_Add
        {
            get
            {
                return ResourceManager.GetString("Class_Add", resourceCulture);
            }
        }

        internal static string Class_Change
        {
            get
            {
                return ResourceManager.GetString("Class_Change", resourceCulture);
            }
        }

        internal static string Class_Edit
        {
            get
            {
                return ResourceManager.GetString("Class_Edit", resourceCulture);
            }
        }

        internal static string RalneNix_slectTemplateTitle
        {
            get
            {
                return ResourceManager.GetString("RalneNix_slectTemplateTitle", resourceCulture);
            }
        }

        internal static string System_Config
        {
            get
            {
                return ResourceManager.GetString("System_Config", resourceCulture);
            }
        }
    }
}
