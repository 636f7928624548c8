/*
 * Immutable message carrying two counts, a text and a cancellation token; all four values are
 * fixed in the constructor.
 */
namespace PacketParser.Filters.Configs
{
    using System.Threading;

    public class UpdateUiParams
    {

        /// <summary>
        /// Values are stored as given; nothing checks that current lies within total.
        /// </summary>
        public UpdateUiParams(int total, int current, string message, CancellationToken token)
        {
            Total = total;
            Current = current;
            Token = token;
            Message = message;
        }

        public int Total { get; }

        public int Current { get; }

        public string Message { get; }

        public CancellationToken Token { get; }
    }
}
