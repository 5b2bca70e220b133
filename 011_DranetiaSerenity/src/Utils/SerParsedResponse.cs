/*
 * Pairs a parsed value with a success flag; both are fixed once constructed.
 */
namespace Dranetia.Serenity.Utils
{
    public class SerParsedResponse<T>
    {
        public SerParsedResponse(T data, bool success)
        {
            Data = data;
            Success = success;
        }

        public T Data { get; private set; }
        public bool Success { get; private set; }
    }
}
