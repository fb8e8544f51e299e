// Stand-in for the controller SDK's native language module (ILanguage): checking and importing signed
// language packages. The package signature format is not known here, so every signature check refuses.
using System.IO;

namespace FennoRex
{
    public unsafe partial struct ILanguage
    {
        /// <summary>Result codes of the package checks (M_LanguagePackageValidResult).</summary>
        private const int ValidFileError = 1, ValidSignFailure = 6;

        /// <summary>Checks a language package (a signed, password-zipped file): 1 when the file cannot be read;
        /// otherwise 6 (signature check failed), since the signature cannot be checked here.</summary>
        public int LanguagePackageValid(string path, ref string code, ref string name)
        {
            return File.Exists(path) ? ValidSignFailure : ValidFileError;
        }

        /// <summary>Imports a language package; only a package whose check succeeded can be imported, so none is.</summary>
        public bool LanguagePackageImport(string path, string code, string name)
        {
            return false;
        }

        /// <summary>Checks one language file against its signature file: 1 when either cannot be read; otherwise
        /// 6 (signature check failed), since the signature cannot be checked here.</summary>
        public int SingleLanguageFileValid(string languageFile, string signFile, bool isFromController)
        {
            return File.Exists(languageFile) && File.Exists(signFile) ? ValidSignFailure : ValidFileError;
        }

        /// <summary>Tells the controller to reload its language packages; ErrNotConnected when not connected.</summary>
        public int UpdataControllerMemoryCache(bool reload)
        {
            return VirtualController.Instance.Connected ? 0 : VirtualController.ErrNotConnected;
        }
    }
}
