namespace LannoNo.Resource {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class MyIcon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public MyIcon() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LannoNo.Resource.MyIcon", typeof(MyIcon).Assembly);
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
        
        public static global::System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap addNew {
            get {
                object obj = ResourceManager.GetObject("addNew", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap alipay {
            get {
                object obj = ResourceManager.GetObject("alipay", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap back {
            get {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap barcode {
            get {
                object obj = ResourceManager.GetObject("barcode", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap book1 {
            get {
                object obj = ResourceManager.GetObject("book1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap book2 {
            get {
                object obj = ResourceManager.GetObject("book2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap cancel {
            get {
                object obj = ResourceManager.GetObject("cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap color {
            get {
                object obj = ResourceManager.GetObject("color", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap complete {
            get {
                object obj = ResourceManager.GetObject("complete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap confirm {
            get {
                object obj = ResourceManager.GetObject("confirm", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap deleteR {
            get {
                object obj = ResourceManager.GetObject("deleteR", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap excel {
            get {
                object obj = ResourceManager.GetObject("excel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap find {
            get {
                object obj = ResourceManager.GetObject("find", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fruit1 {
            get {
                object obj = ResourceManager.GetObject("fruit1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fruit2 {
            get {
                object obj = ResourceManager.GetObject("fruit2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fruit3 {
            get {
                object obj = ResourceManager.GetObject("fruit3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fruit4 {
            get {
                object obj = ResourceManager.GetObject("fruit4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap gift {
            get {
                object obj = ResourceManager.GetObject("gift", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap graphhs {
            get {
                object obj = ResourceManager.GetObject("graphhs", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap input {
            get {
                object obj = ResourceManager.GetObject("input", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap leaf {
            get {
                object obj = ResourceManager.GetObject("leaf", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon logo3E {
            get {
                object obj = ResourceManager.GetObject("logo3E", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap money {
            get {
                object obj = ResourceManager.GetObject("money", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap ok {
            get {
                object obj = ResourceManager.GetObject("ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap phone {
            get {
                object obj = ResourceManager.GetObject("phone", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap print {
            get {
                object obj = ResourceManager.GetObject("print", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap printv {
            get {
                object obj = ResourceManager.GetObject("printv", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap table {
            get {
                object obj = ResourceManager.GetObject("table", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap undo {
            get {
                object obj = ResourceManager.GetObject("undo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap union {
            get {
                object obj = ResourceManager.GetObject("union", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap wxlogo {
            get {
                object obj = ResourceManager.GetObject("wxlogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap yes {
            get {
                object obj = ResourceManager.GetObject("yes", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
