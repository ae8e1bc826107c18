namespace Prilelix.DAL.DataAccess.Common
{
    /// <summary>
    /// A part of a filter: a single column test or a nested collection of them.
    /// </summary>
    public interface IFilter
    {
    }
}
