namespace DordeVan.Wherigo.Cartridges.BattleAtHagen.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DordeVan.Wherigo.Cartridges.BattleAtHagen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static byte[] Banner {
            get {
                object obj = ResourceManager.GetObject("Banner", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] CartIcon {
            get {
                object obj = ResourceManager.GetObject("CartIcon", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Chapel {
            get {
                object obj = ResourceManager.GetObject("Chapel", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Gegeodon {
            get {
                object obj = ResourceManager.GetObject("Gegeodon", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Glant {
            get {
                object obj = ResourceManager.GetObject("Glant", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Glossary {
            get {
                object obj = ResourceManager.GetObject("Glossary", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Guard {
            get {
                object obj = ResourceManager.GetObject("Guard", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Mighs {
            get {
                object obj = ResourceManager.GetObject("Mighs", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Overlook {
            get {
                object obj = ResourceManager.GetObject("Overlook", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Sword {
            get {
                object obj = ResourceManager.GetObject("Sword", resourceCulture);
                return ((byte[])(obj));
            }
        }

        public static byte[] Tear {
            get {
                object obj = ResourceManager.GetObject("Tear", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
