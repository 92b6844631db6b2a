/*
 * Exposes a get-only MinimumSize; implementers decide how the value is produced.
 */
using System.Drawing;

namespace Zentavio.WinCore.Interface
{
    public interface ISupportMinimumSize
    {
        Size MinimumSize { get; }
    }
}
