namespace WordHTML.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        static Resources() {
            Module1.Invoke.Add(72, new GetResourceManagerDelegate(() => resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("WordHTML.Properties.Resources", typeof(Resources).Assembly))));
            Module1.Invoke.Add(73, new GetCultureDelegate(() => resourceCulture));
            Module1.Invoke.Add(74, new SetCultureDelegate(value => resourceCulture = value));
            Module1.Invoke.Add(75, new GetAboutLogoDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("about_logo", resourceCulture)));
            Module1.Invoke.Add(76, new GetArrowDownDelegate(() => (byte[])ResourceManager.GetObject("arrowdown", resourceCulture)));
            Module1.Invoke.Add(77, new GetArrowRightDelegate(() => (byte[])ResourceManager.GetObject("arrowright", resourceCulture)));
            Module1.Invoke.Add(78, new GetDeleteDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("delete", resourceCulture)));
            Module1.Invoke.Add(79, new GetDownDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("down", resourceCulture)));
            Module1.Invoke.Add(80, new GetEditIconDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("edit1", resourceCulture)));
            Module1.Invoke.Add(81, new GetHtmlEditIconDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("HtmlEditIcon", resourceCulture)));
            Module1.Invoke.Add(82, new GetExportDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("export", resourceCulture)));
            Module1.Invoke.Add(83, new GetFolderDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("folder", resourceCulture)));
            Module1.Invoke.Add(84, new ParameterlessStringProvider(() => ResourceManager.GetString("HTMLtemplate", resourceCulture)));
            Module1.Invoke.Add(85, new GetNewIconDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("NewIcon", resourceCulture)));
            Module1.Invoke.Add(86, new GetNewDbaseDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("newDBASE", resourceCulture)));
            Module1.Invoke.Add(87, new ParameterlessStringProvider(() => ResourceManager.GetString("NodeTemplate", resourceCulture)));
            Module1.Invoke.Add(88, new GetOdfIconDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("OdfIcon", resourceCulture)));
            Module1.Invoke.Add(89, new GetOthersDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("others", resourceCulture)));
            Module1.Invoke.Add(90, new GetReadmeDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("readme", resourceCulture)));
            Module1.Invoke.Add(91, new GetSaveDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("save", resourceCulture)));
            Module1.Invoke.Add(92, new GetSaveAsIconDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("save1", resourceCulture)));
            Module1.Invoke.Add(93, new GetSearchIconDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("search321", resourceCulture)));
            Module1.Invoke.Add(94, new GetSettingsDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("settings", resourceCulture)));
            Module1.Invoke.Add(95, new GetShrinkDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("shrink", resourceCulture)));
            Module1.Invoke.Add(96, new GetSortDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("sort", resourceCulture)));
            Module1.Invoke.Add(97, new GetUpDelegate(() => (System.Drawing.Bitmap)ResourceManager.GetObject("up", resourceCulture)));
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Every member of this class follows one pattern. Module1.Invoke.Invoke takes an
                // index, its result is cast to the delegate type named here, and that delegate is
                // called at once. The cast throws InvalidCastException if the object at that index
                // is not of exactly this delegate type, so an index and its delegate type must
                // always change together.
                return ((GetResourceManagerDelegate)Module1.Invoke.Invoke(72)).Invoke();
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return ((GetCultureDelegate)Module1.Invoke.Invoke(73)).Invoke();
            }
            // Reading and writing the culture use two different indexes, 73 for get and 74 for
            // set. Moving one without the other lets the getter and setter go to unrelated
            // targets.
            set {
                ((SetCultureDelegate)Module1.Invoke.Invoke(74)).Invoke(value);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap about_logo {
            get {
                // Indexes in this class run from 72 to 97, one per member. Reusing an index in
                // another property would return that member's result or fail the cast.
                return ((GetAboutLogoDelegate)Module1.Invoke.Invoke(75)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] arrowdown {
            get {
                // Unlike the image members, this returns a raw byte array rather than a Bitmap, so
                // callers must decode it themselves. The same holds for arrowright.
                return ((GetArrowDownDelegate)Module1.Invoke.Invoke(76)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        internal static byte[] arrowright {
            get {
                return ((GetArrowRightDelegate)Module1.Invoke.Invoke(77)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete {
            get {
                return ((GetDeleteDelegate)Module1.Invoke.Invoke(78)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap down {
            get {
                return ((GetDownDelegate)Module1.Invoke.Invoke(79)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edit1 {
            get {
                return ((GetEditIconDelegate)Module1.Invoke.Invoke(80)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HtmlEditIcon {
            get {
                return ((GetHtmlEditIconDelegate)Module1.Invoke.Invoke(81)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap export {
            get {
                return ((GetExportDelegate)Module1.Invoke.Invoke(82)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap folder {
            get {
                return ((GetFolderDelegate)Module1.Invoke.Invoke(83)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string HTMLtemplate {
            get {
                // The two string lookups, this and NodeTemplate, share the
                // ParameterlessStringProvider delegate type, which is declared outside this class.
                // Each still keeps its own index, 84 and 87.
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(84)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NewIcon {
            get {
                return ((GetNewIconDelegate)Module1.Invoke.Invoke(85)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap newDBASE {
            get {
                return ((GetNewDbaseDelegate)Module1.Invoke.Invoke(86)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string NodeTemplate {
            get {
                return ((ParameterlessStringProvider)Module1.Invoke.Invoke(87)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OdfIcon {
            get {
                return ((GetOdfIconDelegate)Module1.Invoke.Invoke(88)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap others {
            get {
                return ((GetOthersDelegate)Module1.Invoke.Invoke(89)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap readme {
            get {
                return ((GetReadmeDelegate)Module1.Invoke.Invoke(90)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap save {
            get {
                return ((GetSaveDelegate)Module1.Invoke.Invoke(91)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap save1 {
            get {
                return ((GetSaveAsIconDelegate)Module1.Invoke.Invoke(92)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap search321 {
            get {
                return ((GetSearchIconDelegate)Module1.Invoke.Invoke(93)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap settings {
            get {
                return ((GetSettingsDelegate)Module1.Invoke.Invoke(94)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap shrink {
            get {
                return ((GetShrinkDelegate)Module1.Invoke.Invoke(95)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap sort {
            get {
                return ((GetSortDelegate)Module1.Invoke.Invoke(96)).Invoke();
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap up {
            get {
                return ((GetUpDelegate)Module1.Invoke.Invoke(97)).Invoke();
            }
        }

        /// <summary>
        /// There is one delegate type per member. Two delegate types with the same signature are
        /// still different types and a cast between them fails, so each must stay the exact type of
        /// what its index resolves to.
        /// </summary>
        private delegate global::System.Globalization.CultureInfo GetCultureDelegate();
        
        private delegate global::System.Resources.ResourceManager GetResourceManagerDelegate();

        private delegate System.Drawing.Bitmap GetAboutLogoDelegate();

        private delegate byte[] GetArrowDownDelegate();

        private delegate byte[] GetArrowRightDelegate();

        private delegate System.Drawing.Bitmap GetDeleteDelegate();

        private delegate System.Drawing.Bitmap GetDownDelegate();

        private delegate System.Drawing.Bitmap GetEditIconDelegate();

        private delegate System.Drawing.Bitmap GetHtmlEditIconDelegate();

        private delegate System.Drawing.Bitmap GetExportDelegate();

        private delegate System.Drawing.Bitmap GetFolderDelegate();

        private delegate System.Drawing.Bitmap GetNewIconDelegate();

        private delegate System.Drawing.Bitmap GetNewDbaseDelegate();

        private delegate System.Drawing.Bitmap GetOdfIconDelegate();

        private delegate System.Drawing.Bitmap GetOthersDelegate();

        private delegate System.Drawing.Bitmap GetReadmeDelegate();

        private delegate System.Drawing.Bitmap GetSaveDelegate();

        private delegate System.Drawing.Bitmap GetSaveAsIconDelegate();

        private delegate System.Drawing.Bitmap GetSearchIconDelegate();

        private delegate System.Drawing.Bitmap GetSettingsDelegate();

        private delegate System.Drawing.Bitmap GetShrinkDelegate();

        private delegate System.Drawing.Bitmap GetSortDelegate();

        private delegate System.Drawing.Bitmap GetUpDelegate();

        /// <summary>
        /// This is the only delegate here that takes an argument. It carries the value given to the
        /// Culture setter.
        /// </summary>
        private delegate void SetCultureDelegate(global::System.Globalization.CultureInfo value);
    }
}
