using System.Collections;
using System.Threading;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;

namespace Prilelix.EasyControl.ClassControl
{
    /// <summary>
    /// The state of the logged-in session, shared by every form: the device server, the user and
    /// the product they work on.
    /// </summary>
    public static class FormBase
    {
        public static string Host = string.Empty;
        public static int Port;
        public static long UserId;
        public static long UserParentId;
        public static string UserName = string.Empty;
        public static string Password = string.Empty;
        /// <summary>The product's code.</summary>
        public static string ProductId = string.Empty;
        /// <summary>The product's primary key.</summary>
        public static long ProductKey;
        public static bool IsClientCached;
        public static bool IsAdmin;
        public static bool IsOwner;
        public static bool IsLogined;
        public static string Ip = string.Empty;
        public static string Version = string.Empty;
        public static int RepeatCounter;
        public static string[] ListProductCode = new string[0];
        public static ArrayList ListProductKey = new ArrayList();
        public static Camera Camera;

        /// <summary>
        /// Gives the calling thread its data access factory before the form's first query.
        /// </summary>
        public static void Create()
        {
            if (AccessFactory.CurrentInstance() == null)
            {
                Thread.SetData(Thread.GetNamedDataSlot("AccessFactory"), AccessFactory.CreateFactory());
            }
        }
    }
}
