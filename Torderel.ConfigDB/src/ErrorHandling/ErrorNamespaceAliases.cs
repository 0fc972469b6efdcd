// The callers name many errors by the short name of their error namespace
// ("CdbErrorAvail.CdbErrorFileCopyFailure") from namespaces that do not enclose the error
// namespaces; these aliases make the short names known in every file of the assembly.
global using CdbErrorAvail = Torderel.ConfigDB.ErrorHandling.CdbErrorAvail;
global using CdbErrorComp = Torderel.ConfigDB.ErrorHandling.CdbErrorComp;
global using CdbErrorDTDirPathInternalIndex = Torderel.ConfigDB.ErrorHandling.CdbErrorDTDirPathInternalIndex;
global using CdbErrorDTLangId = Torderel.ConfigDB.ErrorHandling.CdbErrorDTLangId;
global using CdbErrorDTMachinename = Torderel.ConfigDB.ErrorHandling.CdbErrorDTMachinename;
global using CdbErrorDTServername = Torderel.ConfigDB.ErrorHandling.CdbErrorDTServername;
global using CdbErrorDirpath = Torderel.ConfigDB.ErrorHandling.CdbErrorDirpath;
global using CdbErrorLanguage = Torderel.ConfigDB.ErrorHandling.CdbErrorLanguage;
global using CdbErrorLowLevel = Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;
global using CdbErrorMisc3 = Torderel.ConfigDB.ErrorHandling.CdbErrorMisc3;
global using CdbErrorTFBase = Torderel.ConfigDB.ErrorHandling.CdbErrorTFBase;
