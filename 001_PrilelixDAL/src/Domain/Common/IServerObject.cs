namespace Prilelix.DAL.Domain.Common
{
    /// <summary>
    /// Implemented by domain objects that can describe themselves as XML.
    /// </summary>
    public interface IServerObject
    {
        /// <summary>
        /// Returns an XML that encapsulates the object's schema and data.
        /// </summary>
        /// <returns>An XML description encapsulating the object.</returns>
        string ToServerObjectXml();
    }
}
