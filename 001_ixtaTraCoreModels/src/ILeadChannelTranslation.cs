/*
 * Translatable name of a lead channel.
 */
namespace ixtaTra.Core.Models
{
    public interface ILeadChannelTranslation
    {
        string Name { get; set; }
    }
}
