using Prilelix.DAL.DataAccess.Common;

namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// The program's name for the data access library's cryptographic engine.
    /// </summary>
    public class CryptorEngine : DALCryptorEngine
    {
    }
}
