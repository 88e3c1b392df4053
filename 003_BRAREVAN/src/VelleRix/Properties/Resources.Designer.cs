namespace VelleRix.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VelleRix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static byte[] _7z {
            get {
                object obj = ResourceManager.GetObject("_7z", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static byte[] _7z1 {
            get {
                object obj = ResourceManager.GetObject("_7z1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static System.Drawing.Icon appIcon {
            get {
                object obj = ResourceManager.GetObject("appIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_down_dis {
            get {
                object obj = ResourceManager.GetObject("arrow_down_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_down_dwn {
            get {
                object obj = ResourceManager.GetObject("arrow_down_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_down_nml {
            get {
                object obj = ResourceManager.GetObject("arrow_down_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_down_ovr {
            get {
                object obj = ResourceManager.GetObject("arrow_down_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_top_dis {
            get {
                object obj = ResourceManager.GetObject("arrow_top_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_top_dwn {
            get {
                object obj = ResourceManager.GetObject("arrow_top_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_top_nml {
            get {
                object obj = ResourceManager.GetObject("arrow_top_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap arrow_top_ovr {
            get {
                object obj = ResourceManager.GetObject("arrow_top_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bg_custom_path {
            get {
                object obj = ResourceManager.GetObject("bg_custom_path", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bg_main {
            get {
                object obj = ResourceManager.GetObject("bg_main", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bg_messageview {
            get {
                object obj = ResourceManager.GetObject("bg_messageview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_blue_4_dis {
            get {
                object obj = ResourceManager.GetObject("btn_blue_4_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_blue_4_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_blue_4_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_blue_4_nml {
            get {
                object obj = ResourceManager.GetObject("btn_blue_4_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_blue_4_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_blue_4_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_close_dis {
            get {
                object obj = ResourceManager.GetObject("btn_close_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_close_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_close_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_close_nml {
            get {
                object obj = ResourceManager.GetObject("btn_close_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_close_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_close_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_experience_dis {
            get {
                object obj = ResourceManager.GetObject("btn_experience_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_experience_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_experience_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_experience_nml {
            get {
                object obj = ResourceManager.GetObject("btn_experience_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_experience_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_experience_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_install_dis {
            get {
                object obj = ResourceManager.GetObject("btn_install_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_install_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_install_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_install_nml {
            get {
                object obj = ResourceManager.GetObject("btn_install_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_install_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_install_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_light_close_dis {
            get {
                object obj = ResourceManager.GetObject("btn_light_close_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_light_close_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_light_close_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_light_close_nml {
            get {
                object obj = ResourceManager.GetObject("btn_light_close_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_light_close_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_light_close_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_min_dis {
            get {
                object obj = ResourceManager.GetObject("btn_min_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_min_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_min_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_min_nml {
            get {
                object obj = ResourceManager.GetObject("btn_min_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_min_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_min_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_yellow_dis {
            get {
                object obj = ResourceManager.GetObject("btn_yellow_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_yellow_dwn {
            get {
                object obj = ResourceManager.GetObject("btn_yellow_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_yellow_nml {
            get {
                object obj = ResourceManager.GetObject("btn_yellow_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap btn_yewllo_ovr {
            get {
                object obj = ResourceManager.GetObject("btn_yewllo_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap checkbox_dis {
            get {
                object obj = ResourceManager.GetObject("checkbox_dis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap checkbox_dwn {
            get {
                object obj = ResourceManager.GetObject("checkbox_dwn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap checkbox_nml {
            get {
                object obj = ResourceManager.GetObject("checkbox_nml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap checkbox_ovr {
            get {
                object obj = ResourceManager.GetObject("checkbox_ovr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string childrenProtectPolicy {
            get {
                return ResourceManager.GetString("childrenProtectPolicy", resourceCulture);
            }
        }
        internal static byte[] dotNetFx40_Full_setup {
            get {
                object obj = ResourceManager.GetObject("dotNetFx40_Full_setup", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static string zenvalor_game_agreement {
            get {
                return ResourceManager.GetString("zenvalor_game_agreement", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap nine_image {
            get {
                object obj = ResourceManager.GetObject("nine_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string privacyPolicy {
            get {
                return ResourceManager.GetString("privacyPolicy", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap protocol_split {
            get {
                object obj = ResourceManager.GetObject("protocol_split", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static byte[] SourceHanSansCN_Normal {
            get {
                object obj = ResourceManager.GetObject("SourceHanSansCN_Normal", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static byte[] tx3WallPaper_package {
            get {
                object obj = ResourceManager.GetObject("tx3WallPaper_package", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
