namespace VALNEVIK.Huxley.Core.Factories {
    using System.Configuration;
    using System.Runtime.CompilerServices;

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed partial class FactoryManagerSetting : global::System.Configuration.ApplicationSettingsBase {
        
        private static FactoryManagerSetting defaultInstance = ((FactoryManagerSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FactoryManagerSetting())));
        
        public static FactoryManagerSetting Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema" +
            "-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Huxley.ApplicationServices" +
            ".dll</string>\r\n  <string>Huxley.ODBC.ApplicationServices.dll</string>\r\n  <string>Huxley.Cl" +
            "ientApplicationServices.dll</string>\r\n  <string>Huxley.ODBC.PresentationServices.dll</st" +
            "ring>\r\n  <string>Huxley.Services.Accounting.dll</string>\r\n  <string>Huxley.Context.dll</s" +
            "tring>\r\n  <string>Huxley.Services.dll</string>\r\n  <string>Huxley.Services.Helpers.dll</st" +
            "ring>\r\n  <string>Huxley.Services.Journal.dll</string>\r\n  <string>Huxley.Services.PayrollAU.d" +
            "ll</string>\r\n  <string>Huxley.Services.Presentation.dll</string>\r\n  <string>Huxley.Servic" +
            "es.Presentation.Test.dll</string>\r\n  <string>Huxley.Services.System.dll</string>\r\n  <str" +
            "ing>Huxley.Services.Tax.dll</string>\r\n  <string>Huxley.Services.Test.dll</string>\r\n  <strin" +
            "g>Huxley.Services.TimeBilling.dll</string>\r\n  <string>Huxley.Services.UnitTests.dll</strin" +
            "g>\r\n  <string>Huxley.Services.Validation.dll</string>\r\n  <string>Huxley.TestingFramework.d" +
            "ll</string>\r\n  <string>Huxley.ODBC.AdapterServices.dll</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection ServiceFactoryAssemblies {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ServiceFactoryAssemblies"]));
            }
        }
    }
}
