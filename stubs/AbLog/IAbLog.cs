// Stands in for the maker's AbLog library: the logger that the library's caller hands in.
namespace AbLog.Commons.Interfaces
{
    public interface IAbLog
    {
        void Error(string message);
    }
}
