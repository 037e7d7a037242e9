namespace Utilities.Security.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Utilities.Security.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _0von1DateienVerschluesseltIn2 {
            get {
                return ResourceManager.GetString("_0von1DateienVerschluesseltIn2", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Error_16x16_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Error_16x16_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Error_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Error_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Error_32x32_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Error_32x32_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Error_32x42_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Error_32x42_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Error_48x48_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Error_48x48_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Help_16x16_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Help_16x16_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Help_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Help_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Help_32x32_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Help_32x32_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Help_32x42_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Help_32x42_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Help_48x48_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Help_48x48_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Info_16x16_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Info_16x16_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Info_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Info_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Info_32x32_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Info_32x32_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Info_32x42_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Info_32x42_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Info_48x48_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Info_48x48_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Warning_16x16_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Warning_16x16_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Warning_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Warning_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Warning_32x32_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Warning_32x32_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Warning_32x42_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Warning_32x42_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _109_AllAnnotations_Warning_48x48_72 {
            get {
                object obj = ResourceManager.GetObject("_109_AllAnnotations_Warning_48x48_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _1385_Disable_16x16_72 {
            get {
                object obj = ResourceManager.GetObject("_1385_Disable_16x16_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _1385_Disable_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("_1385_Disable_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _2608_GoldLock_10x10 {
            get {
                object obj = ResourceManager.GetObject("_2608_GoldLock_10x10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _2608_GoldLock_16x16 {
            get {
                object obj = ResourceManager.GetObject("_2608_GoldLock_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _2608_GoldLock_48x48 {
            get {
                object obj = ResourceManager.GetObject("_2608_GoldLock_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _3_5_Disk_Drive {
            get {
                object obj = ResourceManager.GetObject("_3_5_Disk_Drive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AllgemeinerDateifehler {
            get {
                return ResourceManager.GetString("AllgemeinerDateifehler", resourceCulture);
            }
        }
        
        internal static string AusgewaehlteDateiVerschluesselt {
            get {
                return ResourceManager.GetString("AusgewaehlteDateiVerschluesselt", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap base_floppydisk_32 {
            get {
                object obj = ResourceManager.GetObject("base_floppydisk_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap base_key_32 {
            get {
                object obj = ResourceManager.GetObject("base_key_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap base_lock_32 {
            get {
                object obj = ResourceManager.GetObject("base_lock_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BerechneHashwert {
            get {
                return ResourceManager.GetString("BerechneHashwert", resourceCulture);
            }
        }
        
        internal static string BittePruefenSieIhreAuswahl {
            get {
                return ResourceManager.GetString("BittePruefenSieIhreAuswahl", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap bna_c_m20 {
            get {
                object obj = ResourceManager.GetObject("bna_c_m20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string btnDecrypt_Click_6 {
            get {
                return ResourceManager.GetString("btnDecrypt_Click_6", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_1 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_1", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_10 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_10", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_11 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_11", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_12 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_12", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_2 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_2", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_3 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_3", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_4 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_4", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_5 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_5", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_6 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_6", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_7 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_7", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_8 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_8", resourceCulture);
            }
        }
        
        internal static string btnEncrypt_Click_9 {
            get {
                return ResourceManager.GetString("btnEncrypt_Click_9", resourceCulture);
            }
        }
        
        internal static string btnOpen_Click_1 {
            get {
                return ResourceManager.GetString("btnOpen_Click_1", resourceCulture);
            }
        }
        
        internal static string btnOpen_Click_2 {
            get {
                return ResourceManager.GetString("btnOpen_Click_2", resourceCulture);
            }
        }
        
        internal static string btnOpen_Click_3 {
            get {
                return ResourceManager.GetString("btnOpen_Click_3", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap cancel16 {
            get {
                object obj = ResourceManager.GetObject("cancel16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cut {
            get {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Datei0von1verschluesselt {
            get {
                return ResourceManager.GetString("Datei0von1verschluesselt", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DruckBelegText {
            get {
                return ResourceManager.GetString("DruckBelegText", resourceCulture);
            }
        }
        
        internal static string DruckBelegVerschluesselteDatei {
            get {
                return ResourceManager.GetString("DruckBelegVerschluesselteDatei", resourceCulture);
            }
        }
        
        internal static string eCryptVerschluesselung {
            get {
                return ResourceManager.GetString("eCryptVerschluesselung", resourceCulture);
            }
        }
        
        internal static string EineDateiVerschluesseltIn0 {
            get {
                return ResourceManager.GetString("EineDateiVerschluesseltIn0", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Encrypt {
            get {
                object obj = ResourceManager.GetObject("Encrypt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EntityDataModel_property_with_key_16x16 {
            get {
                object obj = ResourceManager.GetObject("EntityDataModel_property_with_key_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EntityDataModel_property_with_key_32x32 {
            get {
                object obj = ResourceManager.GetObject("EntityDataModel_property_with_key_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErzeugeBackup {
            get {
                return ResourceManager.GetString("ErzeugeBackup", resourceCulture);
            }
        }
        
        internal static string FehlerLoescheTemporaereDatei {
            get {
                return ResourceManager.GetString("FehlerLoescheTemporaereDatei", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap File_Printer {
            get {
                object obj = ResourceManager.GetObject("File_Printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderOpen_16x16_72 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_16x16_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderOpen_24x24_72 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_24x24_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderOpen_32x32_72 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_32x32_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderOpen_32x42_72 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_32x42_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FolderOpen_48x48_72 {
            get {
                object obj = ResourceManager.GetObject("FolderOpen_48x48_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap FrmKeyInput_DAT {
            get {
                object obj = ResourceManager.GetObject("FrmKeyInput_DAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FrmKeyInput_DATX {
            get {
                object obj = ResourceManager.GetObject("FrmKeyInput_DATX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hard_Drive {
            get {
                object obj = ResourceManager.GetObject("Hard_Drive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key {
            get {
                object obj = ResourceManager.GetObject("Key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key_Left {
            get {
                object obj = ResourceManager.GetObject("Key_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Key_Right {
            get {
                object obj = ResourceManager.GetObject("Key_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Keys {
            get {
                object obj = ResourceManager.GetObject("Keys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string KomprimiereBackup {
            get {
                return ResourceManager.GetString("KomprimiereBackup", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap lock24 {
            get {
                object obj = ResourceManager.GetObject("lock24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LoescheTemporaereDatei {
            get {
                return ResourceManager.GetString("LoescheTemporaereDatei", resourceCulture);
            }
        }
        
        internal static string MehrfachDateiverschluesselung {
            get {
                return ResourceManager.GetString("MehrfachDateiverschluesselung", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap mynet {
            get {
                object obj = ResourceManager.GetObject("mynet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Network_Drive {
            get {
                object obj = ResourceManager.GetObject("Network_Drive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Network_Folder {
            get {
                object obj = ResourceManager.GetObject("Network_Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Network_Printer {
            get {
                object obj = ResourceManager.GetObject("Network_Printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap open_document24 {
            get {
                object obj = ResourceManager.GetObject("open_document24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OpenFileDialogFilter {
            get {
                return ResourceManager.GetString("OpenFileDialogFilter", resourceCulture);
            }
        }
        
        internal static string OpenFileDialogHelp1 {
            get {
                return ResourceManager.GetString("OpenFileDialogHelp1", resourceCulture);
            }
        }
        
        internal static string OpenFileDialogHelp2 {
            get {
                return ResourceManager.GetString("OpenFileDialogHelp2", resourceCulture);
            }
        }
        
        internal static string OpenFileDialogHelp3 {
            get {
                return ResourceManager.GetString("OpenFileDialogHelp3", resourceCulture);
            }
        }
        
        internal static string OpenFileDialogHelp4 {
            get {
                return ResourceManager.GetString("OpenFileDialogHelp4", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Printer {
            get {
                object obj = ResourceManager.GetObject("Printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap search {
            get {
                object obj = ResourceManager.GetObject("search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SecurityLock {
            get {
                object obj = ResourceManager.GetObject("SecurityLock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UnzulaessigerKonstruktoraufruf {
            get {
                return ResourceManager.GetString("UnzulaessigerKonstruktoraufruf", resourceCulture);
            }
        }
        
        internal static string URLEnergiedatenPortal {
            get {
                return ResourceManager.GetString("URLEnergiedatenPortal", resourceCulture);
            }
        }
        
        internal static string URLEnergieMonitoringPortal {
            get {
                return ResourceManager.GetString("URLEnergieMonitoringPortal", resourceCulture);
            }
        }
        
        internal static string URLWebBrowserHilfe {
            get {
                return ResourceManager.GetString("URLWebBrowserHilfe", resourceCulture);
            }
        }
        
        internal static string Verschluesselung {
            get {
                return ResourceManager.GetString("Verschluesselung", resourceCulture);
            }
        }
        
        internal static string VerschluesselungAbbruch {
            get {
                return ResourceManager.GetString("VerschluesselungAbbruch", resourceCulture);
            }
        }
        
        internal static string VerschluesselungDateiauswahl {
            get {
                return ResourceManager.GetString("VerschluesselungDateiauswahl", resourceCulture);
            }
        }
        
        internal static string VerschluesselungDekompressionsfehler {
            get {
                return ResourceManager.GetString("VerschluesselungDekompressionsfehler", resourceCulture);
            }
        }
        
        internal static string VerschluesselungEinAusgabefehler {
            get {
                return ResourceManager.GetString("VerschluesselungEinAusgabefehler", resourceCulture);
            }
        }
        
        internal static string VerschluesselungKompressionsfehler {
            get {
                return ResourceManager.GetString("VerschluesselungKompressionsfehler", resourceCulture);
            }
        }
        
        internal static string VerschluesselungKopierfehler {
            get {
                return ResourceManager.GetString("VerschluesselungKopierfehler", resourceCulture);
            }
        }
        
        internal static string VerschluesselungMehrfachselektion {
            get {
                return ResourceManager.GetString("VerschluesselungMehrfachselektion", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Vista__217_ {
            get {
                object obj = ResourceManager.GetObject("Vista__217_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VPN {
            get {
                object obj = ResourceManager.GetObject("VPN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
