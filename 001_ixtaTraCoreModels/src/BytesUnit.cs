/*
 * Byte units as long multipliers, each 1024 times the previous: MB is 1048576.
 */
namespace ixtaTra.Core.Models
{
    public enum BytesUnit : long
    {
        Bytes = 1L,
        KB = Bytes * 1024L,
        MB = KB * 1024L,
        GB = MB * 1024L,
        TB = GB * 1024L,
        PB = TB * 1024L,
        EB = PB * 1024L
    }
}
