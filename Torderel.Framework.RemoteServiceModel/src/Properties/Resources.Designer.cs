#define CODE_ANALYSIS

namespace Torderel.Framework.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torderel.Framework.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string AtLocalMachine {
            get {
                return ResourceManager.GetString("AtLocalMachine", resourceCulture);
            }
        }
        
        internal static string AtServer {
            get {
                return ResourceManager.GetString("AtServer", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00301 {
            get {
                return ResourceManager.GetString("SOLVERIA00301", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00302 {
            get {
                return ResourceManager.GetString("SOLVERIA00302", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00303 {
            get {
                return ResourceManager.GetString("SOLVERIA00303", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00304 {
            get {
                return ResourceManager.GetString("SOLVERIA00304", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00305 {
            get {
                return ResourceManager.GetString("SOLVERIA00305", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00306 {
            get {
                return ResourceManager.GetString("SOLVERIA00306", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00307 {
            get {
                return ResourceManager.GetString("SOLVERIA00307", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00308 {
            get {
                return ResourceManager.GetString("SOLVERIA00308", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00309 {
            get {
                return ResourceManager.GetString("SOLVERIA00309", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00310 {
            get {
                return ResourceManager.GetString("SOLVERIA00310", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00311 {
            get {
                return ResourceManager.GetString("SOLVERIA00311", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00312 {
            get {
                return ResourceManager.GetString("SOLVERIA00312", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00313 {
            get {
                return ResourceManager.GetString("SOLVERIA00313", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00314 {
            get {
                return ResourceManager.GetString("SOLVERIA00314", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00315 {
            get {
                return ResourceManager.GetString("SOLVERIA00315", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00316 {
            get {
                return ResourceManager.GetString("SOLVERIA00316", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00317 {
            get {
                return ResourceManager.GetString("SOLVERIA00317", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00318 {
            get {
                return ResourceManager.GetString("SOLVERIA00318", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00319 {
            get {
                return ResourceManager.GetString("SOLVERIA00319", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00320 {
            get {
                return ResourceManager.GetString("SOLVERIA00320", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00321 {
            get {
                return ResourceManager.GetString("SOLVERIA00321", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00322 {
            get {
                return ResourceManager.GetString("SOLVERIA00322", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00323 {
            get {
                return ResourceManager.GetString("SOLVERIA00323", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00324 {
            get {
                return ResourceManager.GetString("SOLVERIA00324", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00325 {
            get {
                return ResourceManager.GetString("SOLVERIA00325", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00340 {
            get {
                return ResourceManager.GetString("SOLVERIA00340", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00341 {
            get {
                return ResourceManager.GetString("SOLVERIA00341", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00350 {
            get {
                return ResourceManager.GetString("SOLVERIA00350", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00351 {
            get {
                return ResourceManager.GetString("SOLVERIA00351", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00353 {
            get {
                return ResourceManager.GetString("SOLVERIA00353", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00355 {
            get {
                return ResourceManager.GetString("SOLVERIA00355", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00356 {
            get {
                return ResourceManager.GetString("SOLVERIA00356", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00357 {
            get {
                return ResourceManager.GetString("SOLVERIA00357", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00358 {
            get {
                return ResourceManager.GetString("SOLVERIA00358", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00359 {
            get {
                return ResourceManager.GetString("SOLVERIA00359", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00360 {
            get {
                return ResourceManager.GetString("SOLVERIA00360", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00361 {
            get {
                return ResourceManager.GetString("SOLVERIA00361", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00362 {
            get {
                return ResourceManager.GetString("SOLVERIA00362", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00363 {
            get {
                return ResourceManager.GetString("SOLVERIA00363", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00364 {
            get {
                return ResourceManager.GetString("SOLVERIA00364", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00367 {
            get {
                return ResourceManager.GetString("SOLVERIA00367", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00368 {
            get {
                return ResourceManager.GetString("SOLVERIA00368", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00369 {
            get {
                return ResourceManager.GetString("SOLVERIA00369", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00370 {
            get {
                return ResourceManager.GetString("SOLVERIA00370", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00371 {
            get {
                return ResourceManager.GetString("SOLVERIA00371", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00373 {
            get {
                return ResourceManager.GetString("SOLVERIA00373", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00375 {
            get {
                return ResourceManager.GetString("SOLVERIA00375", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00376 {
            get {
                return ResourceManager.GetString("SOLVERIA00376", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00377 {
            get {
                return ResourceManager.GetString("SOLVERIA00377", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00378 {
            get {
                return ResourceManager.GetString("SOLVERIA00378", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00379 {
            get {
                return ResourceManager.GetString("SOLVERIA00379", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00380 {
            get {
                return ResourceManager.GetString("SOLVERIA00380", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00381 {
            get {
                return ResourceManager.GetString("SOLVERIA00381", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00382 {
            get {
                return ResourceManager.GetString("SOLVERIA00382", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00383 {
            get {
                return ResourceManager.GetString("SOLVERIA00383", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00384 {
            get {
                return ResourceManager.GetString("SOLVERIA00384", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00385 {
            get {
                return ResourceManager.GetString("SOLVERIA00385", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00388 {
            get {
                return ResourceManager.GetString("SOLVERIA00388", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00389 {
            get {
                return ResourceManager.GetString("SOLVERIA00389", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00390 {
            get {
                return ResourceManager.GetString("SOLVERIA00390", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00391 {
            get {
                return ResourceManager.GetString("SOLVERIA00391", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00392 {
            get {
                return ResourceManager.GetString("SOLVERIA00392", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00393 {
            get {
                return ResourceManager.GetString("SOLVERIA00393", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00394 {
            get {
                return ResourceManager.GetString("SOLVERIA00394", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00395 {
            get {
                return ResourceManager.GetString("SOLVERIA00395", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00396 {
            get {
                return ResourceManager.GetString("SOLVERIA00396", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00397 {
            get {
                return ResourceManager.GetString("SOLVERIA00397", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00398 {
            get {
                return ResourceManager.GetString("SOLVERIA00398", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00399 {
            get {
                return ResourceManager.GetString("SOLVERIA00399", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00400 {
            get {
                return ResourceManager.GetString("SOLVERIA00400", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00401 {
            get {
                return ResourceManager.GetString("SOLVERIA00401", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00402 {
            get {
                return ResourceManager.GetString("SOLVERIA00402", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00403 {
            get {
                return ResourceManager.GetString("SOLVERIA00403", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00404 {
            get {
                return ResourceManager.GetString("SOLVERIA00404", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00405 {
            get {
                return ResourceManager.GetString("SOLVERIA00405", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00450 {
            get {
                return ResourceManager.GetString("SOLVERIA00450", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00451 {
            get {
                return ResourceManager.GetString("SOLVERIA00451", resourceCulture);
            }
        }
        
        internal static string SOLVERIA00452 {
            get {
                return ResourceManager.GetString("SOLVERIA00452", resourceCulture);
            }
        }
        
        internal static string NoErrorText {
            get {
                return ResourceManager.GetString("NoErrorText", resourceCulture);
            }
        }
        
        internal static string RKZ76999 {
            get {
                return ResourceManager.GetString("RKZ76999", resourceCulture);
            }
        }
        
        internal static string RZK76000 {
            get {
                return ResourceManager.GetString("RZK76000", resourceCulture);
            }
        }
        
        internal static string RZK76001 {
            get {
                return ResourceManager.GetString("RZK76001", resourceCulture);
            }
        }

        internal static string RZK76002 {
            get {
                return ResourceManager.GetString("RZK76002", resourceCulture);
            }
        }
        
        internal static string RZK76003 {
            get {
                return ResourceManager.GetString("RZK76003", resourceCulture);
            }
        }
        
        internal static string RZK76004 {
            get {
                return ResourceManager.GetString("RZK76004", resourceCulture);
            }
        }
        
        internal static string RZK76005 {
            get {
                return ResourceManager.GetString("RZK76005", resourceCulture);
            }
        }

        internal static string RZK76006 {
            get {
                return ResourceManager.GetString("RZK76006", resourceCulture);
            }
        }
        
        internal static string RZK76007 {
            get {
                return ResourceManager.GetString("RZK76007", resourceCulture);
            }
        }

        internal static string RZK76008 {
            get {
                return ResourceManager.GetString("RZK76008", resourceCulture);
            }
        }
        
        internal static string RZK76009 {
            get {
                return ResourceManager.GetString("RZK76009", resourceCulture);
            }
        }
        
        internal static string RZK76010 {
            get {
                return ResourceManager.GetString("RZK76010", resourceCulture);
            }
        }
        
        internal static string RZK76011 {
            get {
                return ResourceManager.GetString("RZK76011", resourceCulture);
            }
        }
        
        internal static string RZK76012 {
            get {
                return ResourceManager.GetString("RZK76012", resourceCulture);
            }
        }
        
        internal static string RZK76013 {
            get {
                return ResourceManager.GetString("RZK76013", resourceCulture);
            }
        }
        
        internal static string RZK76014 {
            get {
                return ResourceManager.GetString("RZK76014", resourceCulture);
            }
        }

        internal static string RZK76015 {
            get {
                return ResourceManager.GetString("RZK76015", resourceCulture);
            }
        }
        
        internal static string RZK76016 {
            get {
                return ResourceManager.GetString("RZK76016", resourceCulture);
            }
        }
        
        internal static string RZK76017 {
            get {
                return ResourceManager.GetString("RZK76017", resourceCulture);
            }
        }
        
        internal static string RZK76018 {
            get {
                return ResourceManager.GetString("RZK76018", resourceCulture);
            }
        }

        internal static string RZK76019 {
            get {
                return ResourceManager.GetString("RZK76019", resourceCulture);
            }
        }
        
        internal static string RZK76020 {
            get {
                return ResourceManager.GetString("RZK76020", resourceCulture);
            }
        }
        
        internal static string RZK76320 {
            get {
                return ResourceManager.GetString("RZK76320", resourceCulture);
            }
        }
        
        internal static string RZK76321 {
            get {
                return ResourceManager.GetString("RZK76321", resourceCulture);
            }
        }
        
        internal static string RZK76322 {
            get {
                return ResourceManager.GetString("RZK76322", resourceCulture);
            }
        }
        
        internal static string RZK76323 {
            get {
                return ResourceManager.GetString("RZK76323", resourceCulture);
            }
        }
        
        internal static string RZK76324 {
            get {
                return ResourceManager.GetString("RZK76324", resourceCulture);
            }
        }
        
        internal static string RZK76325 {
            get {
                return ResourceManager.GetString("RZK76325", resourceCulture);
            }
        }
        
        internal static string RZK76326 {
            get {
                return ResourceManager.GetString("RZK76326", resourceCulture);
            }
        }
        
        internal static string RZK76327 {
            get {
                return ResourceManager.GetString("RZK76327", resourceCulture);
            }
        }
        
        internal static string RZK76328 {
            get {
                return ResourceManager.GetString("RZK76328", resourceCulture);
            }
        }
        
        internal static string RZK76329 {
            get {
                return ResourceManager.GetString("RZK76329", resourceCulture);
            }
        }
        
        internal static string RZK76330 {
            get {
                return ResourceManager.GetString("RZK76330", resourceCulture);
            }
        }
        
        internal static string RZK76331 {
            get {
                return ResourceManager.GetString("RZK76331", resourceCulture);
            }
        }
        
        internal static string RZK76332 {
            get {
                return ResourceManager.GetString("RZK76332", resourceCulture);
            }
        }

        internal static string RZK76333 {
            get {
                return ResourceManager.GetString("RZK76333", resourceCulture);
            }
        }
        
        internal static string RZK76334 {
            get {
                return ResourceManager.GetString("RZK76334", resourceCulture);
            }
        }

        internal static string RZK76335 {
            get {
                return ResourceManager.GetString("RZK76335", resourceCulture);
            }
        }
        
        internal static string RZK76336 {
            get {
                return ResourceManager.GetString("RZK76336", resourceCulture);
            }
        }
        
        internal static string RZK76337 {
            get {
                return ResourceManager.GetString("RZK76337", resourceCulture);
            }
        }

        internal static string RZK76339 {
            get {
                return ResourceManager.GetString("RZK76339", resourceCulture);
            }
        }
        
        internal static string RZK76342 {
            get {
                return ResourceManager.GetString("RZK76342", resourceCulture);
            }
        }
        
        internal static string RZK76343 {
            get {
                return ResourceManager.GetString("RZK76343", resourceCulture);
            }
        }
        
        internal static string RZK76344 {
            get {
                return ResourceManager.GetString("RZK76344", resourceCulture);
            }
        }
        
        internal static string RZK76345 {
            get {
                return ResourceManager.GetString("RZK76345", resourceCulture);
            }
        }
        
        internal static string RZK76346 {
            get {
                return ResourceManager.GetString("RZK76346", resourceCulture);
            }
        }
        
        internal static string RZK76347 {
            get {
                return ResourceManager.GetString("RZK76347", resourceCulture);
            }
        }
        
        internal static string RZK76365 {
            get {
                return ResourceManager.GetString("RZK76365", resourceCulture);
            }
        }
        
        internal static string RZK76366 {
            get {
                return ResourceManager.GetString("RZK76366", resourceCulture);
            }
        }
        
        internal static string RZK76374 {
            get {
                return ResourceManager.GetString("RZK76374", resourceCulture);
            }
        }
        
        internal static string RZK76400 {
            get {
                return ResourceManager.GetString("RZK76400", resourceCulture);
            }
        }
        
        internal static string RZK76401 {
            get {
                return ResourceManager.GetString("RZK76401", resourceCulture);
            }
        }
        
        internal static string RZK77000 {
            get {
                return ResourceManager.GetString("RZK77000", resourceCulture);
            }
        }
        
        internal static string RZK77001 {
            get {
                return ResourceManager.GetString("RZK77001", resourceCulture);
            }
        }
        
        internal static string RZK77002 {
            get {
                return ResourceManager.GetString("RZK77002", resourceCulture);
            }
        }
        
        internal static string RZK77003 {
            get {
                return ResourceManager.GetString("RZK77003", resourceCulture);
            }
        }
        
        internal static string RZK77004 {
            get {
                return ResourceManager.GetString("RZK77004", resourceCulture);
            }
        }
        
        internal static string RZK77005 {
            get {
                return ResourceManager.GetString("RZK77005", resourceCulture);
            }
        }
        
        internal static string RZK77006 {
            get {
                return ResourceManager.GetString("RZK77006", resourceCulture);
            }
        }
        
        internal static string RZK77007 {
            get {
                return ResourceManager.GetString("RZK77007", resourceCulture);
            }
        }
        
        internal static string RZK77008 {
            get {
                return ResourceManager.GetString("RZK77008", resourceCulture);
            }
        }
        
        internal static string RZK77009 {
            get {
                return ResourceManager.GetString("RZK77009", resourceCulture);
            }
        }
        
        internal static string RZK77010 {
            get {
                return ResourceManager.GetString("RZK77010", resourceCulture);
            }
        }
        
        internal static string RZK77011 {
            get {
                return ResourceManager.GetString("RZK77011", resourceCulture);
            }
        }
        
        internal static string RZK77012 {
            get {
                return ResourceManager.GetString("RZK77012", resourceCulture);
            }
        }
        
        internal static string RZK77013 {
            get {
                return ResourceManager.GetString("RZK77013", resourceCulture);
            }
        }
        
        internal static string RZK77014 {
            get {
                return ResourceManager.GetString("RZK77014", resourceCulture);
            }
        }
        
        internal static string RZK77015 {
            get {
                return ResourceManager.GetString("RZK77015", resourceCulture);
            }
        }
        
        internal static string RZK77021 {
            get {
                return ResourceManager.GetString("RZK77021", resourceCulture);
            }
        }
        
        internal static string RZK77022 {
            get {
                return ResourceManager.GetString("RZK77022", resourceCulture);
            }
        }
        
        internal static string RZK77023 {
            get {
                return ResourceManager.GetString("RZK77023", resourceCulture);
            }
        }
        
        internal static string RZK77024 {
            get {
                return ResourceManager.GetString("RZK77024", resourceCulture);
            }
        }
        
        internal static string RZK77025 {
            get {
                return ResourceManager.GetString("RZK77025", resourceCulture);
            }
        }
        
        internal static string RZK77026 {
            get {
                return ResourceManager.GetString("RZK77026", resourceCulture);
            }
        }
        
        internal static string RZK77027 {
            get {
                return ResourceManager.GetString("RZK77027", resourceCulture);
            }
        }
        
        internal static string RZK77028 {
            get {
                return ResourceManager.GetString("RZK77028", resourceCulture);
            }
        }
        
        internal static string RZK77029 {
            get {
                return ResourceManager.GetString("RZK77029", resourceCulture);
            }
        }
        
        internal static string RZK77030 {
            get {
                return ResourceManager.GetString("RZK77030", resourceCulture);
            }
        }
        
        internal static string RZK77031 {
            get {
                return ResourceManager.GetString("RZK77031", resourceCulture);
            }
        }
        
        internal static string RZK77032 {
            get {
                return ResourceManager.GetString("RZK77032", resourceCulture);
            }
        }
        
        internal static string RZK77033 {
            get {
                return ResourceManager.GetString("RZK77033", resourceCulture);
            }
        }
        
        internal static string RZK77034 {
            get {
                return ResourceManager.GetString("RZK77034", resourceCulture);
            }
        }
        
        internal static string RZK77035 {
            get {
                return ResourceManager.GetString("RZK77035", resourceCulture);
            }
        }
        
        internal static string RZK77036 {
            get {
                return ResourceManager.GetString("RZK77036", resourceCulture);
            }
        }
        
        internal static string RZK77037 {
            get {
                return ResourceManager.GetString("RZK77037", resourceCulture);
            }
        }
        
        internal static string RZK77038 {
            get {
                return ResourceManager.GetString("RZK77038", resourceCulture);
            }
        }
        
        internal static string RZK77039 {
            get {
                return ResourceManager.GetString("RZK77039", resourceCulture);
            }
        }
        
        internal static string RZK77040 {
            get {
                return ResourceManager.GetString("RZK77040", resourceCulture);
            }
        }

        internal static string RZK77041 {
            get {
                return ResourceManager.GetString("RZK77041", resourceCulture);
            }
        }
        
        internal static string RZK77042 {
            get {
                return ResourceManager.GetString("RZK77042", resourceCulture);
            }
        }
        
        internal static string RZK77043 {
            get {
                return ResourceManager.GetString("RZK77043", resourceCulture);
            }
        }
        
        internal static string RZK77044 {
            get {
                return ResourceManager.GetString("RZK77044", resourceCulture);
            }
        }

        internal static string RZK77045 {
            get {
                return ResourceManager.GetString("RZK77045", resourceCulture);
            }
        }
        
        internal static string RZK77046 {
            get {
                return ResourceManager.GetString("RZK77046", resourceCulture);
            }
        }
        
        internal static string RZK77047 {
            get {
                return ResourceManager.GetString("RZK77047", resourceCulture);
            }
        }
        
        internal static string RZK77048 {
            get {
                return ResourceManager.GetString("RZK77048", resourceCulture);
            }
        }
        
        internal static string RZK77049 {
            get {
                return ResourceManager.GetString("RZK77049", resourceCulture);
            }
        }
        
        internal static string RZK77050 {
            get {
                return ResourceManager.GetString("RZK77050", resourceCulture);
            }
        }
        
        internal static string RZK77060 {
            get {
                return ResourceManager.GetString("RZK77060", resourceCulture);
            }
        }

        internal static string RZK77061 {
            get {
                return ResourceManager.GetString("RZK77061", resourceCulture);
            }
        }
        
        internal static string RZK77062 {
            get {
                return ResourceManager.GetString("RZK77062", resourceCulture);
            }
        }
        
        internal static string RZK77063 {
            get {
                return ResourceManager.GetString("RZK77063", resourceCulture);
            }
        }
        
        internal static string RZK77064 {
            get {
                return ResourceManager.GetString("RZK77064", resourceCulture);
            }
        }
        
        internal static string RZK77065 {
            get {
                return ResourceManager.GetString("RZK77065", resourceCulture);
            }
        }
        
        internal static string RZK77066 {
            get {
                return ResourceManager.GetString("RZK77066", resourceCulture);
            }
        }
        
        internal static string RZK77067 {
            get {
                return ResourceManager.GetString("RZK77067", resourceCulture);
            }
        }
        
        internal static string RZK77068 {
            get {
                return ResourceManager.GetString("RZK77068", resourceCulture);
            }
        }

        internal static string RZK77069 {
            get {
                return ResourceManager.GetString("RZK77069", resourceCulture);
            }
        }
        
        internal static string RZK77070 {
            get {
                return ResourceManager.GetString("RZK77070", resourceCulture);
            }
        }
        
        internal static string RZK77071 {
            get {
                return ResourceManager.GetString("RZK77071", resourceCulture);
            }
        }
        
        internal static string RZK77072 {
            get {
                return ResourceManager.GetString("RZK77072", resourceCulture);
            }
        }

        internal static string RZK77073 {
            get {
                return ResourceManager.GetString("RZK77073", resourceCulture);
            }
        }
        
        internal static string RZK77074 {
            get {
                return ResourceManager.GetString("RZK77074", resourceCulture);
            }
        }
        
        internal static string RZK77081 {
            get {
                return ResourceManager.GetString("RZK77081", resourceCulture);
            }
        }
        
        internal static string RZK77082 {
            get {
                return ResourceManager.GetString("RZK77082", resourceCulture);
            }
        }
        
        internal static string RZK77083 {
            get {
                return ResourceManager.GetString("RZK77083", resourceCulture);
            }
        }
        
        internal static string RZK77084 {
            get {
                return ResourceManager.GetString("RZK77084", resourceCulture);
            }
        }
        
        internal static string RZK77085 {
            get {
                return ResourceManager.GetString("RZK77085", resourceCulture);
            }
        }
        
        internal static string RZK77086 {
            get {
                return ResourceManager.GetString("RZK77086", resourceCulture);
            }
        }
        
        internal static string RZK77087 {
            get {
                return ResourceManager.GetString("RZK77087", resourceCulture);
            }
        }
        
        internal static string RZK77100 {
            get {
                return ResourceManager.GetString("RZK77100", resourceCulture);
            }
        }
        
        internal static string RZK77101 {
            get {
                return ResourceManager.GetString("RZK77101", resourceCulture);
            }
        }
        
        internal static string RZK77102 {
            get {
                return ResourceManager.GetString("RZK77102", resourceCulture);
            }
        }
        
        internal static string RZK77110 {
            get {
                return ResourceManager.GetString("RZK77110", resourceCulture);
            }
        }
        
        internal static string RZK77111 {
            get {
                return ResourceManager.GetString("RZK77111", resourceCulture);
            }
        }
        
        internal static string RZK77118 {
            get {
                return ResourceManager.GetString("RZK77118", resourceCulture);
            }
        }
        
        internal static string RZK77119 {
            get {
                return ResourceManager.GetString("RZK77119", resourceCulture);
            }
        }
        
        internal static string RZK77120 {
            get {
                return ResourceManager.GetString("RZK77120", resourceCulture);
            }
        }

        internal static string RZK77121 {
            get {
                return ResourceManager.GetString("RZK77121", resourceCulture);
            }
        }
        
        internal static string RZK77150 {
            get {
                return ResourceManager.GetString("RZK77150", resourceCulture);
            }
        }
        
        internal static string RZK77151 {
            get {
                return ResourceManager.GetString("RZK77151", resourceCulture);
            }
        }
        
        internal static string RZK77152 {
            get {
                return ResourceManager.GetString("RZK77152", resourceCulture);
            }
        }
        
        internal static string RZK77153 {
            get {
                return ResourceManager.GetString("RZK77153", resourceCulture);
            }
        }
        
        internal static string RZK77154 {
            get {
                return ResourceManager.GetString("RZK77154", resourceCulture);
            }
        }
        
        internal static string RZK77155 {
            get {
                return ResourceManager.GetString("RZK77155", resourceCulture);
            }
        }
        
        internal static string RZK77156 {
            get {
                return ResourceManager.GetString("RZK77156", resourceCulture);
            }
        }
        
        internal static string RZK77157 {
            get {
                return ResourceManager.GetString("RZK77157", resourceCulture);
            }
        }
        
        internal static string RZK77158 {
            get {
                return ResourceManager.GetString("RZK77158", resourceCulture);
            }
        }
        
        internal static string RZK77159 {
            get {
                return ResourceManager.GetString("RZK77159", resourceCulture);
            }
        }
        
        internal static string RZK77160 {
            get {
                return ResourceManager.GetString("RZK77160", resourceCulture);
            }
        }
        
        internal static string RZK77161 {
            get {
                return ResourceManager.GetString("RZK77161", resourceCulture);
            }
        }
        
        internal static string RZK77162 {
            get {
                return ResourceManager.GetString("RZK77162", resourceCulture);
            }
        }
        
        internal static string RZK77163 {
            get {
                return ResourceManager.GetString("RZK77163", resourceCulture);
            }
        }
        
        internal static string RZK77164 {
            get {
                return ResourceManager.GetString("RZK77164", resourceCulture);
            }
        }
        
        internal static string RZK77165 {
            get {
                return ResourceManager.GetString("RZK77165", resourceCulture);
            }
        }
        
        internal static string RZK77166 {
            get {
                return ResourceManager.GetString("RZK77166", resourceCulture);
            }
        }
        
        internal static string RZK77167 {
            get {
                return ResourceManager.GetString("RZK77167", resourceCulture);
            }
        }
        
        internal static string RZK77168 {
            get {
                return ResourceManager.GetString("RZK77168", resourceCulture);
            }
        }
        
        internal static string RZK77169 {
            get {
                return ResourceManager.GetString("RZK77169", resourceCulture);
            }
        }
        
        internal static string RZK77170 {
            get {
                return ResourceManager.GetString("RZK77170", resourceCulture);
            }
        }
        
        internal static string RZK77171 {
            get {
                return ResourceManager.GetString("RZK77171", resourceCulture);
            }
        }
        
        internal static string RZK77172 {
            get {
                return ResourceManager.GetString("RZK77172", resourceCulture);
            }
        }
        
        internal static string RZK77173 {
            get {
                return ResourceManager.GetString("RZK77173", resourceCulture);
            }
        }
        
        internal static string RZK77174 {
            get {
                return ResourceManager.GetString("RZK77174", resourceCulture);
            }
        }
        
        internal static string RZK77175 {
            get {
                return ResourceManager.GetString("RZK77175", resourceCulture);
            }
        }
        
        internal static string RZK77176 {
            get {
                return ResourceManager.GetString("RZK77176", resourceCulture);
            }
        }
        
        internal static string RZK77177 {
            get {
                return ResourceManager.GetString("RZK77177", resourceCulture);
            }
        }
        
        internal static string RZK77178 {
            get {
                return ResourceManager.GetString("RZK77178", resourceCulture);
            }
        }
        
        internal static string RZK77179 {
            get {
                return ResourceManager.GetString("RZK77179", resourceCulture);
            }
        }
        
        internal static string RZK77180 {
            get {
                return ResourceManager.GetString("RZK77180", resourceCulture);
            }
        }

        internal static string RZK77181 {
            get {
                return ResourceManager.GetString("RZK77181", resourceCulture);
            }
        }
        
        internal static string RZK77182 {
            get {
                return ResourceManager.GetString("RZK77182", resourceCulture);
            }
        }
        
        internal static string RZK77183 {
            get {
                return ResourceManager.GetString("RZK77183", resourceCulture);
            }
        }
        
        internal static string RZK77184 {
            get {
                return ResourceManager.GetString("RZK77184", resourceCulture);
            }
        }
        
        internal static string RZK77185 {
            get {
                return ResourceManager.GetString("RZK77185", resourceCulture);
            }
        }
        
        internal static string RZK77186 {
            get {
                return ResourceManager.GetString("RZK77186", resourceCulture);
            }
        }
        
        internal static string RZK77187 {
            get {
                return ResourceManager.GetString("RZK77187", resourceCulture);
            }
        }
        
        internal static string RZK77188 {
            get {
                return ResourceManager.GetString("RZK77188", resourceCulture);
            }
        }
        
        internal static string RZK77189 {
            get {
                return ResourceManager.GetString("RZK77189", resourceCulture);
            }
        }
        
        internal static string RZK77190 {
            get {
                return ResourceManager.GetString("RZK77190", resourceCulture);
            }
        }
        
        internal static string RZK77191 {
            get {
                return ResourceManager.GetString("RZK77191", resourceCulture);
            }
        }
        
        internal static string RZK78000 {
            get {
                return ResourceManager.GetString("RZK78000", resourceCulture);
            }
        }
    }
}
