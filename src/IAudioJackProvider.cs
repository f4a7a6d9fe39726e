/*
 * Declares an empty interface; implementers have nothing to provide.
 */
namespace Briteza.CommonAccessories
{
    public interface IAudioJackProvider
    {
    }
}
