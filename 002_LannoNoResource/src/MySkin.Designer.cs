namespace LannoNo.Resource {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class MySkin {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public MySkin() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LannoNo.Resource.MySkin", typeof(MySkin).Assembly);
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
        
        public static global::System.Drawing.Bitmap logo {
            get {
                object obj = ResourceManager.GetObject("logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap skin1 {
            get {
                object obj = ResourceManager.GetObject("skin1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_b11 {
            get {
                object obj = ResourceManager.GetObject("skin1_b11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_b12 {
            get {
                object obj = ResourceManager.GetObject("skin1_b12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_b21 {
            get {
                object obj = ResourceManager.GetObject("skin1_b21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_b22 {
            get {
                object obj = ResourceManager.GetObject("skin1_b22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_b31 {
            get {
                object obj = ResourceManager.GetObject("skin1_b31", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_b32 {
            get {
                object obj = ResourceManager.GetObject("skin1_b32", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_t1 {
            get {
                object obj = ResourceManager.GetObject("skin1_t1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_t2 {
            get {
                object obj = ResourceManager.GetObject("skin1_t2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_t3 {
            get {
                object obj = ResourceManager.GetObject("skin1_t3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_t4 {
            get {
                object obj = ResourceManager.GetObject("skin1_t4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin1_t5 {
            get {
                object obj = ResourceManager.GetObject("skin1_t5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2 {
            get {
                object obj = ResourceManager.GetObject("skin2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_b11 {
            get {
                object obj = ResourceManager.GetObject("skin2_b11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_b12 {
            get {
                object obj = ResourceManager.GetObject("skin2_b12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_b21 {
            get {
                object obj = ResourceManager.GetObject("skin2_b21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_b22 {
            get {
                object obj = ResourceManager.GetObject("skin2_b22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_t1 {
            get {
                object obj = ResourceManager.GetObject("skin2_t1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_t2 {
            get {
                object obj = ResourceManager.GetObject("skin2_t2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_t3 {
            get {
                object obj = ResourceManager.GetObject("skin2_t3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_t4 {
            get {
                object obj = ResourceManager.GetObject("skin2_t4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin2_t5 {
            get {
                object obj = ResourceManager.GetObject("skin2_t5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3 {
            get {
                object obj = ResourceManager.GetObject("skin3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_b11 {
            get {
                object obj = ResourceManager.GetObject("skin3_b11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_b12 {
            get {
                object obj = ResourceManager.GetObject("skin3_b12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_b21 {
            get {
                object obj = ResourceManager.GetObject("skin3_b21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_b22 {
            get {
                object obj = ResourceManager.GetObject("skin3_b22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_t1 {
            get {
                object obj = ResourceManager.GetObject("skin3_t1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_t2 {
            get {
                object obj = ResourceManager.GetObject("skin3_t2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_t3 {
            get {
                object obj = ResourceManager.GetObject("skin3_t3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_t4 {
            get {
                object obj = ResourceManager.GetObject("skin3_t4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin3_t5 {
            get {
                object obj = ResourceManager.GetObject("skin3_t5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4 {
            get {
                object obj = ResourceManager.GetObject("skin4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_b11 {
            get {
                object obj = ResourceManager.GetObject("skin4_b11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_b12 {
            get {
                object obj = ResourceManager.GetObject("skin4_b12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_b21 {
            get {
                object obj = ResourceManager.GetObject("skin4_b21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_b22 {
            get {
                object obj = ResourceManager.GetObject("skin4_b22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_t1 {
            get {
                object obj = ResourceManager.GetObject("skin4_t1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_t2 {
            get {
                object obj = ResourceManager.GetObject("skin4_t2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_t3 {
            get {
                object obj = ResourceManager.GetObject("skin4_t3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_t4 {
            get {
                object obj = ResourceManager.GetObject("skin4_t4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap skin4_t5 {
            get {
                object obj = ResourceManager.GetObject("skin4_t5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap welcome {
            get {
                object obj = ResourceManager.GetObject("welcome", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
