/*
 * Gives lazy access to the assembly's resource set and holds an optional culture override, both in
 * static fields that every caller shares.
 */
namespace SocketClientExe.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// No instance is ever needed because every member is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access and kept in resourceMan, so later reads
                // return the same instance.
                if ((resourceMan == null))
                {
                    // The base name must match the resource name embedded in this assembly, or
                    // later lookups against this manager fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SocketClientExe.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // Null is stored as is, which per the summary leaves lookups to the current thread's
            // UI culture.
            set
            {
                resourceCulture = value;
            }
        }
    }
}
